/*
 * Event handlers and device helpers for the main oscilloscope-style window. A round dial drawn in
 * ControlPictureBox and several combo boxes choose a time base or a volts-per-division setting,
 * and the chosen text is parsed into numbers. Those numbers are packed into 16-byte packets and
 * written through DriverInterface.Write. Dragging on the dial snaps a cursor to one of eleven
 * stops on an arc and shows a pending label; releasing the mouse copies the label for the snapped
 * stop into comboBox1, whose change handler computes Measurements.Sweep_divisor and calls
 * Change_Prescaler and Change_divider. Handlers that reprogram the device switch Read_USB_Timer
 * off first and on again afterwards. Channel buttons share the pressed_A and pressed_B flags, and
 * the trigger handlers share the Sourse_* flags and the Sync_A and Sync_B codes.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using ConfigurationDialogs;
using Tao.OpenGl;
using Tao.Platform.Windows;
using Tao.FreeGlut;

namespace ElteMex
{
    public partial class MainWindow : Form
    {
        /////////////////////////////////////////////////////////////////////////////
        /// Обработчики событий
        private void ControlPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Dragging ends here, so later MouseMove events no longer move the cursor. The choice
            // below reads the snapped cursor coordinates left by the last MouseMove, not the
            // release point. Y_PictureBox_Comtrol and X_PictureBox_Comtrol, also set by MouseMove,
            // tell which arc was last dragged on.
            Control_MouseDown = false;
            // Rows from 29 down belong to the lower arc, where stops are told apart by the snapped
            // Y; the upper arc in the else branch is keyed by the snapped X.
            if (Y_PictureBox_Comtrol >= 29)
            {
                // Right of the dial centre (x 45) the lower arc holds the fast settings, from 40.0
                // us/div down to 500 ns/div.
                if (X_PictureBox_Comtrol >= 45)
                {
                    // The cast truncates the snapped float, so the 60.55 that MouseMove pins for
                    // the bottom row becomes 60 and picks the last case. A coordinate that matches
                    // no case leaves comboBox1 unchanged.
                    switch ((int)curent_ControlPicture_Cursor_Y)
                    {
                        case (29):      comboBox1.Text = "40.0 us/div";   break; 
                        case (32):      comboBox1.Text = "20.0 us/div";   break;
                        case (35):      comboBox1.Text = "15.0 us/div";   break;
                        case (38):      comboBox1.Text = "12.5 us/div";   break;
                        case (41):      comboBox1.Text = "10.0 us/div";   break;
                        case (45):      comboBox1.Text = "5.0 us/div";   break;
                        case (48):      comboBox1.Text = "4.0 us/div";   break;
                        case (51):      comboBox1.Text = "3.0 us/div";   break;
                        case (54):      comboBox1.Text = "2.0 us/div";   break;
                        case (57):      comboBox1.Text = "1.0 us/div";   break;
                        case (60):      comboBox1.Text = "500 ns/div";   break;
                    };
                }
                else
                {
                    // Left of centre the same rows map to the slow settings, from 150.0 us/div up
                    // to 4 ms/div.
                    switch ((int)curent_ControlPicture_Cursor_Y)
                    {
                        case (29): comboBox1.Text = "150.0 us/div"; break;
                        case (32): comboBox1.Text = "160.0 us/div"; break;
                        case (35): comboBox1.Text = "170.0 us/div"; break;
                        case (38): comboBox1.Text = "180.0 us/div"; break;
                        case (41): comboBox1.Text = "200.0 us/div"; break;
                        case (45): comboBox1.Text = "300.0 us/div"; break;
                        case (48): comboBox1.Text = "400.0 us/div"; break;
                        case (51): comboBox1.Text = "500.0 us/div"; break;
                        case (54): comboBox1.Text = "1 ms/div"; break;
                        case (57): comboBox1.Text = "2 ms/div"; break;
                        case (60): comboBox1.Text = "4 ms/div"; break;
                    };
                }
            }   
            else
            {
                if (Y_PictureBox_Comtrol < 29)
                {
                    // Upper-arc stops use the same eleven values, 29 to 60, but matched against
                    // the snapped X, and read from 140.0 down to 50.0 us/div.
                    switch ((int)curent_ControlPicture_Cursor_X)
                    {
                        case (29):      comboBox1.Text = "140.0 us/div";   break;
                        case (32):      comboBox1.Text = "130.0 us/div";   break;
                        case (35):      comboBox1.Text = "120.0 us/div";   break;
                        case (38):      comboBox1.Text = "100.0 us/div";   break;
                        case (41):      comboBox1.Text = "90.0 us/div";   break;
                        case (45):      comboBox1.Text = "80.0 us/div";   break;
                        case (48):      comboBox1.Text = "70.0 us/div";   break;
                        case (51):      comboBox1.Text = "65.0 us/div";   break;
                        case (54):      comboBox1.Text = "60.0 us/div";   break;
                        case (57):      comboBox1.Text = "55.0 us/div";   break;
                        case (60):      comboBox1.Text = "50.0 us/div";  break;
                    };
                };
            }
            // Repaint so the dial shows the final cursor position.
            ControlPictureBox.Refresh();
        }

        /// <summary>
        /// Moves the dial cursor while the button is held. The pointer is mapped onto a circle of
        /// radius 22 around (45,45), since 484 is 22 squared. Where possible the cursor is snapped
        /// to one of the eleven stops held in ControlPicture_Cursor_Y or ControlPicture_Cursor_X.
        /// The pending label goes to Control_PictureBox_Value; comboBox1 is only changed on
        /// MouseUp.
        /// </summary>
        private void ControlPictureBox_MouseMove(object sender, MouseEventArgs e)
        {   if (Control_MouseDown)
            {
                // At or below row 60 the cursor is clamped to the bottom stop. With Y = 60.55, (Y
                // − 45)² ≈ 241.8, so the root is about 15.56 and X lands near 29.44 on the left or
                // 60.56 on the right.
                if (e.Y>=60)    // Правый нижний квадрант
                {
                    curent_ControlPicture_Cursor_Y = 60.55f;
                    if (e.X < 45)
                    { 
                        curent_ControlPicture_Cursor_X = (float)(45.0 - Math.Sqrt(484 - Math.Pow(curent_ControlPicture_Cursor_Y-45,2)));
                        Y_PictureBox_Comtrol = e.Y;
                        X_PictureBox_Comtrol = e.X;
                        Control_PictureBox_Value = "4 ms/div";
                    }
                    else
                    {
                        curent_ControlPicture_Cursor_X = (float)(45.0 + Math.Sqrt(484 - Math.Pow(curent_ControlPicture_Cursor_Y-45,2)));
                        Control_PictureBox_Value = "500 ns/div";
                        Y_PictureBox_Comtrol = e.Y;
                        X_PictureBox_Comtrol = e.X;
                    }
                }
                else    if (e.Y < 10 && (e.X < 35 || e.X > 55))    // Самый верхний горизонтальный сегмент
                        {

                            // Near the top edge, but away from the centre columns, the cursor is
                            // parked at the top of the circle: X = 45 gives Y = 45 − 22 = 23. The
                            // stored pointer position and the pending label keep their previous
                            // values.
                            curent_ControlPicture_Cursor_X = 45;
                            curent_ControlPicture_Cursor_Y = (float)(45.0 - Math.Sqrt(484 - Math.Pow(curent_ControlPicture_Cursor_X-45, 2)));

                        }
                        else
                        {
                            int i;
                            if (e.Y >=29)               // Правый нижний диагональный сегмент
                            {
                                
                                // Any stop within ±1 pixel of the pointer row becomes the snapped
                                // Y, and if several match the last one wins. If none matches, the
                                // cursor keeps its previous Y, while X is still recomputed on the
                                // arc.
                                for (i = 0; i < 11; i++)
                                {
                                    if (e.Y <= ControlPicture_Cursor_Y[i] + 1 && e.Y >= ControlPicture_Cursor_Y[i] - 1)
                                         curent_ControlPicture_Cursor_Y = ControlPicture_Cursor_Y[i];
                                }
                                // The sign of the square root picks the left or right half of the
                                // circle, matching the slow and fast label sets used by MouseUp.
                                if (e.X < 45)
                                {
                                    curent_ControlPicture_Cursor_X = (float)(45.0 - Math.Sqrt(484 - Math.Pow(curent_ControlPicture_Cursor_Y-45,2)));
                                    Y_PictureBox_Comtrol = e.Y;
                                    X_PictureBox_Comtrol = e.X;
                                    // This switch tests the raw pointer row, not the snapped one.
                                    // The pending label therefore changes only when e.Y is exactly
                                    // one of the listed rows, although the cursor already snapped
                                    // within ±1.
                                    switch (e.Y)
                                    {
                                        case (29):      Control_PictureBox_Value = "150.0 us/div";   break;
                                        case (32):      Control_PictureBox_Value = "160.0 us/div";   break;
                                        case (35):      Control_PictureBox_Value = "170.0 us/div";   break;
                                        case (38):      Control_PictureBox_Value = "180.0 us/div";   break;
                                        case (41):      Control_PictureBox_Value = "200.0 us/div";   break;
                                        case (45):      Control_PictureBox_Value = "300.0 us/div";   break;
                                        case (48):      Control_PictureBox_Value = "400.0 us/div";   break;
                                        case (51):      Control_PictureBox_Value = "500.0 us/div";   break;
                                        case (54):      Control_PictureBox_Value = "1 ms/div";   break;
                                        case (57):      Control_PictureBox_Value = "2 ms/div";   break;
                                        case (60):      Control_PictureBox_Value = "4 ms/div";   break;
                                    };

                                }
                                else
                                {
                                    curent_ControlPicture_Cursor_X = (float)(45.0 + Math.Sqrt(484 - Math.Pow(curent_ControlPicture_Cursor_Y-45,2)));
                                    Y_PictureBox_Comtrol = e.Y;
                                    X_PictureBox_Comtrol = e.X;
                                    switch (e.Y)
                                    {
                                        case (29):      Control_PictureBox_Value = "40.0 us/div";   break;
                                        case (32):      Control_PictureBox_Value = "20.0 us/div";   break;
                                        case (35):      Control_PictureBox_Value = "15.0 us/div";   break;
                                        case (38):      Control_PictureBox_Value = "12.5 us/div";   break;
                                        case (41):      Control_PictureBox_Value = "10.0 us/div";   break;
                                        case (45):      Control_PictureBox_Value = "5.0 us/div";   break;
                                        case (48):      Control_PictureBox_Value = "4.0 us/div";   break;
                                        case (51):      Control_PictureBox_Value = "3.0 us/div";   break;
                                        case (54):      Control_PictureBox_Value = "2.0 us/div";   break;
                                        case (57):      Control_PictureBox_Value = "1.0 us/div";   break;
                                        case (60):      Control_PictureBox_Value = "500 ns/div";   break;
                                    };
                                }

                            }
                            else
                                if (e.Y<29)             // Левый верхний диагональный сегмент
                                {

                                    // On the upper arc the pointer column is snapped to
                                    // ControlPicture_Cursor_X in the same ±1 way, and Y is taken
                                    // from the upper half of the circle.
                                    for (i = 0; i < 11; i++)
                                    {
                                        if (e.X <= ControlPicture_Cursor_X[i] + 1 && e.X >= ControlPicture_Cursor_X[i] - 1)
                                            curent_ControlPicture_Cursor_X = ControlPicture_Cursor_X[i];
                                    }
                                    curent_ControlPicture_Cursor_Y = (float)(45.0 - Math.Sqrt(484 - Math.Pow(curent_ControlPicture_Cursor_X-45,2)));
                                    Y_PictureBox_Comtrol = e.Y;
                                    X_PictureBox_Comtrol = e.X;
                                    // As on the lower arc, only an exact pointer column updates
                                    // the pending label.
                                    switch (e.X)
                                    {
                                        case (29):      Control_PictureBox_Value = "140.0 us/div";   break;
                                        case (32):      Control_PictureBox_Value = "130.0 us/div";   break;
                                        case (35):      Control_PictureBox_Value = "120.0 us/div";   break;
                                        case (38):      Control_PictureBox_Value = "100.0 us/div";   break;
                                        case (41):      Control_PictureBox_Value = "90.0 us/div";   break;
                                        case (45):      Control_PictureBox_Value = "80.0 us/div";   break;
                                        case (48):      Control_PictureBox_Value = "70.0 us/div";   break;
                                        case (51):      Control_PictureBox_Value = "65.0 us/div";   break;
                                        case (54):      Control_PictureBox_Value = "60.0 us/div";   break;
                                        case (57):      Control_PictureBox_Value = "55.0 us/div";   break;
                                        case (60):      Control_PictureBox_Value = "50.0 us/div";   break;
                                    };

                                }
                        }
                // Repaint on every move while dragging, so the cursor follows the pointer.
                ControlPictureBox.Refresh();
            }
        }
        /// <summary>
        /// Turns the time-per-division text in comboBox1 into Measurements.Sweep_divisor and
        /// reprograms the device. Numeric tokens alternate: the first is multiplied by 1000 and the
        /// next by 100. So "12.5 us/div" gives 12000 + 500, a divisor of 25, and "40.0 us/div"
        /// gives 80. A single number such as "500 ns/div" is divided back to 500 and gives 1.
        /// </summary>
        private void Combobox1_Change(object sender, EventArgs e)
        {
            char[] delimiterChars = { ',',' ','.' };
            string[] words = comboBox1.Text.Split(delimiterChars);
            int  DIV_HW = 0;
            int first_number = 0, twice_number = 0;
            int choise=0;
            // Capture is paused while the registers are rewritten, and it is switched on again at
            // the end in every branch, whatever its earlier state.
            Read_USB_Timer.Enabled = false;
            foreach (string s in words)
            {
                if (s.Length > 0)
                {
                    if (IsAllDigits(s))
                    {
                        
                        // short.Parse throws OverflowException for a token above 32767; the
                        // product with 1000 is computed as an int.
                        int number = short.Parse(s);
                        // choise records whether the last numeric token was the first of a pair,
                        // so a third number would overwrite first_number.
                        if (choise == 0)
                        {
                            choise = 1; first_number = number * 1000;
                        }
                        else
                        {
                            choise = 0; twice_number = number * 100;
                        }
                    }
                }
            }
            if ((string)comboBox1.SelectedItem == "250 ns/div")
            {
                
            }
            else
            {
                // Millisecond settings use a fixed divisor plus the prescaler. Here first_number
                // is 1000, because the single-number division on the other path is not applied, so
                // the prescaler code is 1000 / 500 = 2. "2 ms/div" and "4 ms/div" give 4 and 8,
                // matching the cases in Change_Prescaler.
                if ((string)comboBox1.SelectedItem == "1 ms/div")
                {
                    Measurements.Sweep_divisor = 2000;
                    Change_Prescaler((byte)(first_number / 500));
                    // DIV_M_PRESCALER_ON remembers that the prescaler was set, so a later
                    // microsecond setting resets it.
                    DIV_M_PRESCALER_ON = true;
                }
                else
                {
                    if ((string)comboBox1.SelectedItem == "2 ms/div")
                    {
                        Measurements.Sweep_divisor = 4000;
                        Change_Prescaler((byte)(first_number / 500));
                        DIV_M_PRESCALER_ON = true;
                    }
                    else
                    {
                        if ((string)comboBox1.SelectedItem == "4 ms/div")
                        {
                            Measurements.Sweep_divisor = 8000;
                            Change_Prescaler((byte)(first_number / 500));
                            DIV_M_PRESCALER_ON = true;
                        }
                        else
                        {
                            // A single number means the text had no decimal part, so the ×1000
                            // scaling is undone: "500 ns/div" gives 500000 and then 500.
                            if (choise == 1) first_number /= 1000;
                            // Each divisor step is 500 units: "150.0 us/div" gives 150000 / 500 =
                            // 300, and "1.0 us/div" gives 2.
                            Measurements.Sweep_divisor = (first_number + twice_number) / 500;

                            // DIV_OFF is the flag left by the previous Change_divider call, true
                            // when that call switched the divider off. It is read here before the
                            // call below updates it. The prescaler is cleared only when the new
                            // divisor is above 1.
                            if (DIV_M_PRESCALER_ON || DIV_OFF)
                            {
                                if (Measurements.Sweep_divisor > 1) Change_Prescaler(0);
                            }
                            DIV_M_PRESCALER_ON = false;
                        }
                    }
                }
                    FFT_DIV = Measurements.Sweep_divisor;
                // The divider register gets the divisor minus 2. A divisor of 1 (500 ns/div)
                // yields −1, which Change_divider treats as switching the divider off. DIV_HW is
                // always 0 here.
                Change_divider(Measurements.Sweep_divisor - 2, DIV_HW);
                Info_Refresh();
               
            }
            Read_USB_Timer.Enabled = true;
        }
        private void toolStripComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the toolbar choice into comboBox1 so both controls show the same time base.
            comboBox1.Text = toolStripComboBox3.Text;

        }
        private void V_DIV_comboBox_SelectedIndexChangedFS(object sender, EventArgs e)
        {

            // The cast needs the sender to be a ToolStripComboBox. Any sender whose Name is not
            // the channel A box updates channel B.
            if (((ToolStripComboBox)sender).Name == "V_DIV_A_toolStripComboBox")
                V_DIV_A_comboBox.Text = V_DIV_A_toolStripComboBox.Text;
            else
                V_DIV_B_comboBox.Text = V_DIV_B_toolStripComboBox.Text;
        }
        private void V_DIV_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int volt_div;
            // The earlier timer state is restored at the end, so a stopped capture stays stopped.
            bool last_sweep = Read_USB_Timer.Enabled;
            Read_USB_Timer.Enabled = false;
            Measurements.Volt_A_DIV = V_DIV_comboBox_Changed(V_DIV_A_comboBox.Text);
            Measurements.Volt_B_DIV = V_DIV_comboBox_Changed(V_DIV_B_comboBox.Text);
            // Only driver status 2 sends the attenuator setting. With any other status, only the
            // stored values and the info display change.
            if (DriverInterface.Select_Status_Driver == 2)
            {
                uint DIV_A = 7, DIV_B = 7;
                // 0x77 puts code 7 in both nibbles; it is sent unless the version setting is "Osc
                // V2.0".
                volt_div = 0x77;
                if (ElteMex.Properties.Settings.Default.VersionScope == "Osc V2.0")
                {
                    // The value is scaled by 10 and truncated before matching, so 0.5 becomes 5
                    // and then code 10. A value with no case keeps code 7.
                    switch ((int)(Measurements.Volt_A_DIV * 10))
                    {
                        case 1: DIV_A = 8; break;
                        case 2: DIV_A = 9; break;
                        case 5: DIV_A = 10; break;
                        case 10: DIV_A = 11; break;
                        case 20: DIV_A = 13; break;
                        case 50: DIV_A = 14; break;
                        case 100: DIV_A = 15; break;
                        case 200: DIV_A = 5; break;
                        case 500: DIV_A = 6; break;
                        case 1000: DIV_A = 7; break;
                    };
                    switch ((int)(Measurements.Volt_B_DIV * 10))
                    {
                        case 1: DIV_B = 8; break;
                        case 2: DIV_B = 9; break;
                        case 5: DIV_B = 10; break;
                        case 10: DIV_B = 11; break;
                        case 20: DIV_B = 13; break;
                        case 50: DIV_B = 14; break;
                        case 100: DIV_B = 15; break;
                        case 200: DIV_B = 5; break;
                        case 500: DIV_B = 6; break;
                        case 1000: DIV_B = 7; break;
                    };


                    // Channel B goes in the high nibble and A in the low one, so codes 11 and 14
                    // for A and B pack as 0xEB (235). Every listed code fits in four bits.
                    volt_div = (int)(DIV_B << 4) + (int)DIV_A;
                }
                Change_V_divider(volt_div, 0);
            }
            Info_Refresh();
            Read_USB_Timer.Enabled = last_sweep;
        }
        /// <summary>
        /// Parses volts-per-division text the same way as the time base. One number gives first /
        /// 200, and two give (first × 1000 + second × 10) / 200. For example, "200" gives 1.0,
        /// "1.0" gives 5.0 and "0.5" gives (0 + 50) / 200 = 0.25. Text with no digits returns 0.
        /// </summary>
        private float V_DIV_comboBox_Changed(string number_Div)
        {
            char[] delimiterChars = { ',', ' ', '.' };                              // разделители 
            string[] words = number_Div.Split(delimiterChars);                      // разделяем строку 
            float Volt_DIV;
            float first = 0, twice = 0; float choise =0;
            foreach (string s in words)
            {
                if (s.Length > 0)
                {
                    if (IsAllDigits(s))
                    {
                        // short.Parse throws OverflowException on tokens beyond the short range.
                        int number = short.Parse(s);
                        if (choise == 0)
                        {
                            choise = 1; first = number;
                        }
                        else
                        {
                            choise = 0; twice = number;
                        }
                    }
                }
            }
            // choise == 1 means an odd count of numbers; with a single number there is no
            // fractional part to combine.
            if (choise == 1)
                Volt_DIV = first / 200;
            else
            {
                first *= 1000; twice *= 10;
                Volt_DIV = (first + twice) / 200;
            }
            return Volt_DIV;
        }
        /// <summary>
        /// Returns true only for a string that is non-empty after trimming and made entirely of
        /// digits. char.IsDigit also accepts non-ASCII Unicode decimal digits. Trim would throw on
        /// null, but tokens from Split are never null.
        /// </summary>
        public static bool IsAllDigits(string sRaw)                                 // Проверка является ли символ числом
        {
            string s = sRaw.Trim();
            if (s.Length == 0) return false;
            else
            {
                for (int i = 0; i < s.Length; i++)
                {
                    if (!char.IsDigit(s[i])) return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Sends two 16-byte packets. The first has only the terminating 13 in byte 15. The second
        /// has byte 2 set to 1 and carries a value, a register number and the DS_ADRESS bus
        /// address. DIV_OFF ends true only when DIV is negative.
        /// </summary>
        public void Change_divider(int DIV, int DIV_chanel)
        {
            int len = 16;
            byte[] dataBuf = new byte[512];   // буфер данных
            byte[] dataBuf1 = new byte[16];   // буфер данных
            byte zero_divider = 2;
            byte divider = 1;

            DIV_OFF = false;
            dataBuf1[0] = 0x00;     // очищаем буфер посылаемых данных
            dataBuf1[1] = 0x00;
            dataBuf1[2] = 0x00;
            dataBuf1[15] = 13;
            // This leading packet is written before the register packet below; both end with 13 in
            // their last byte.
            DriverInterface.Status = DriverInterface.Write(ref dataBuf1, len);         // отсылаем данные в USB-контроллер
            
            //  Работа с внутренней шиной
            ADRESS = Properties.Settings.Default.DS_ADRESS;
            // A negative value writes 24 and 64 to register 2, the same register Change_Prescaler
            // uses, instead of setting a divider.
            if (DIV < 0)
            {

                DIV_OFF = true;
                REGISTER = zero_divider;
                SMB_LSB = 24;
                SMB_MSB = 64;
            }
            else
            {
                REGISTER = divider;
                // The 10-bit value is split: its upper eight bits go to byte 4 and its lower two
                // bits to the top of byte 5. For DIV = 78 (divisor 80), 78 >> 2 = 19 and (byte)(78
                // << 6) = 128, and 19 × 4 + 128 / 64 = 78. Bits above the tenth are dropped by the
                // byte cast.
                SMB_LSB = (byte)(DIV>>2); SMB_MSB = (byte)(DIV<<6) ;  // установка делителя

            }
            dataBuf1[0] = 0x00;     // очищаем буфер посылаемых данных
            dataBuf1[1] = 0x00;
            dataBuf1[2] = 0x01;
            dataBuf1[4] = SMB_LSB;   // младший 8-битный байт делителя
            dataBuf1[5] = SMB_MSB;   // старший 8-битный байт делителя
            dataBuf1[6] = REGISTER;
            dataBuf1[7] = ADRESS;
            dataBuf1[15] = 13;
            DriverInterface.Status = DriverInterface.Write(ref dataBuf1, len);         // отсылаем данные в USB-контроллер

        }
        /// <summary>
        /// Writes a single 16-byte packet with the packed attenuator code in bytes 4 and 6, 0 in
        /// byte 5 and the DIV_ADRESS setting as the address. Only the low byte of V_DIV is sent,
        /// and unlike Change_divider no leading packet goes first.
        /// </summary>
        public void Change_V_divider(int V_DIV, int V_DIV_chanel)
        {
            int len = 16;
            byte[] dataBuf1 = new byte[16];   // буфер данных
            byte div_adress = Properties.Settings.Default.DIV_ADRESS;

            dataBuf1[0] = 0x00;     // очищаем буфер посылаемых данных
            dataBuf1[1] = 0x00;
            dataBuf1[2] = 0x01;
            dataBuf1[4] = (byte)V_DIV;  // Младший байт делителя диапазона напряжения- сперва пробуем включить аттенюатор
            dataBuf1[5] = 0x00;
            dataBuf1[6] = (byte)V_DIV;

            dataBuf1[7] = div_adress;
            dataBuf1[15] = 13;
            DriverInterface.Status = DriverInterface.Write(ref dataBuf1, len);
        }
        /// <summary>
        /// Writes register 2 at DS_ADRESS, with byte 4 = 24 + Octave and byte 5 = 0 or 128. The
        /// codes map as 0 → (24, 0), 2 → (24, 128), 4 → (25, 0) and 8 → (25, 128). Any other value,
        /// 1 and 3 included, sends the same bytes as 0. It also sets the shared ADRESS and REGISTER
        /// fields, which Change_divider overwrites on its next call.
        /// </summary>
        public void Change_Prescaler(byte Prescaler)
        {
            int len = 16;
            byte[] dataBuf1 = new byte[16];   // буфер данных
            byte div = 0, Octave = 0, MSB = 0;

            ADRESS = Properties.Settings.Default.DS_ADRESS;
            REGISTER = 2;
            switch (Prescaler)
            {
                case 0:
                    Octave = 0;
                    MSB = 0;
                    break;
                case 2:
                    Octave = 0;
                    MSB = 128;
                    break;
                case 4:
                    Octave = 1;
                    MSB = 0;
                    break;
                case 8:
                    Octave = 1;
                    MSB = 128;
                    break;
                case 1:
                    break;
                case 3:
                    break;
            }
            SMB_LSB = (byte)(Octave + div + 24);
            SMB_MSB = MSB;
            dataBuf1[0] = 0x00;     // очищаем буфер посылаемых данных
            dataBuf1[1] = 0x00;
            dataBuf1[2] = 0x01;
            dataBuf1[4] = SMB_LSB;    // младший 8-битный байт делителя
            dataBuf1[5] = SMB_MSB;   // старший 8-битный байт делителя
            dataBuf1[6] = REGISTER;
            dataBuf1[7] = ADRESS;
            dataBuf1[15] = 13;
            DriverInterface.Status = DriverInterface.Write(ref dataBuf1, len);         // отсылаем данные в USB-контроллер
        }

        private void FFT_checkBox_CheckedChanged(object sender, EventArgs e)
        {
           // Turning FFT on sets the horizontal scale from the screen width and the buffer length:
           // the full buffer with interleaving on, half of it otherwise. Turning it off resets the
           // scale to 1, blanks the mode text and disables the scroll bar with a maximum of 0.
           if(FFT_checkBox.Checked)
            {
                FFT_ON = true;
                if (Interlive_ON)
                    Measurements.FFT_Scaling = Measurements.ScreenW / Measurements.BufLength;
                else
                    Measurements.FFT_Scaling = Measurements.ScreenW / (Measurements.BufLength / 2);
                Measurements.Mode = "FFT";

            }
           else
           {
               FFT_ON = false;
               hScrollBar1.Enabled = false;
               hScrollBar1.Maximum = 0;
               Measurements.FFT_Scaling = 1;
               Measurements.Mode=" ";
           }
           InfoPictureBox.Refresh();
        }
        /// <summary>
        /// Toggles the clicked channel with XOR, so pressed_A and pressed_B stay 0 or 1, then
        /// updates the button colour and menu check. It then acts on how many channels are on: none
        /// stops capture and redraws, one starts the timer, and two enable the interleave checkbox
        /// and leave the timer unchanged. Because that checkbox is disabled first, it stays enabled
        /// only while both channels are on.
        /// </summary>
        private void btnChanel_Click(object sender, EventArgs e)
        {
            Interlive_checkBox.Enabled = false;
            if (((Button)sender).Name == "ChanelAbutton")
            {
                pressed_A ^= 1;
                switch(pressed_A)
                {
                    case 0: ChanelAbutton.ForeColor = System.Drawing.Color.Gray; startToolStripMenuItem.Checked = false; ; break;
                    case 1: ChanelAbutton.ForeColor = myPen_A.Color; startToolStripMenuItem.Checked = true; ; break;
                };
            }
            else
            {
                pressed_B ^= 1;
                 switch (pressed_B)
                 {
                    case 0: ChanelBbutton.ForeColor = System.Drawing.Color.Gray; startToolStripMenuItem1.Checked = false;  break;
                    case 1: ChanelBbutton.ForeColor = myPen_B.Color; startToolStripMenuItem1.Checked = true; break;
                 };
            }
            switch (pressed_A + pressed_B)
            {
                case 0: Read_USB_Timer.Enabled = false; Draw(); break;
                case 2: Interlive_checkBox.Enabled = true; break;   // Разрешить Interlive режим.
                case 1: Read_USB_Timer.Enabled = true; break;     // Остальные случаи - запуск

            }
        }
        /// <summary>
        /// Toggles channel A from the toolbar and restarts capture, even when this leaves no
        /// channel selected. The interleave checkbox and the menu checks are not updated.
        /// </summary>
        private void toolStripChanelA_Click(object sender, EventArgs e)
        {
            pressed_A ^= 1;
            if (pressed_A == 1)
                ChanelAbutton.ForeColor = myPen_A.Color;
            else
                ChanelAbutton.ForeColor = System.Drawing.Color.Gray;
            Read_USB_Timer.Enabled = true;

        }
        /// <summary>
        /// Same as the channel A toolbar toggle, but for channel B.
        /// </summary>
        private void toolStripChanelB_Click(object sender, EventArgs e)
        {
            pressed_B ^= 1;
            if (pressed_B == 1) ChanelBbutton.ForeColor = myPen_B.Color; else ChanelBbutton.ForeColor = System.Drawing.Color.Gray;
            Read_USB_Timer.Enabled = true;
        }
        /// <summary>
        /// Switches both channels on and starts capture, without touching the interleave checkbox.
        /// </summary>
        private void toolStripBothChanel_Click(object sender, EventArgs e)
        {
            pressed_A = 1;      ChanelAbutton.ForeColor = myPen_A.Color;
            pressed_B = 1;      ChanelBbutton.ForeColor = myPen_B.Color;
            Read_USB_Timer.Enabled = true;
        }
        /// <summary>
        /// Switches both channels off and stops capture. Both buttons end up gray, whichever button
        /// each line names.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            pressed_A = 0;      ChanelBbutton.ForeColor = System.Drawing.Color.Gray;
            pressed_B = 0;      ChanelAbutton.ForeColor = System.Drawing.Color.Gray;
            Read_USB_Timer.Enabled = false;
        }
        /// <summary>
        /// Sync code 0x00 is used for the "+" slope and 0x01 otherwise, written only to the source
        /// channel. With Sourse_AB both channels get it, and with no source flag both get 0x04.
        /// Sourse_A is tested first, so when it is set the other flags are ignored.
        /// </summary>
        private void trigger_rise_CheckedChanged(object sender, EventArgs e)
        {
            if (trigger_slope_comboBox.Text == "+")
            {
                    if (Sourse_A)    Sync_A = 0x00;  // Сорс - канал А
                    else
                        if(Sourse_B)    Sync_B = 0x00; // Сорс - канал В
                        else
                            if (Sourse_AB)
                            {
                                Sync_A = 0x00; // Сорс. - оба канала
                                Sync_B = 0x00;
                            }
                            else
                            {
                                Sync_A = 0x04;
                                Sync_B = 0x04;
                            }
            }
            else
            {
                if (Sourse_A) Sync_A = 0x01;  // Сорс - канал А
                else
                    if (Sourse_B) Sync_B = 0x01; // Сорс - канал В
                    else
                        if (Sourse_AB)
                        {
                            Sync_A = 0x01;  // Сорс. - оба канала
                            Sync_B = 0x01;
                        }
                        else
                        {
                            Sync_A = 0x04; 
                            Sync_B = 0x04;
                        }
            }
        }
        /// <summary>
        /// Choosing a channel copies that channel's offset into Trigger_Level and sets exactly one
        /// source flag. "OFF" clears both flags and writes 0x04 to both sync codes. Any other text
        /// changes nothing before the refresh, and Sourse_AB is never set here.
        /// </summary>
        private void Trg_sourse_Changed(object sender, EventArgs e)
        {
            switch (Trigger_sourse_comboBox.Text)
            {
                case "CH A": Trigger_Level = Displase_A; Sourse_A = true; Sourse_B=false; break;
                case "CH B": Trigger_Level = Displase_B; Sourse_A = false; Sourse_B = true; break;
                case ("OFF"): Trigger_Level = 0; Sourse_A = false; Sourse_B = false; Sync_A = 0x04; Sync_B = 0x04; break;
            }
            Sourse_refresh();
        }
        /// <summary>
        /// Rewrites the source channel's sync code from RiseFall (false → 0x00, true → 0x01), the
        /// same codes trigger_rise_CheckedChanged takes from the slope box. With no source flag the
        /// codes are left alone, so "OFF" keeps 0x04. It then redraws the trace and the trigger
        /// info.
        /// </summary>
        private void Sourse_refresh()
        {
            if (!RiseFall)
            {
                if (Sourse_A) Sync_A = 0x00;
                else
                    if (Sourse_B) Sync_B = 0x00;
            }
            else
            {
                if (Sourse_A) Sync_A = 0x01;
                else
                    if (Sourse_B) Sync_B = 0x01;
            }

            Draw();
            TriggerInfoPictureBox.Refresh();
        }
        private void toolStripAboutButton_Click(object sender, EventArgs e)
        {
            About AboutForm = new About();
            AboutForm.ShowDialog();
        }
        /// <summary>
        /// The toolbar button leaves full-screen mode if it is active, and otherwise quits.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (FullScreenMode) 
            {ScreenMode(false); }
            else
                Exit();
        }
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            Exit();        
        }
        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            Exit();
        }
        /// <summary>
        /// Every quit path in this window ends here, including the form-closing handler.
        /// </summary>
        public void Exit()
        {
            Application.Exit();
        }
        /// <summary>
        /// Drains pending USB data. With timeouts set to 50, it reads 512-byte blocks until a read
        /// returns fewer than 512 bytes, then restores timeouts of 100. The loop keeps going for as
        /// long as each read fills the whole block, and only the status of the last read is kept.
        /// </summary>
        public void Clear_Bufer()
        {
            int ReadLength = 0;
            byte[] InBuffer = new byte[512];
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(50, 50);
            do
            {
                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref InBuffer[0], 512, ref ReadLength, 0);
            }
            while (ReadLength == 512);
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(100, 100);
        }
        private void Export_to_Gif_toolStripMenu_Click_1(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "gif files (*.gif)|*.gif|All files (*.*)|*.*";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // получаем выбранный файл
                string filename = saveFileDialog1.FileName;
                FileStream myFile = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite);
                myFile.Close();
            }
            else
            {
            }
        }
        /// <summary>
        /// If either channel is on, printing first switches both off and stops capture. It then
        /// shows the print dialog and prints printDocument1 on OK.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color Color_A_Tmp, Color_B_Tmp;
            Color_A_Tmp = new Color() ;          // А, Б каналы
            Color_B_Tmp = new Color();          // А, Б каналы

            if(pressed_A==1 || pressed_B == 1 )
            {
                pressed_A = 0;      ChanelBbutton.ForeColor = System.Drawing.Color.Gray;
                pressed_B = 0;      ChanelAbutton.ForeColor = System.Drawing.Color.Gray;
                Read_USB_Timer.Enabled = false;
            }

            Color_A_Tmp = myPen_A.Color;
            Color_B_Tmp = myPen_B.Color;
            myPen_A.Color = Color_A_Tmp;     myPen_B.Color = Color_B_Tmp;        // А, Б - каналы
            PrintDialog myDialog = new PrintDialog();
            myDialog.Document = this.printDocument1;

            if (myDialog.ShowDialog() == DialogResult.OK)
                this.printDocument1.Print();

        }
        /// <summary>
        /// Works out a print area at the top-left margin, as wide as the margin bounds and one
        /// third of that width high.
        /// </summary>
        private void printDocument1_PrintPage_1(object sender, PrintPageEventArgs e)
        {
            float margeLeft = e.MarginBounds.Left;
            float margeRight = e.MarginBounds.Right;
            float margeTop = e.MarginBounds.Top;
            float margeBottom = e.MarginBounds.Bottom;
            float pageWidth = e.MarginBounds.Width;
            float pageHeight = e.MarginBounds.Height;
            Graphics g = e.Graphics;
            
            float ScreenHeight, ScreenWidth;
            float ratio = 3;
            float Height = pageWidth / ratio;
            ScreenWidth = pageWidth;
            ScreenHeight = Height;
            Rectangle r1 = new Rectangle((int)margeLeft, (int)margeTop, (int)ScreenWidth, (int)ScreenHeight);
                        
        }
        /// <summary>
        /// Start-up order: driver selection comes first, then a message box for demo mode (status
        /// 4) or for a failed open, and start-up continues either way. Glut_Init runs before
        /// preference() and Load_PWM, and the initial form size is kept in Form_W and Form_H.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            DriverInterface.Select_Driver();
            if (DriverInterface.Select_Status_Driver == 4) MessageBox.Show("Драйвера устройства или устройство не обнаружены, программа запустится в демо режиме.");
            else
                if (DriverInterface.Status != SLUSBXpressDLL.SI_SUCCESS)
                    MessageBox.Show("Error opening device: Application is aborting.");
            Glut_Init();                // Интерфейс
            preference();               // Настройки
            Load_PWM(PWM_DUTY_A, PWM_DUTY_B);
            Colors();
            Form_W = this.Width;
            Form_H = this.Height;

        }
        /// <summary>
        /// Copies the current colours, font, time base, line widths, sync codes, scaling, voltage
        /// ranges and PWM duties into the user settings, then saves them.
        /// </summary>
        private void savePreferenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.MyColor_CH_A = myPen_A.Color;
            Properties.Settings.Default.MyColor_CH_B = myPen_B.Color;
            Properties.Settings.Default.MyColor_Grid = grid.Color;
            Properties.Settings.Default.MyColor_Background = Back_Color.Color;
            Properties.Settings.Default.My_Display_Info_Font = MyFont;
            Properties.Settings.Default.My_Time_Div_A = comboBox1.Text;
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
            Properties.Settings.Default.PWM_A = PWM_DUTY_A;
            Properties.Settings.Default.PWM_B = PWM_DUTY_B;
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// On Yes, copies each factory value into its My_* counterpart, calls preference() and
        /// saves. The voltage ranges and PWM duties are not reset. No does nothing.
        /// </summary>
        private void DefaultSettings_Click(object sender, EventArgs e)
        {
            switch (MessageBox.Show("Reset Settings to Default?", "Settings",		
                                    MessageBoxButtons.YesNo,			
                                    MessageBoxIcon.Warning,			
                                    MessageBoxDefaultButton.Button1))				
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
                    Properties.Settings.Default.Save();
                    break; 
                case DialogResult.No:
                    break;
            }
        }

    }
}
