/*
 * A dialog for trimming the zero level of channels A and B. Each channel's level is set by a PWM
 * duty byte sent to the device, and the reading it produces is averaged and shown. Read_timer
 * polls both channels, and releasing a slider sends its value. Auto mode runs Read_timer and
 * Auto_Correction_timer in turn, so each search step is judged on a fresh pair of readings: first
 * a coarse pass per channel in steps of 114, then a fine pass in steps of 2 from the coarse
 * result. Save stores the slider values in the user settings, and Load_Preference sends them back
 * when the form opens.
 */
using System;
using System.Windows.Forms;

namespace ElteMex
{
    public partial class Input_Correction_Zero : Form
    {
        // Номера каналов ШИМ в байте 0 команды: A = 3, B = 2
        public enum PWM { PWM_A = 3, PWM_B = 2 }

        /// <summary>
        /// Slider value for channel A, kept in step with the trackbar by Scroll, Save and
        /// Load_Preference, and sent as its duty on MouseUp.
        /// </summary>
        private int Approximately_A = 0;
        private int Approximately_B = 0;
        private int Precisely_A = 0;
        private int Precisely_B = 0;
        /// <summary>
        /// Phase switch for Auto_Correction_timer_Tick; every tick leaves it at 0.
        /// </summary>
        private int counter = 0;
       
        private int step_A = 0;
        private int step_B = 0;
        private int Data_A = 0;
        private int Data_B = 0;
        /// <summary>
        /// Fine-search results: the Data value one step of 2 before the hit.
        /// </summary>
        private int Ready_Data_A = 0;
        private int Ready_Data_B = 0;
        private int SAVE_DATA_A = 0;
        private int SAVE_DATA_B = 0;
        private byte SEND_Chanel_BOTH = 2;
       

        /// <summary>
        /// True while an auto run is going; Read_timer_Tick then hands its averages to the search
        /// and stops itself.
        /// </summary>
        private bool Auto_Correction = false;

        private bool ready_A = false;
        private bool ready_B = false;
        private bool App_Step_A = false; 
        private bool App_Step_B = false;
        private bool App_Step = false;
        private bool Pre_Step_A = false;
        private bool Pre_Step_B = false;
        private bool Pre_Step = false;
        private bool Start_Auto_Correction = false;
        /// <summary>
        /// Latest averaged reading per channel, copied here by Read_timer_Tick only in auto mode.
        /// </summary>
        private int Auto_ADC_Data_A = 0;
        private int Auto_ADC_Data_B = 0;
        /// <summary>
        /// Coarse results: the Data value one step of 114 before the hit, used as the base of the
        /// fine search.
        /// </summary>
        private int App_Auto_ADC_Data_A = 0;
        private int App_Auto_ADC_Data_B = 0;
        /// <summary>
        /// Step index shared by all four searches; each hit resets it.
        /// </summary>
        private int step;
        private byte ADRESS;
        private byte DATASIZE;
        private byte temp_data_lsb_a;
        private byte temp_data_msb_a;
        private byte temp_data_lsb_b;
        private byte temp_data_msb_b;
        private byte timer_chanel;
        //--------------------------------------------------
        public Input_Correction_Zero()
        {
            InitializeComponent();
        }
       
        //----------------------------------------------
        public static void Change_PWM_DUTY(byte Chanel_PWM, byte Correction_PWM_DUTY)
        {
            // Builds a 16-byte command in which byte 0 selects the channel (PWM value 3 or 2),
            // byte 8 carries the duty and byte 15 is fixed at 13, as in Start_Chanels.
            int SendLength = 16;
            byte[] InBuffer = new byte[16];
            // Duty is kept within 1..254, so slider ends 0 and 255 are sent as 1 and 254.
            if (Correction_PWM_DUTY >= 254) Correction_PWM_DUTY = 254;
            else if (Correction_PWM_DUTY <= 1) Correction_PWM_DUTY = 1;
            InBuffer[0] = Chanel_PWM;
            InBuffer[1] = 0;
            InBuffer[2] = 0;
            InBuffer[8] = Correction_PWM_DUTY;
            InBuffer[15] = 13; 

            // The write status goes to the shared DriverInterface.Status, and nothing here checks
            // it.
            DriverInterface.Status = DriverInterface.Write(ref InBuffer, SendLength);
            
        }
        
        //----------------------------------------------

        private void timer1_Tick(object sender, EventArgs e)
        {
            
        }

        private void Read_timer_Tick(object sender, EventArgs e)
        {
            // For each channel the tick starts it, reads one block of BufLength + BufLength/8
            // bytes, averages a window of samples and shows the result.
            int[] BufVer= new int[Measurements.BufLength];
            int lsb_data_a = 0;
            int lsb_data_b = 0;
            int i = 0;
            int k = 0;
            int wBytesRead = 0;

            Start_Chanels(0);
            DriverInterface.Status = DriverInterface.Read(timer_chanel, (Measurements.BufLength + Measurements.BufLength / 8), ref wBytesRead);

            // Samples are complemented as the main window reads them, then taken from 128, the
            // zero input, so a higher trace gives a higher number.
            for (k = 0; k < Measurements.BufLength; k++)
            {
                BufVer[k] = ~DriverInterface.BufA[k] + 128;
            }

            // Only samples 192..319 are averaged, so Measurements.BufLength must be at least 320.
            // There are 128 of them, so dividing by 128 gives their mean; for example, all samples
            // at 130 give 130.
            for (i = 192; i < 320; i++)
            {
                lsb_data_a += BufVer[i];
            }
            lsb_data_a /= 128;
            CH_A_Z_label.Text = lsb_data_a.ToString();

            // The average is handed on to the search only in auto mode.
            if (Auto_Correction)
            {
                Auto_ADC_Data_A = lsb_data_a;
            }
            //---------------------------------------------------
            Start_Chanels(1);
            DriverInterface.Status = DriverInterface.Read(1, (Measurements.BufLength + Measurements.BufLength / 8), ref wBytesRead);

            for (k = 0; k < Measurements.BufLength; k++)
            {
                BufVer[k] = ~DriverInterface.BufB[k] + 128;
            }

            for (i = 192; i < 320; i++)
            {
                lsb_data_b += BufVer[i];
            }
            lsb_data_b /= 128;
            CH_B_Z_label.Text = lsb_data_b.ToString();

            if (Auto_Correction)
            {
                Auto_ADC_Data_B = lsb_data_b;
                // Both averages are now set, so polling stops and the search timer takes one step;
                // that tick re-enables Read_timer.
                Read_timer.Enabled = false; 
                Auto_Correction_timer.Enabled = true;
            }

            // Drains what is left in the USB input after both reads, so the next tick starts on
            // fresh data.
            Clear_Bufer();
        }
        //------------------------------------------
        private void Auto_Correction_timer_Tick(object sender, EventArgs e)
        {
                // Each tick runs at most one step of the coarse search, then the fine search,
                // disables this timer and restarts Read_timer, whose next pair of readings
                // re-enables this timer for the following step.
                if (counter++ == 0 && !App_Step)
                {
                    // counter is 0 on entry, so counter++ == 0 always holds and leaves counter at
                    // 1. The coarse branch runs while App_Step is false; once it is true, the
                    // else-if below sees counter == 1 and runs the fine branch instead.
                    if (!App_Step_A)
                    {
                        // The coarse candidate is 1830 plus 114 per step, so step 3 gives 2172.
                        // The bar shows step*5, which is 95 at step 19.
                        Data_A = step * 114 + 1830;
                        progressBar1.Value = step * 5;
                        // A hit is an average from 121 to 135, and the base stored is the previous
                        // step's value, Data_A - 114.
                        if (Auto_ADC_Data_A > 120 && Auto_ADC_Data_A < 136)
                        {
                            step_A = step - 1;
                            App_Auto_ADC_Data_A = Data_A - 114;
                            App_Step_A = true;
                            // step is zeroed here and then incremented below, so the next search
                            // starts at step 1.
                            step = 0;
                            counter = 0;
                            progressBar1.Value = 100;
                        }
                        Auto_Correction_timer.Enabled = false;
                        counter = 0; step++;
                    }
                    else if (!App_Step_B)
                    {
                        Data_B = step * 114 + 1830;
                        progressBar1.Value = step * 5;
                        if (Auto_ADC_Data_B > 120 && Auto_ADC_Data_B < 136)
                        {
                            step_B = step - 1;
                            App_Auto_ADC_Data_B = Data_B - 114;
                            step = 0; App_Step_B = true;
                            App_Step = true;
                            counter = 0;
                            progressBar1.Value = 100;
                        }
                        Auto_Correction_timer.Enabled = false;
                        counter = 0; step++;
                    }
                    counter = 0;
                    // Without a hit, the coarse search wraps after step 19 and runs again.
                    if (step >= 20) step = 0;
                }
                else if (counter == 1 && !Pre_Step)
                {
                    if (!ready_A)
                    {
                        // The fine candidate is base - 100 plus 2 per step, so base 2058 at step
                        // 10 gives 1978.
                        Data_A = step * 2 + App_Auto_ADC_Data_A - 100;
                        progressBar1.Value = step;
                        // Only an average of exactly 128 ends the fine search for a channel.
                        if (Auto_ADC_Data_A > 127 && Auto_ADC_Data_A < 129)
                        {
                            ready_A = true;
                            Ready_Data_A = Data_A - 2;
                            step = 0;
                            counter = 0;
                            progressBar1.Value = 100;
                        }
                        Auto_Correction_timer.Enabled = false; 
                        counter = 0; step++;
                    }
                    else if (!ready_B)
                    {
                        Data_B = step * 2 + App_Auto_ADC_Data_B - 100;
                        progressBar1.Value = step;
                        if (Auto_ADC_Data_B > 127 && Auto_ADC_Data_B < 129)
                        {
                            ready_B = true;
                            Ready_Data_B = Data_B - 2;
                            step = 0;
                            counter = 0;
                            // Channel B is done: auto mode ends, the sliders come back, and
                            // Pause_Timer reports completion a second later.
                            Pre_Step = true;
                            Auto_Correction = false;
                            Approximately_A_trackBar.Enabled = true;
                            Approximately_B_trackBar.Enabled = true;
                            progressBar1.Value = 100;
                            Pause_Timer.Enabled = true;
                        }
                        Auto_Correction_timer.Enabled = false;
                        counter = 0; step++;
                    }
                    counter = 0;
                    // Without a hit, the fine search wraps after step 100.
                    if (step > 100) step = 0;
                }
            counter = 0;
            // Every tick, hit or not, hands control back to Read_timer for the next pair of
            // readings.
            Read_timer.Enabled = true;
        }
        //------------------------------------------
        private void Pause_Timer_Tick(object sender, EventArgs e)
        {
            // Runs once: it disables itself, clears the bar and restarts polling before showing
            // the message.
            Read_timer.Enabled = false;
            progressBar1.Value = 0;
            Pause_Timer.Enabled = false;
            Read_timer.Enabled = true;
            MessageBox.Show(" Auto Correction Done :) ");
        }
        //--------------------------------
        private void Approximately_A_trackBar_Scroll(object sender, EventArgs e)
        {
            // Scroll only records the value; the device is written on MouseUp, once per drag.
            Approximately_A = Approximately_A_trackBar.Value;
        }
        //--------------------------------
        private void Approximately_B_trackBar_Scroll(object sender, EventArgs e)
        {
            Approximately_B = Approximately_B_trackBar.Value;
        }
        private void Approximately_A_trackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Polling is paused around the write and restarted after it.
            Read_timer.Enabled = false;
            Change_PWM_DUTY((byte)PWM.PWM_A, (byte)Approximately_A);
            Read_timer.Enabled = true;
        }
        private void Approximately_B_trackBar_MouseUp(object sender, MouseEventArgs e)
        {
            Read_timer.Enabled = false;
            Change_PWM_DUTY((byte)PWM.PWM_B, (byte)Approximately_B);
            Read_timer.Enabled = true;
        }
        //--------------------------------------------------
        private void Auto_button_Click(object sender, EventArgs e)
        {
            // Stops polling and drains the input before the search starts; the first
            // Auto_Correction_timer tick then re-enables Read_timer.
            Read_timer.Enabled = false;
            Clear_Bufer();
            // The sliders stay locked until the fine search of channel B hits.
            Approximately_A_trackBar.Enabled = false;
            Approximately_B_trackBar.Enabled = false;
            Auto_Correction = true;
            Start_Auto_Correction = true;
            counter = 0;
            // A new run starts both searches again from their first step.
            App_Step_A = App_Step_B = App_Step = false;
            ready_A = ready_B = Pre_Step = false;
            step = 0;
            Auto_Correction_timer.Enabled = true;
        }
        //------------------------------------------------------------------------------------------
        private void Start_Chanels(byte start_chanel)
        {
            int SendLength = 16;
            byte[] InBuffer = new byte[16];
            // Command 1, with the channel in byte 3, starts that channel before Read_timer_Tick
            // reads it.
            InBuffer[0] = 1;
            InBuffer[1] = 0;
            InBuffer[2] = 0;
            InBuffer[3] = start_chanel;
            InBuffer[8] = 0;
            InBuffer[15] = 13;
            DriverInterface.Status = DriverInterface.Write(ref InBuffer, SendLength);
            
        }
        //-------------------------------------------------------
        public void Clear_Bufer()
        {
            int i = 0;
            byte[] mini_buf = new byte[512];
            // Short 50 ms timeouts keep the drain quick. Reads of 512 bytes repeat until one
            // returns fewer than 512, and then the 100 ms timeouts are restored.
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(50, 50);
            do
            {
                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref mini_buf[0], 512, ref i, 0);
            }
            while (i == 512);
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(100, 100);
        }
        //-------------------------------------------------------
        private void Input_Correction_Zero_Load(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Read_timer.Enabled = false;
            // Saved duties are sent before polling starts, so the first reading already reflects
            // them.
            Load_Preference();
            Read_timer.Enabled = true;
        }
        //--------------------------------------------------
        private void Input_Correction_Zero_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
            // Polling stops before the final drain of the USB input.
            Read_timer.Enabled = false;
            Clear_Bufer();
        }
        //--------------------------------------------------
        private void Exit_button_Click(object sender, EventArgs e)
        {
            // Polling stops first, and FormClosing then drains the input.
            Read_timer.Enabled = false;
            this.Close();
        }

        //--------------------------------------------------
        private void Save_button_Click(object sender, EventArgs e)
        {
            // Slider values are 0..255, so the byte casts below keep them whole.
            SAVE_DATA_A = Approximately_A = Approximately_A_trackBar.Value;
            SAVE_DATA_B = Approximately_B = Approximately_B_trackBar.Value;

            ElteMex.Properties.Settings.Default.PWM_A = (byte)SAVE_DATA_A;
            ElteMex.Properties.Settings.Default.PWM_B = (byte)SAVE_DATA_B;
            ElteMex.Properties.Settings.Default.Save();
        }
        //------------------------------------------------
        public void Load_Preference()
        {
            // Settings hold bytes, so the values always fit the sliders' 0..255 range and
            // assigning Value cannot throw.
            SAVE_DATA_A = ElteMex.Properties.Settings.Default.PWM_A;
            SAVE_DATA_B = ElteMex.Properties.Settings.Default.PWM_B;
            // Assigning the trackbar Value doesn't raise Scroll, so the offsets the slider MouseUp
            // sends are copied here and sent explicitly below.
            Approximately_A_trackBar.Value = Approximately_A = SAVE_DATA_A;
            Approximately_B_trackBar.Value = Approximately_B = SAVE_DATA_B;

            Change_PWM_DUTY((byte)PWM.PWM_A, (byte)SAVE_DATA_A);
            Change_PWM_DUTY((byte)PWM.PWM_B, (byte)SAVE_DATA_B);
            
            
        }
    }
}
