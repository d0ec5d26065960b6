/*
 * Holds the main form's menu handlers for exit, GIF export, printing, settings and the hardware
 * correction dialogs, plus the startup path that opens the USB device, sets up the OpenGL view and
 * applies stored settings. On load the driver is selected first, then the GL projection is built,
 * then preference() copies user settings into pens, combo boxes, menu checks and measurement
 * scaling, and Update_div_Items fills the V/div lists. GIF export and printing both use the shared
 * scr_bmp bitmap, which ReadPixelsAnT fills by redrawing and reading back the GL frame. Handlers
 * that open hardware dialogs stop Read_USB_Timer first, and the two correction dialogs also clear
 * pressed_A and pressed_B and grey the channel buttons. The PWM zero offsets pass between the two
 * numericUpDowns, the settings store and the device as duty bytes offset by 128.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Imaging;

using Tao.OpenGl;
using Tao.FreeGlut;



namespace ElteMex
{
    public partial class MainWindow : Form
    {
        static byte[] IOBuf = new byte[2048];

        /// <summary>
        /// Ends the program through Exit, so closing from the menu sends the same closing frames
        /// and saves the same offsets as closing the window.
        /// </summary>
        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            Exit();


        }

        /// <summary>
        /// Sends the two closing frames to the device, saves the PWM offsets and ends the
        /// application, all only once.
        /// </summary>
        public void Exit()
        {

            byte[] Buffer1 = new byte[16];
            for (int i = 0; i < 16; i++)
                Buffer1[i] = 0;

            // The exit flag makes a second run return at once: Application.Exit raises FormClosing,
            // which runs Exit again (on Mono Application.Exit does not guard against that).
            if (exit == false)
            {
                // The first frame has 0x0A in byte 14 and the second has 0x0F, both with 0x0D in
                // byte 15 and zeros elsewhere; the frames are written before the flag is set and
                // before the settings are saved.
                Buffer1[14] = 0x0A;
                Buffer1[15] = 0x0D;
                DriverInterface.Write(ref Buffer1, 16);
                Thread.Sleep(40);

                Buffer1[14] = 0x0F; Buffer1[15] = 0x0D;
                DriverInterface.Write(ref Buffer1, 16);

                exit = true;
            }
            else return;

            // The offsets are stored as int, so a fractional box value would be truncated;
            // preference() puts them back into the boxes at the next start.
            Properties.Settings.Default.PWM_A_tmp = (int)PWM_A_numericUpDown.Value;
            Properties.Settings.Default.PWM_B_tmp = (int)PWM_B_numericUpDown.Value;
            Properties.Settings.Default.Save();
            Application.Exit();

        }


        /// <summary>
        /// Drains data left in the device by reading 512-byte blocks until a read returns fewer
        /// than 512 bytes. For example, 1100 pending bytes are read as 512, 512 and 76, and the
        /// loop stops after the third read; a timeout that returns 0 bytes also ends it.
        /// </summary>
        public void Clear_Bufer()
        {
            int bytes_read = 0;
            Byte[] temp = new Byte[512];

            // Shorter 50 ms timeouts keep the final read, which usually finds nothing, from
            // waiting long; the 100 ms values are set again afterwards. Status is overwritten by
            // each call and is not checked here.
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(50, 50);

            do
            {
                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref temp[0], 512, ref bytes_read, 0);

            } while (bytes_read == 512);

            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(100, 100);
        }

        /// <summary>
        /// Restarts capture for the channels that are active, passing 2 as the third argument to
        /// Start_Chanels when both are on, 0 for A alone and 1 for B alone; when neither is on it
        /// only drains the device buffer.
        /// </summary>
        private void cToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pressed_A == 1 && pressed_B == 1) Start_Chanels(0, 1, 2, 0);
            else if (pressed_A == 1) Start_Chanels(0, 1, 0, 0);
            else if (pressed_B == 1) Start_Chanels(0, 1, 1, 0);
            else Clear_Bufer();

            // Zeroes the sample buffers of both channels after the restart or drain.
            for (int a = 0; a < 511; a++)
            {
                IOBuf_A[a] = 0;
                IOBuf_B[a] = 0;
            }
        }

        /// <summary>
        /// Captures the fixed 596 by 360 pixel area into scr_bmp before the file dialog opens; if
        /// the dialog is cancelled the bitmap is still updated but nothing is written.
        /// </summary>
        private void Export_to_Gif_toolStripMenu_Click_1(object sender, EventArgs e)
        {
            int Scrin_Widh = 596;
            int Scrin_Hight = 360;
            ReadPixelsAnT(Scrin_Widh, Scrin_Hight);

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "gif files (*.gif)|*.gif|All files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces an existing file of the same name.
                FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.ReadWrite);

                scr_bmp.Save(fs, ImageFormat.Gif);


                fs.Close();
            }

        }
        /// <summary>
        /// Draws the frame on the screen again and copies it from the back buffer into scr_bmp one
        /// row at a time: after a swap the back buffer is undefined (on Mesa it loses the frame when
        /// the window has changed size), and the front buffer of a window reads black on Mesa. GL
        /// rows count up from the bottom, so row y lands at Hight - 1 - y. Each channel arrives as
        /// 0..1 and is scaled to 0..255, so 0.5 becomes 127.
        /// </summary>
        private void ReadPixelsAnT(int Widh, int Hight)
        {
            int r = 0;
            int g = 0;
            int b = 0;

            // One row buffer per colour channel is reused for every row, so a 360-row capture
            // makes 1080 glReadPixels calls.
            float[] R = new float[Widh];
            float[] G = new float[Widh];
            float[] B = new float[Widh];
            Draw();
            Gl.glReadBuffer(Gl.GL_BACK);
            for (int y = 0; y < Hight; y++)
            {
                Gl.glReadPixels(0, y, Widh, 1, Gl.GL_RED, Gl.GL_FLOAT, R);

                Gl.glReadPixels(0, y, Widh, 1, Gl.GL_GREEN, Gl.GL_FLOAT, G);
                Gl.glReadPixels(0, y, Widh, 1, Gl.GL_BLUE, Gl.GL_FLOAT, B);
                for (int x = 0; x < Widh; x++)
                {
                    r = (int)(R[x] * 255);
                    g = (int)(G[x] * 255);
                    b = (int)(B[x] * 255);

                    scr_bmp.SetPixel(x, Hight - 1 - y, Color.FromArgb(r, g, b));
                }
            }
        }
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Картинка для печати снимается с экрана до остановки захвата и диалога
            ReadPixelsAnT(596, 360);
            // Capture is stopped only when a channel is running, which also greys both channel
            // buttons.
            if (pressed_A == 1 || pressed_B == 1)
            {
                pressed_A = 0;
                pressed_B = 0;
                ChanelBbutton.ForeColor = Color.Gray;
                ChanelAbutton.ForeColor = Color.Gray;
                Read_USB_Timer.Enabled = false;
            }

            PrintDialog pd = new PrintDialog();
            pd.Document = printDocument1;
            if (pd.ShowDialog() == DialogResult.OK)
                printDocument1.Print();

        }

        /// <summary>
        /// Draws the bitmap captured when printing was chosen into the top left of the margin area,
        /// scaled to the full printable width with a height of one third of that width. For
        /// example, a printable width of 650 hundredths of an inch gives a 650 by 216 rectangle
        /// after the cast to int; the 596 by 360 bitmap is stretched to fit, so its shape is not
        /// kept.
        /// </summary>
        private void printDocument1_PrintPage_1(object sender, PrintPageEventArgs e)
        {
           

            float LeftMargin = e.MarginBounds.Left;
            float RightMargin = e.MarginBounds.Right;
            float TopMargin = e.MarginBounds.Top;
            float BottomMargin = e.MarginBounds.Bottom;
            float printableAreaWidth = e.MarginBounds.Width;
            float printableAreaHeight = e.MarginBounds.Height;
            Graphics g = e.Graphics;


            float rectangleWidth, rectangleHeight;
            float widthToHeightRatio = 3.0F;

            rectangleWidth = printableAreaWidth;
            rectangleHeight = printableAreaWidth / widthToHeightRatio;


            Rectangle reck = new Rectangle((int)LeftMargin, (int)TopMargin,
                                                 (int)rectangleWidth,
                                                 (int)rectangleHeight);

            // Печатается картинка осциллографа, снятая при выборе печати, как для GIF
            g.DrawImage(scr_bmp, reck);
          
        }

        /// <summary>
        /// The order matters: Select_Driver must run before preference(), which reads
        /// Select_Status_Driver to decide whether to ask for frequency correction, and
        /// Update_div_Items runs after preference() so the V/div combo boxes end on the DIV_C_1
        /// entry.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {


           DriverInterface.Select_Driver();

           // A missing driver or device only shows a notice and the program goes on in demo mode;
           // an open failure shows the abort message, but loading continues in this method.
           if (DriverInterface.Select_Status_Driver == (int)DriverInterface.hUBS_Find.DS1085_NOT_DETECTED)
              MessageBox.Show("Драйвера устройства или устройство не обнаружены, программа запустится в демо режиме.");
           else
                if (DriverInterface.Status != DriverInterface.ft_OK)
                  MessageBox.Show("Error opening device: Application is aborting.");

            Glut_Init();
            preference();
            Colors();
            Update_div_Items();

            // The form size at load is kept in Form_W and Form_H.
            Form_W = this.Width;
            Form_H = this.Height;

        }

        /// <summary>
        /// Copies the current pens, colours, font, time base, sync values, scaling factors and
        /// V/div texts of both channels into the user settings and writes them out.
        /// </summary>
        private void savePreferenceToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Properties.Settings.Default.MyColor_CH_A = myPen_A.Color;
            Properties.Settings.Default.MyColor_CH_B = myPen_B.Color;
            Properties.Settings.Default.MyColor_Grid = grid.Color;
            Properties.Settings.Default.MyColor_Background = Back_Color.Color;
            Properties.Settings.Default.My_Display_Info_Font = MyFont;

            Properties.Settings.Default.My_Time_Div_A = comboBox1.Text;
            // Pen widths are floats and are cast to byte, so a width of 2.5 is saved as 2.
            Properties.Settings.Default.My_Thickness_A = (byte)myPen_A.Width;
            Properties.Settings.Default.My_Thickness_B = (byte)myPen_B.Width;
            Properties.Settings.Default.My_Sync_A = Sync_A;
            Properties.Settings.Default.My_Sync_B = Sync_B;

            Properties.Settings.Default.My_ScalingAX = Measurements.ScalingAX;
            Properties.Settings.Default.My_ScalingBX = Measurements.ScalingBX;
            Properties.Settings.Default.My_ScalingAY = Measurements.ScalingAY;
            Properties.Settings.Default.My_ScalingBY = Measurements.ScalingBY;
            
            Properties.Settings.Default.DIV_C_A = V_DIV_A_comboBox.Text;
            Properties.Settings.Default.DIV_C_B = V_DIV_B_comboBox.Text;

            Properties.Settings.Default.Save();
        
           

        }

        /// <summary>
        /// On Yes, copies each default setting (the names without the My prefix) into its user
        /// counterpart, applies them through preference() and Colors(), then saves; No leaves
        /// everything unchanged.
        /// </summary>
        private void DefaultSettings_Click(object sender, EventArgs e)
        {

            switch (MessageBox.Show("Reset Settings to Default?", "Settings", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
            {
                case DialogResult.Yes:

                    Properties.Settings.Default.MyColor_CH_A = Properties.Settings.Default.Color_CH_A;
                    Properties.Settings.Default.MyColor_CH_B = Properties.Settings.Default.Color_CH_B;
                    Properties.Settings.Default.MyColor_Grid = Properties.Settings.Default.Color_Grid;
                    Properties.Settings.Default.MyColor_Background = Properties.Settings.Default.Color_Background;
                    Properties.Settings.Default.My_Display_Info_Font = Properties.Settings.Default.Display_Info_Font;

                    Properties.Settings.Default.My_Time_Div_A = Properties.Settings.Default.Time_Div_A;
                    Properties.Settings.Default.My_Time_Div_B = Properties.Settings.Default.Time_Div_B;

                    Properties.Settings.Default.My_Thickness_A = Properties.Settings.Default.Thickness_A;
                    Properties.Settings.Default.My_Thickness_B = Properties.Settings.Default.Thickness_B;
                    Properties.Settings.Default.My_Sync_A = Properties.Settings.Default.Sync_A;
                    Properties.Settings.Default.My_Sync_B = Properties.Settings.Default.Sync_B;

                    Properties.Settings.Default.My_ScalingAX = Properties.Settings.Default.ScalingAX;
                    Properties.Settings.Default.My_ScalingBX = Properties.Settings.Default.ScalingBX;
                    Properties.Settings.Default.My_ScalingAY = Properties.Settings.Default.ScalingAY;
                    Properties.Settings.Default.My_ScalingBY = Properties.Settings.Default.ScalingBY;
                     
                    

                    preference();
                    Colors();
                    Properties.Settings.Default.Save();
                    break;
                case DialogResult.No:
                    break;
            }


        }



        /// <summary>
        /// Applies the stored user settings to the form: pens, grid and background colours, font,
        /// time base, pen widths, sync values, scaling factors and their text boxes, menu check
        /// states, auto-measure source, DAC values and PWM offsets. It also sets the MATH, trigger
        /// source and slope boxes to fixed starting values on every call, including a reset to
        /// defaults.
        /// </summary>
        public void preference()
        {
            myPen_A.Color = Properties.Settings.Default.MyColor_CH_A;
            myPen_B.Color = Properties.Settings.Default.MyColor_CH_B;
            grid.Color = Properties.Settings.Default.MyColor_Grid;
            Back_Color.Color = Properties.Settings.Default.MyColor_Background;
            MyFont = Properties.Settings.Default.My_Display_Info_Font;
            comboBox1.Text = Properties.Settings.Default.My_Time_Div_A;
            myPen_A.Width = Properties.Settings.Default.My_Thickness_A;
            myPen_B.Width = Properties.Settings.Default.My_Thickness_B;

            // The background colour is turned into the 0..1 range used by GL, so a red component
            // of 128 becomes about 0.502.
            BACKGROUND_COLOR_R = Back_Color.Color.R / 255.0;
            BACKGROUND_COLOR_G = Back_Color.Color.G / 255.0;
            BACKGROUND_COLOR_B = Back_Color.Color.B / 255.0;
            Sync_A = Properties.Settings.Default.My_Sync_A;
            Sync_B = Properties.Settings.Default.My_Sync_B;
            Measurements.ScalingAX = Properties.Settings.Default.My_ScalingAX;
            Measurements.ScalingBX = Properties.Settings.Default.My_ScalingBX;
            Measurements.ScalingAY = Properties.Settings.Default.My_ScalingAY;
            Measurements.ScalingBY = Properties.Settings.Default.My_ScalingBY;
            scalingAXtextBox.Text = Measurements.ScalingAX.ToString();
            scalingBXtextBox.Text = Measurements.ScalingBX.ToString();
            scalingAYtextBox.Text = Measurements.ScalingAY.ToString();
            scalingBYtextBox.Text = Measurements.ScalingBY.ToString();


            // A grid width of exactly 1.0 checks the first width item; any other value checks the
            // second.
            Grid_wdth = Properties.Settings.Default.Grid_Defoult_width;
            if (Grid_wdth == 1.0f)
            {
                pxToolStripMenuItem.Checked = true;
                pxToolStripMenuItem1.Checked = false;
            }
            else
            {
                pxToolStripMenuItem.Checked = false;
                pxToolStripMenuItem1.Checked = true;
            }
            Cursor_heigth_large = Properties.Settings.Default.Cursor_heigth;
            if (Cursor_heigth_large == false)
            {
                toolStripMenuItem1.Checked = true;
                toolStripMenuItem2.Checked = false;
            }
            else
            {
                toolStripMenuItem1.Checked = false;
                toolStripMenuItem2.Checked = true;
            }

            reset_chck();

            // Only waveform widths of 1, 2 or 3 check a menu item; any other stored value leaves
            // all three as they were.
            if (Properties.Settings.Default.waveforms_width == 1.0f)
                pxToolStripMenuItem2.Checked = true;
            else if (Properties.Settings.Default.waveforms_width == 2.0f)
                pxToolStripMenuItem3.Checked = true;
            else if (Properties.Settings.Default.waveforms_width == 3.0f)
                pxToolStripMenuItem4.Checked = true;

            auto_measurments = Properties.Settings.Default.auto_measure_enable;
            Measurements.Sourse_Measurments = Properties.Settings.Default.AM_sourse;
            // The two auto-measure markers start a quarter of the cursor area's width either side
            // of its centre; with a width of 400 they land at 100 and 300, using integer division.
            Displase_autoMeas_A_X = Cursors_Region_pictureBox.Width / 2 - (Cursors_Region_pictureBox.Width / 4);
            Displase_autoMeas_B_X = Cursors_Region_pictureBox.Width / 2 + (Cursors_Region_pictureBox.Width / 4);


            MATH_comboBox.Text = "NONE";
            Trigger_sourse_comboBox.Text = "OFF";
            trigger_slope_comboBox.Text = "+";

            // After this point auto_measurments is true whenever the stored source is CH A, CH B
            // or BOTH CH; any other source is replaced by NONE, turns measuring off, checks the
            // OFF item and disables the control track bar.
            auto_measurments = true;
            Measurements.Sourse_Measurments = Properties.Settings.Default.AM_sourse;
            if (Measurements.Sourse_Measurments == "CH A")
                cHAToolStripMenuItem.Checked = true;
            else if (Measurements.Sourse_Measurments == "CH B")
                cHBToolStripMenuItem.Checked = true;
            else if (Measurements.Sourse_Measurments == "BOTH CH")
                bOTHCHToolStripMenuItem.Checked = true;
            else
            {
                Measurements.Sourse_Measurments = "NONE";
                oFFToolStripMenuItem.Checked = true;
                auto_measurments = false;
                Control_trackBar.Enabled = false;
                cHAToolStripMenuItem.Checked = false;
                cHBToolStripMenuItem.Checked = false;
                bOTHCHToolStripMenuItem.Checked = false;
            }

            DAC_ADRESS = Properties.Settings.Default.DAC_ADRESS;
            SAVE_DATA_A = Properties.Settings.Default.DAC_DATA_A;
            SAVE_DATA_B = Properties.Settings.Default.DAC_DATA_B;

            // Setting these boxes to a new value raises PWM_numericUpDown_ValueChanged, which
            // sends both duties to the device.
            PWM_A_numericUpDown.Value = Properties.Settings.Default.PWM_A_tmp;
            PWM_B_numericUpDown.Value = Properties.Settings.Default.PWM_B_tmp;

            hScrollBar1.Enabled = false;
            Interlive_checkBox.Enabled = false;

            // The stored OFFSET is used only once it has been marked as corrected; otherwise the
            // prompt to adjust the frequency is shown unless the program runs in demo mode.
            if (Properties.Settings.Default.OFFSET_CORRECT)
                OFFSET = Properties.Settings.Default.OFFSET;
            else
                if (DriverInterface.Select_Status_Driver != (int)DriverInterface.hUBS_Find.DS1085_NOT_DETECTED)
                 MessageBox.Show("Pleas go to <DS1085 Frequency correction> and adjust DS1085 Frequency");
    
            // The time base starts at 4 ms/div here whatever time base was loaded into comboBox1
            // above.
            comboBox1.Text = "4 ms/div";



        }

        /// <summary>
        /// Sets up GLUT and an orthographic 2D projection of 447 by 518 units with the origin at
        /// the bottom left, so drawing code works in those units whatever the control's pixel size
        /// is.
        /// </summary>
        private void Glut_Init()
        {
            Glut.glutInit();
            Glut.glutInitDisplayMode(Glut.GLUT_RGBA | Glut.GLUT_DOUBLE | Glut.GLUT_DEPTH);
            Gl.glShadeModel(Gl.GL_SMOOTH);
            Gl.glClearColor(0.0f, 0.0f, 0.0f, 1.0f);

            Gl.glViewport(0, 0, AnT.Width, AnT.Height);
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();
            Measurements.ScreenW = 447.0;
            Measurements.ScreenH = 518.0;

            Glu.gluOrtho2D(0.0, Measurements.ScreenW, 0.0, Measurements.ScreenH);

            // devX and devY convert control pixels to drawing units; a control 596 pixels wide
            // gives 447 / 596 = 0.75 units per pixel.
            Measurements.devX = Measurements.ScreenW / AnT.Width;
            Measurements.devY = Measurements.ScreenH / AnT.Height;

            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            
            Gl.glLoadIdentity();
        }
        /// <summary>
        /// Rebuilds the viewport and projection for the control's current size and recomputes devX
        /// and devY; it keeps the 447 by 518 logical area, so the picture stretches with the
        /// control.
        /// </summary>
        private void ResizeGlScene()
        {

            // A height of 0 is raised to 1 so devY stays finite.
            if (AnT.Height == 0)
                AnT.Height = 1;

            Gl.glViewport(0, 0, AnT.Width, AnT.Height);
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();

            Glu.gluOrtho2D(0.0, Measurements.ScreenW, 0.0, Measurements.ScreenH);

            Measurements.devX = Measurements.ScreenW / AnT.Width;
            Measurements.devY = Measurements.ScreenH / AnT.Height;


            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            Gl.glLoadIdentity();
        }

        /// <summary>
        /// Sends the two PWM duties to the device as two 16-byte frames built in one reused array:
        /// byte 0 selects the channel, byte 8 holds the duty, byte 15 is 0x0D and the rest stay
        /// zero.
        /// </summary>
        public void Load_PWM(byte PWM_A, byte PWM_B)

        {
            int count_write = 16;
            byte[] write_temp = new byte[16];
            write_temp[0] = (byte)Input_Correction_Zero.PWM.PWM_A; write_temp[1] = 0; write_temp[2] = 0; write_temp[8] = PWM_A;
            write_temp[15] = 0x0D;
            // Status keeps only the result of the last write, so a failed first write is not
            // visible after this method returns.
            DriverInterface.Status = DriverInterface.Write(ref write_temp, count_write);
            write_temp[0] = (byte)Input_Correction_Zero.PWM.PWM_B; write_temp[1] = 0; write_temp[2] = 0; write_temp[8] = PWM_B;
            write_temp[15] = 0x0D;
            DriverInterface.Status = DriverInterface.Write(ref write_temp, count_write);

        }
        /// <summary>
        /// Stops reading before the hardware selection dialog opens and rebuilds the V/div lists
        /// only when the dialog returns OK.
        /// </summary>
        private void hardwareVersionSelectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Read_USB_Timer.Enabled = false;

            HardWare_Select _HardWare_Select = new HardWare_Select();
            if (_HardWare_Select.ShowDialog() == DialogResult.OK)
                Update_div_Items();


        }

        /// <summary>
        /// Fills both V/div combo boxes from the DIV_C settings, largest first, with V/Div for
        /// DIV_C_3 and above and mV/Div for DIV_C_0 to DIV_C_2. The V2.2(LTC1380) analog version
        /// gets 8 entries, DIV_C_7 to DIV_C_0; any other version string gets 10, DIV_C_9 to
        /// DIV_C_0.
        /// </summary>
        private void Update_div_Items()
        {
            string[] a;

            if (Properties.Settings.Default.VersionAnalog == "V2.2(LTC1380)")
            {

                a = new string[]
                  {
                Properties.Settings.Default.DIV_C_7.ToString() + " V/Div",
                Properties.Settings.Default.DIV_C_6.ToString() + " V/Div",
                Properties.Settings.Default.DIV_C_5.ToString() + " V/Div",
                Properties.Settings.Default.DIV_C_4.ToString() + " V/Div",
                Properties.Settings.Default.DIV_C_3.ToString()  + " V/Div", 
                Properties.Settings.Default.DIV_C_2.ToString()  + " mV/Div",
                Properties.Settings.Default.DIV_C_1.ToString()  + " mV/Div" , 
                Properties.Settings.Default.DIV_C_0.ToString()   + " mV/Div"
                  };

                // Clearing before adding keeps repeated calls, such as after a hardware change,
                // from listing entries twice.
                this.V_DIV_A_comboBox.Items.Clear();
                this.V_DIV_B_comboBox.Items.Clear();

                for (int i = 0; i < a.GetLength(0); ++i)
                {
                    this.V_DIV_A_comboBox.Items.Add(a[i]);
                    this.V_DIV_B_comboBox.Items.Add(a[i]);
                }
            }
            else
            {
                a = new string[]
                  {
                Properties.Settings.Default.DIV_C_9.ToString() + " V/Div",
                Properties.Settings.Default.DIV_C_8.ToString() + " V/Div",
                Properties.Settings.Default.DIV_C_7.ToString() + " V/Div",
                Properties.Settings.Default.DIV_C_6.ToString() + " V/Div",
                Properties.Settings.Default.DIV_C_5.ToString()  + " V/Div", 
                Properties.Settings.Default.DIV_C_4.ToString()  + " V/Div",
                Properties.Settings.Default.DIV_C_3.ToString()  + " V/Div" , 
                Properties.Settings.Default.DIV_C_2.ToString()  + " mV/Div",
                               Properties.Settings.Default.DIV_C_1.ToString()  + " mV/Div" , 
                Properties.Settings.Default.DIV_C_0.ToString()   + " mV/Div"
                  };

                this.V_DIV_A_comboBox.Items.Clear();
                this.V_DIV_B_comboBox.Items.Clear();

                for (int i = 0; i < a.GetLength(0); ++i)
                {
                    this.V_DIV_A_comboBox.Items.Add(a[i]);
                    this.V_DIV_B_comboBox.Items.Add(a[i]);
                }
            }

            // Both channels start on the DIV_C_1 entry, which both lists contain; with the default
            // of 400 that is 400 mV/Div.
            V_DIV_A_comboBox.Text = (Properties.Settings.Default.DIV_C_1.ToString() + " mV/Div");
            V_DIV_B_comboBox.Text = (Properties.Settings.Default.DIV_C_1.ToString() + " mV/Div");

        }

        /// <summary>
        /// Stops capture and greys both channel buttons before the modal frequency correction
        /// dialog opens; capture stays off after it closes.
        /// </summary>
        private void dS1085FrequencyCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Read_USB_Timer.Enabled = false;
            this.pressed_A = 0; this.pressed_B = 0;
            this.ChanelAbutton.ForeColor = Color.Gray;
            this.ChanelBbutton.ForeColor = Color.Gray;
            DS1085_Frequency_correction DS_correction = new DS1085_Frequency_correction();
            DS_correction.ShowDialog();
        }

        private void correctionZeroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Read_USB_Timer.Enabled = false;
            // Drains leftover device data before the zero correction dialog starts.
            Clear_Bufer();
            pressed_A = 0;
            pressed_B = 0;

            ChanelAbutton.ForeColor = Color.Gray;
            ChanelBbutton.ForeColor = Color.Gray;

            Input_Correction_Zero _Input_Correction_Zero = new Input_Correction_Zero();
            _Input_Correction_Zero.ShowDialog();
            // The zero boxes take the duties the dialog saved (duty - 128; the device takes 0 as
            // 1), which sends them and keeps them at exit.
            PWM_A_numericUpDown.Value = Math.Max(Properties.Settings.Default.PWM_A - 128, -127);
            PWM_B_numericUpDown.Value = Math.Max(Properties.Settings.Default.PWM_B - 128, -127);
        }

        /// <summary>
        /// Sends both boxes to the device as duty bytes, value + 128, so -127 becomes 1, 0 becomes
        /// 128 and 127 becomes 255; a change in either box sends both channels.
        /// </summary>
        private void PWM_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Input_Correction_Zero.Change_PWM_DUTY((int)Input_Correction_Zero.PWM.PWM_A, (byte)(PWM_A_numericUpDown.Value + 128));
            // Waits 50 ms between the channel A and channel B commands.
            System.Threading.Thread.Sleep(50);
            Input_Correction_Zero.Change_PWM_DUTY((int)Input_Correction_Zero.PWM.PWM_B, (byte)(PWM_B_numericUpDown.Value + 128));

        }

        private void Open_Close_A_checkBox_CheckedChanged(object sender, EventArgs e)
        {

        }


    }


}
