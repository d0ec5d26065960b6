using System;

namespace ElteMex
{
    partial class MainWindow
    {
        #region OpenGL Adjustment comboBox
        void ControlPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush myBrush_Gold = new System.Drawing.SolidBrush(System.Drawing.Color.Gold);
            System.Drawing.SolidBrush myBrush_Gray = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
            System.Drawing.SolidBrush myBrushRed = new System.Drawing.SolidBrush(System.Drawing.Color.OrangeRed);
            System.Drawing.Pen myPen_Black = new System.Drawing.Pen(System.Drawing.Color.Black, 2);
            System.Drawing.Pen myPen_Black_thin = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            System.Drawing.Font f1 = new System.Drawing.Font("Times New Roman", 13);
            float x1, y1, x2, y2;
            // This start value is never read; each loop sets its own start index.
            int cntr = 0x1A;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // While the button is up, the value is painted in SystemColors.Control at y 68, under
            // the knob drawn afterwards. It shows in red at y 80 only during a drag.
            if (!Control_MouseDown)
            {
                myBrushRed.Color = System.Drawing.SystemColors.Control;
                e.Graphics.DrawString(Control_PictureBox_Value, f1, myBrushRed, new System.Drawing.PointF(5F, 68F));
            }
            e.Graphics.DrawPie(myPen_Black_thin, 5, 5, 80, 80, 135, 270);
            cntr = 0x4;
            // Three loops place tick marks every π/17 between radius 40 and 45 around (45,45) and
            // store the inner ends in indices 0 to 25. Five ticks from π to 5π/4 go into 4..0,
            // seventeen across the upper half into 21..5, and five from 0 to -π/4 into 21..25.
            // Index 21 is written twice with the same point at angle 0.
            for (double angle = System.Math.PI; angle < (System.Math.PI + System.Math.PI / 4); angle += System.Math.PI / 17)
            {
                x1 = (45 + (40 * (float)System.Math.Cos(angle)));
                // y comes from the circle equation rather than from sin, so the sign picks the
                // half: + is below the centre on screen, - is above it.
                y1 = (float)(45 + System.Math.Sqrt(1600 - System.Math.Pow((x1 - 45), 2)));
                x2 = (45 + (45 * (float)System.Math.Cos(angle)));
                y2 = (float)(45 + System.Math.Sqrt(2025 - System.Math.Pow((x2 - 45), 2)));
                e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Gray, 1), x1, y1, x2, y2);
                ControlPicture_points_X[cntr] = x1;
                ControlPicture_points_Y[cntr] = y1;
                cntr--;
            }
            cntr = 0x15;
            for (double angle = 0; angle < System.Math.PI; angle += System.Math.PI / 17)
            {
                x1 = (45 + (40 * (float)System.Math.Cos(angle)));
                y1 = (float)(45 - (System.Math.Sqrt(1600 - System.Math.Pow((x1 - 45), 2))));
                x2 = (45 + (45 * (float)System.Math.Cos(angle)));
                y2 = (float)(45 - (System.Math.Sqrt(2025 - System.Math.Pow((x2 - 45), 2))));
                e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Gray, 1), x1, y1, x2, y2);
                ControlPicture_points_X[cntr] = x1;
                ControlPicture_points_Y[cntr] = y1;
                cntr--;
            }
            cntr = 0x15;
            for (double angle = 0; angle >= -(0.25f * System.Math.PI); angle -= System.Math.PI / 17)
            {
                x1 = 45 + 40 * (float)System.Math.Cos(angle);
                y1 = (float)(45 + (System.Math.Sqrt(1600 - System.Math.Pow((x1 - 45), 2))));
                x2 = 45 + 45 * (float)System.Math.Cos(angle);
                y2 = (float)(45 + (System.Math.Sqrt(2025 - System.Math.Pow((x2 - 45), 2))));
                e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Gray, 1), x1, y1, x2, y2);
                ControlPicture_points_X[cntr] = x1;
                ControlPicture_points_Y[cntr] = y1;
                cntr++;
            }
            e.Graphics.FillEllipse(myBrush_Gray, 10, 10, 70, 70);
            e.Graphics.DrawEllipse(myPen_Black_thin, 10, 10, 70, 70);
            e.Graphics.FillEllipse(myBrush_Gold, 20, 20, 50, 50);
            e.Graphics.DrawEllipse(new System.Drawing.Pen(System.Drawing.Color.Black, 2), 20, 20, 50, 50);
            // The indicator runs from the current cursor point to the centre and is drawn after
            // the knob so it stays on top.
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.LightSteelBlue, 3), curent_ControlPicture_Cursor_X, curent_ControlPicture_Cursor_Y, 45, 45);

            if (Control_MouseDown)
            {
                e.Graphics.DrawString(Control_PictureBox_Value, f1, myBrushRed, new System.Drawing.PointF(5F, 80F));
            }
        }
        void ControlPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Control_MouseDown = true;
            Control_Mouse_change = true;
        }
        void ControlPictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (Control_MouseDown)
            {
                if (e.Y >= 60)
                {
                    // 60.55 truncates to 60 in the (int) cast in MouseUp, so the bottom position
                    // maps to the "4 ms/div" or "500 ns/div" case. With Y = 60.55 the cursor X is
                    // 45 ∓ 15.56.
                    curent_ControlPicture_Cursor_Y = 60.55f;
                    if (e.X < 45)
                    {
                        Control_PictureBox_Value = "4 ms/div";
                        Y_PictureBox_Comtrol = e.Y;
                        X_PictureBox_Comtrol = e.X;
                        curent_ControlPicture_Cursor_X = (float)(45 - System.Math.Sqrt(484 - System.Math.Pow((curent_ControlPicture_Cursor_Y - 45), 2)));
                    }
                    else
                    {
                        Control_PictureBox_Value = "500 ns/div";
                        Y_PictureBox_Comtrol = e.Y;
                        X_PictureBox_Comtrol = e.X;
                        curent_ControlPicture_Cursor_X = (float)(45 + System.Math.Sqrt(484 - System.Math.Pow((curent_ControlPicture_Cursor_Y - 45), 2)));
                    }
                }
                else
                {
                    // Near the top edge, outside the middle band, the cursor parks at the top of
                    // the circle, (45, 23). The label and the recorded pointer position are left
                    // unchanged.
                    if (e.Y < 10 && (e.X < 35 || e.X > 55)) { curent_ControlPicture_Cursor_X = 45; curent_ControlPicture_Cursor_Y = (float)(45 - System.Math.Sqrt(484 - System.Math.Pow((curent_ControlPicture_Cursor_X - 45), 2))); }
                    else
                    {
                        int i;
                        if (e.Y >= 29)
                        {
                            // The cursor Y snaps to a table entry within ±1 pixel and otherwise
                            // keeps its last value. The label below changes only when e.Y is
                            // exactly one of the eleven tick rows.
                            for (i = 0; i < 11; i++)
                                if (e.Y <= (ControlPicture_Cursor_Y[i] + 1) && e.Y >= (ControlPicture_Cursor_Y[i] - 1)) curent_ControlPicture_Cursor_Y = ControlPicture_Cursor_Y[i];
                            if (e.X < 45)
                            {
                                curent_ControlPicture_Cursor_X = (float)(45 - System.Math.Sqrt(484 - System.Math.Pow((curent_ControlPicture_Cursor_Y - 45), 2)));
                                Y_PictureBox_Comtrol = e.Y;
                                X_PictureBox_Comtrol = e.X;
                                // MouseUp keys the combo text on (int) of the snapped cursor
                                // coordinate, using the same eleven values. The entries of
                                // ControlPicture_Cursor_Y and ControlPicture_Cursor_X have to
                                // truncate to them for a release to pick a setting.
                                switch (e.Y)
                                {
                                    case 29: Control_PictureBox_Value = "150.0 us/div"; break;
                                    case 32: Control_PictureBox_Value = "160.0 us/div"; break;
                                    case 35: Control_PictureBox_Value = "170.0 us/div"; break;
                                    case 38: Control_PictureBox_Value = "180.0 us/div"; break;
                                    case 41: Control_PictureBox_Value = "200.0 us/div"; break;
                                    case 45: Control_PictureBox_Value = "300.0 us/div"; break;
                                    case 48: Control_PictureBox_Value = "400.0 us/div"; break;
                                    case 51: Control_PictureBox_Value = "500.0 us/div"; break;
                                    case 54: Control_PictureBox_Value = "1 ms/div"; break;
                                    case 57: Control_PictureBox_Value = "2 ms/div"; break;
                                    case 60: Control_PictureBox_Value = "4 ms/div"; break;
                                }
                            }
                            else
                            {
                                curent_ControlPicture_Cursor_X = (float)(45 + System.Math.Sqrt(484 - System.Math.Pow((curent_ControlPicture_Cursor_Y - 45), 2)));
                                Y_PictureBox_Comtrol = e.Y;
                                X_PictureBox_Comtrol = e.X;
                                switch (e.Y)
                                {
                                    case 29: Control_PictureBox_Value = "40.0 us/div"; break;
                                    case 32: Control_PictureBox_Value = "20.0 us/div"; break;
                                    case 35: Control_PictureBox_Value = "15.0 us/div"; break;
                                    case 38: Control_PictureBox_Value = "12.5 us/div"; break;
                                    case 41: Control_PictureBox_Value = "10.0 us/div"; break;
                                    case 45: Control_PictureBox_Value = "5.0 us/div"; break;
                                    case 48: Control_PictureBox_Value = "4.0 us/div"; break;
                                    case 51: Control_PictureBox_Value = "3.0 us/div"; break;
                                    case 54: Control_PictureBox_Value = "2.0 us/div"; break;
                                    case 57: Control_PictureBox_Value = "1.0 us/div"; break;
                                    case 60: Control_PictureBox_Value = "500 ns/div"; break;
                                }
                            }

                        }
                        else if (e.Y < 29)
                        {
                            for (i = 0; i < 11; i++)
                                if (e.X <= (ControlPicture_Cursor_X[i] + 1) && e.X >= (ControlPicture_Cursor_X[i] - 1)) curent_ControlPicture_Cursor_X = ControlPicture_Cursor_X[i];
                            curent_ControlPicture_Cursor_Y = (float)(45 - System.Math.Sqrt(484 - System.Math.Pow((curent_ControlPicture_Cursor_X - 45), 2)));
                            Y_PictureBox_Comtrol = e.Y;
                            X_PictureBox_Comtrol = e.X;
                            switch (e.X)
                            {
                                case 29: Control_PictureBox_Value = "140.0 us/div"; break;
                                case 32: Control_PictureBox_Value = "130.0 us/div"; break;
                                case 35: Control_PictureBox_Value = "120.0 us/div"; break;
                                case 38: Control_PictureBox_Value = "100.0 us/div"; break;
                                case 41: Control_PictureBox_Value = "90.0 us/div"; break;
                                case 45: Control_PictureBox_Value = "80.0 us/div"; break;
                                case 48: Control_PictureBox_Value = "70.0 us/div"; break;
                                case 51: Control_PictureBox_Value = "65.0 us/div"; break;
                                case 54: Control_PictureBox_Value = "60.0 us/div"; break;
                                case 57: Control_PictureBox_Value = "55.0 us/div"; break;
                                case 60: Control_PictureBox_Value = "50.0 us/div"; break;
                            }
                        }
                    }
                }
                ControlPictureBox.Refresh();
            }

        }
        void ControlPictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Control_MouseDown = false;
            if (comboBox1.Text == OLD_comboBox1_Text) Control_Mouse_change = false;
            // The pointer position saved during the drag chooses the left, right or top table; the
            // snapped cursor coordinate chooses the entry.
            if (Y_PictureBox_Comtrol >= 29)
            {
                if (X_PictureBox_Comtrol >= 45)
                {
                    switch ((int)curent_ControlPicture_Cursor_Y)
                    {
                        case 29: comboBox1.Text = "40.0 us/div"; break;
                        case 32: comboBox1.Text = "20.0 us/div"; break;
                        case 35: comboBox1.Text = "15.0 us/div"; break;
                        case 38: comboBox1.Text = "12.5 us/div"; break;
                        case 41: comboBox1.Text = "10.0 us/div"; break;
                        case 45: comboBox1.Text = "5.0 us/div"; break;
                        case 48: comboBox1.Text = "4.0 us/div"; break;
                        case 51: comboBox1.Text = "3.0 us/div"; break;
                        case 54: comboBox1.Text = "2.0 us/div"; break;
                        case 57: comboBox1.Text = "1.0 us/div"; break;
                        case 60: comboBox1.Text = "500 ns/div"; break;
                    }
                }
                else
                {
                    switch ((int)curent_ControlPicture_Cursor_Y)
                    {
                        case 29: comboBox1.Text = "150.0 us/div"; break;
                        case 32: comboBox1.Text = "160.0 us/div"; break;
                        case 35: comboBox1.Text = "170.0 us/div"; break;
                        case 38: comboBox1.Text = "180.0 us/div"; break;
                        case 41: comboBox1.Text = "200.0 us/div"; break;
                        case 45: comboBox1.Text = "300.0 us/div"; break;
                        case 48: comboBox1.Text = "400.0 us/div"; break;
                        case 51: comboBox1.Text = "500.0 us/div"; break;
                        case 54: comboBox1.Text = "1 ms/div"; break;
                        case 57: comboBox1.Text = "2 ms/div"; break;
                        case 60: comboBox1.Text = "4 ms/div"; break;
                    }
                }
            }
            else if (Y_PictureBox_Comtrol < 29)
            {
                switch ((int)curent_ControlPicture_Cursor_X)
                {
                    case 29: comboBox1.Text = "140.0 us/div"; break;
                    case 32: comboBox1.Text = "130.0 us/div"; break;
                    case 35: comboBox1.Text = "120.0 us/div"; break;
                    case 38: comboBox1.Text = "100.0 us/div"; break;
                    case 41: comboBox1.Text = "90.0 us/div"; break;
                    case 45: comboBox1.Text = "80.0 us/div"; break;
                    case 48: comboBox1.Text = "70.0 us/div"; break;
                    case 51: comboBox1.Text = "65.0 us/div"; break;
                    case 54: comboBox1.Text = "60.0 us/div"; break;
                    case 57: comboBox1.Text = "55.0 us/div"; break;
                    case 60: comboBox1.Text = "50.0 us/div"; break;
                }
            }
            // Recorded for the comparison above on the next release.
            OLD_comboBox1_Text = comboBox1.Text;
            ControlPictureBox.Refresh();
        }
        private void Combobox1_Change(object sender, EventArgs e)
        {
            char[] delimiters = new char[] { ',', ' ', '.' };
            string[] parsedText = comboBox1.Text.Split(delimiters);
            byte select = 0; int msval = 0; int usval = 0; int mixerV = 0;
            // The timer state is captured at entry and written back at the end, also when "250
            // ns/div" skips the device.
            bool timerEnabled = Read_USB_Timer.Enabled;

            foreach (string s in parsedText)
            {
                if (s.Length > 0)
                {
                    if (IsAllDigits(s))
                    {
                        short n = short.Parse(s);
                        // The first number in the text is scaled by 1000 and the second by 100;
                        // mixerV tells whether a second one was seen. "12.5 us/div" gives 12000 +
                        // 500, divisor 25. "500 ns/div" has one number, so 500000 is cut back to
                        // 500 below, divisor 1.
                        if (mixerV == 0) { mixerV = 1; msval = n * 1000; }
                        else { mixerV = 0; usval = n * 100; }
                    }
                }
            }
            // "250 ns/div" changes nothing on the device, the cursor or the info panel.
            if ((string)comboBox1.SelectedItem != "250 ns/div")
            {
                // The ms/div entries get fixed divisors of 2000, 4000 and 8000 and a prescaler of
                // msval / 500. That is 2, 4 or 8 for 1, 2 or 4 ms, the only non-zero values
                // Change_Prescaler maps.
                if ((string)comboBox1.SelectedItem == "1 ms/div") { Measurements.Sweep_divisor = 2000; Change_Prescaler((byte)(msval / 500)); DIV_M_PRESCALER_ON = true; }
                else if ((string)comboBox1.SelectedItem == "2 ms/div") { Measurements.Sweep_divisor = 4000; Change_Prescaler((byte)(msval / 500)); DIV_M_PRESCALER_ON = true; }
                else if ((string)comboBox1.SelectedItem == "4 ms/div") { Measurements.Sweep_divisor = 8000; Change_Prescaler((byte)(msval / 500)); DIV_M_PRESCALER_ON = true; }
                else
                {
                    if (mixerV == 1) { msval = msval / 1000; }
                    // "40.0 us/div" gives (40000 + 0) / 500 = 80 and "150.0 us/div" gives 300.
                    // These divisors are the keys of the cursor table below.
                    Measurements.Sweep_divisor = (msval + usval) / 500;
                    // This check runs before Change_divider clears DIV_OFF, so it still sees the
                    // state left by the previous selection. Register 2 is reset to prescaler 0
                    // only when leaving a ms/div setting or the divider-off state, and only if the
                    // new divisor is above 1.
                    if (DIV_M_PRESCALER_ON || DIV_OFF) { if (Measurements.Sweep_divisor > 1) Change_Prescaler(0x00); }
                    DIV_M_PRESCALER_ON = false;
                }
                FFT_DIV = Measurements.Sweep_divisor;
                // The device gets the divisor minus 2, so divisor 1 becomes -1 and takes the
                // divider-off path.
                Change_divider(Measurements.Sweep_divisor - 0x2, select);
                // This flag is set when the change came from dragging the dial, whose cursor is
                // already in place. It is consumed here so a later change from the list
                // repositions the cursor.
                if (Control_Mouse_change) Control_Mouse_change = false;
                else
                {
                    switch (Measurements.Sweep_divisor)
                    {
                        case 8000: curent_ControlPicture_Cursor_Y = 60f; break;
                        case 4000: curent_ControlPicture_Cursor_Y = 57f; break;
                        case 2000: curent_ControlPicture_Cursor_Y = 54f; break;
                        case 1000: curent_ControlPicture_Cursor_Y = 51f; break;
                        case 800: curent_ControlPicture_Cursor_Y = 48f; break;
                        case 600: curent_ControlPicture_Cursor_Y = 45f; break;
                        case 400: curent_ControlPicture_Cursor_Y = 41f; break;
                        case 360: curent_ControlPicture_Cursor_Y = 38f; break;
                        case 340: curent_ControlPicture_Cursor_Y = 35f; break;
                        case 320: curent_ControlPicture_Cursor_Y = 32f; break;
                        case 300: curent_ControlPicture_Cursor_Y = 29f; break;
                        case 280: curent_ControlPicture_Cursor_X = 29f; break;
                        case 260: curent_ControlPicture_Cursor_X = 32f; break;
                        case 240: curent_ControlPicture_Cursor_X = 35f; break;
                        case 200: curent_ControlPicture_Cursor_X = 38f; break;
                        case 180: curent_ControlPicture_Cursor_X = 41f; break;
                        case 160: curent_ControlPicture_Cursor_X = 45f; break;
                        case 140: curent_ControlPicture_Cursor_X = 48f; break;
                        case 130: curent_ControlPicture_Cursor_X = 51f; break;
                        case 120: curent_ControlPicture_Cursor_X = 54f; break;
                        case 110: curent_ControlPicture_Cursor_X = 57f; break;
                        case 100: curent_ControlPicture_Cursor_X = 60f; break;
                        case 80: curent_ControlPicture_Cursor_Y = 29f; break;
                        case 40: curent_ControlPicture_Cursor_Y = 32f; break;
                        case 30: curent_ControlPicture_Cursor_Y = 35f; break;
                        case 25: curent_ControlPicture_Cursor_Y = 38f; break;
                        case 20: curent_ControlPicture_Cursor_Y = 41f; break;
                        case 10: curent_ControlPicture_Cursor_Y = 45f; break;
                        case 8: curent_ControlPicture_Cursor_Y = 48f; break;
                        case 6: curent_ControlPicture_Cursor_Y = 51f; break;
                        case 4: curent_ControlPicture_Cursor_Y = 54f; break;
                        case 2: curent_ControlPicture_Cursor_Y = 57f; break;
                        case 1: curent_ControlPicture_Cursor_Y = 60f; break;
                    }
                    // The divisor picks the arc. Above 280 is the left side, where X follows from
                    // Y; 100 to 280 is the top, where Y follows from X; 80 and below is the right
                    // side. All points lie on a circle of radius 22 (484 = 22²) around (45,45).
                    // For Y = 60, X = 45 - √259 ≈ 28.9.
                    if (Measurements.Sweep_divisor > 280) curent_ControlPicture_Cursor_X = (float)(45 - System.Math.Sqrt(484 - System.Math.Pow((curent_ControlPicture_Cursor_Y - 45), 2)));
                    else if (Measurements.Sweep_divisor > 80) curent_ControlPicture_Cursor_Y = (float)(45 - System.Math.Sqrt(484 - System.Math.Pow((curent_ControlPicture_Cursor_X - 45), 2)));
                    else if (Measurements.Sweep_divisor <= 80) curent_ControlPicture_Cursor_X = (float)(45 + System.Math.Sqrt(484 - System.Math.Pow((curent_ControlPicture_Cursor_Y - 45), 2)));
                    ControlPictureBox.Refresh();
                }


                Info_Refresh();
            }
            Read_USB_Timer.Enabled = timerEnabled;
        }
        private void V_DIV_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            int select = 0x0;
            bool timerEnabled = Read_USB_Timer.Enabled;
            // The read timer is paused during the writes and then put back to its earlier state,
            // not forced on.
            Read_USB_Timer.Enabled = false;
            Measurements.Volt_A_DIV = V_DIV_comboBox_Changed(V_DIV_A_comboBox.Text);
            Measurements.Volt_B_DIV = V_DIV_comboBox_Changed(V_DIV_B_comboBox.Text);
            // Only an opened DS1085 gets the new settings. Otherwise just the stored values and
            // the info panel change.
            if (DriverInterface.Select_Status_Driver == (int)DriverInterface.hUBS_Find.DS1085_OPENED)
            {
                int divCHA = 0x7;
                int divCHB = 0x7;
                int A_divisor = 0x77;
                // A zero from either box means no number was parsed, and then nothing is written
                // to the device.
                if (Measurements.Volt_A_DIV != 0 && Measurements.Volt_B_DIV != 0)
                {
                    if (Properties.Settings.Default.VersionAnalog == "V1(OLD)")
                    {
                        // Volt_DIV × 10 is truncated to int, so 2.5 becomes 25. Values not listed
                        // keep the code 0x7.
                        switch ((int)(Measurements.Volt_A_DIV * 10f))
                        {
                            case 1: divCHA = 0x8; break;
                            case 2: divCHA = 0x9; break;
                            case 5: divCHA = 0xA; break;
                            case 10: divCHA = 0xB; break;
                            case 20: divCHA = 0xD; break;
                            case 50: divCHA = 0xE; break;
                            case 100: divCHA = 0xF; break;
                            case 200: divCHA = 0x5; break;
                            case 500: divCHA = 0x6; break;
                            case 1000: divCHA = 0x7; break;
                        }
                        switch ((int)(Measurements.Volt_B_DIV * 10f))
                        {
                            case 1: divCHB = 0x8; break;
                            case 2: divCHB = 0x9; break;
                            case 5: divCHB = 0xA; break;
                            case 10: divCHB = 0xB; break;
                            case 20: divCHB = 0xD; break;
                            case 50: divCHB = 0xE; break;
                            case 100: divCHB = 0xF; break;
                            case 200: divCHB = 0x5; break;
                            case 500: divCHB = 0x6; break;
                            case 1000: divCHB = 0x7; break;
                        }
                        // V1 takes one byte with channel B in the high nibble. Code 0xB for A and
                        // 0x5 for B give 0x5B.
                        A_divisor = (divCHB << 4) + divCHA;
                        Change_V_divider(A_divisor, 0);
                    }
                    if (Properties.Settings.Default.VersionAnalog == "V2.2(LTC1380)")
                    {
                        switch ((int)(Measurements.Volt_A_DIV * 10f))
                        {
                            case 5: divCHA = 0x0; break;
                            case 10: divCHA = 0x1; break;
                            case 25: divCHA = 0x2; break;
                            case 50: divCHA = 0x3; break;
                            case 100: divCHA = 0x4; break;
                            case 250: divCHA = 0x5; break;
                            case 500: divCHA = 0x6; break;
                            case 1000: divCHA = 0x7; break;
                        }
                        switch ((int)(Measurements.Volt_B_DIV * 10f))
                        {
                            case 5: divCHB = 0x0; break;
                            case 10: divCHB = 0x1; break;
                            case 25: divCHB = 0x2; break;
                            case 50: divCHB = 0x3; break;
                            case 100: divCHB = 0x4; break;
                            case 250: divCHB = 0x5; break;
                            case 500: divCHB = 0x6; break;
                            case 1000: divCHB = 0x7; break;
                        }

                        // V2.2 sets each channel with its own write, 200 ms apart.
                        Change_V_divider(divCHA, 0);
                        System.Threading.Thread.Sleep(200);
                        Change_V_divider(divCHB, 1);
                    }
                }

            }
            Info_Refresh();
            Read_USB_Timer.Enabled = timerEnabled;
        }

        private float V_DIV_comboBox_Changed(string number_Div)
        {
            char[] delimiters = new char[] { ',', ' ', '.' };
            string[] parsedText = number_Div.Split(delimiters);
            float Volt_DIV = 0;
            float msval = 0; float usval = 0; float mixerV = 0;
            foreach (string s in parsedText)
            {
                if (s.Length > 0)
                {
                    if (IsAllDigits(s))
                    {
                        short n = short.Parse(s);
                        if (mixerV == 0) { mixerV = 1; msval = n; }
                        else { mixerV = 0; usval = n; }
                    }
                }
            }
            // A single number is divided by 400 directly, but two numbers are read as whole and
            // fractional parts, ×1000 and ×10. "200" gives 0.5 and "1.0" gives 2.5, while "1"
            // gives 0.0025.
            if (mixerV == 1) Volt_DIV = msval / 400f;
            else
            {
                msval *= 1000;
                usval *= 10;
                Volt_DIV = (msval + usval) / 400f;
            }
            return Volt_DIV;
        }
        public static bool IsAllDigits(string sRaw)
        {
            string s = sRaw.Trim();
            if (s.Length == 0)
                return false;

            for (int i = 0; i < s.Length; i++)
            {
                if (!char.IsDigit(s[i]))
                    return false;
            }

            return true;
        }

        public void Change_divider(int DIV, int DIV_chanel)
        {
            int bufsize = 0x10;
            byte[] buf = new byte[0x10];
            byte reg_divider = 2;
            byte reg_div_freq = 1;

            DIV_OFF = false;
            buf[0] = 0; buf[1] = 0; buf[2] = 0; buf[0xF] = 0xD;
            // A write with bytes 0 to 2 at zero goes out before the register write, and each write
            // is followed by a 100 ms pause.
            DriverInterface.Status = DriverInterface.Write(ref buf, bufsize);
            System.Threading.Thread.Sleep(100);

            ADRESS = 0x59;

            // A negative DIV means a divisor of 1, as selected by "500 ns/div". Instead of
            // register 1 it writes 0x18/0x40 to register 2, the same register Change_Prescaler
            // writes. It also sets DIV_OFF so the next divisor above 1 rewrites that register.
            if (DIV < 0) { DIV_OFF = true; REGISTER = reg_divider; SMB_LSB = 0x18; SMB_MSB = 0x40; }
            else
            {
                REGISTER = reg_div_freq;
                // Only the low ten bits of DIV reach the device. Bits 9..2 go to SMB_LSB, and bits
                // 1..0 land in the top two bits of SMB_MSB after the byte cast. For 998 (a divisor
                // of 1000 minus 2) that gives 0xF9 and 0x80.
                SMB_LSB = (byte)(DIV >> 2);
                SMB_MSB = (byte)(DIV << 6);
            }

            buf[0] = 0; buf[1] = 0; buf[2] = 1;
            buf[4] = SMB_LSB;
            buf[5] = SMB_MSB;
            buf[6] = REGISTER;
            buf[7] = ADRESS;
            buf[0xF] = 0xD;
            DriverInterface.Status = DriverInterface.Write(ref buf, bufsize);
            System.Threading.Thread.Sleep(100);
        }
        public void Change_V_divider(int V_DIV, int V_DIV_chanel)
        {
            int bufsize = 0x10;
            byte[] buf = new byte[0x10];

            // V1 sends the code twice, at bytes 4 and 6, to the address from settings, with byte 2
            // set to 1. Other versions leave bytes 2 to 7 at zero and put the channel in byte 12
            // and the code in byte 13.
            if (Properties.Settings.Default.VersionAnalog == "V1(OLD)")
            {
                byte ADRESS_d = Properties.Settings.Default.DIV_ADRESS;

                buf[0] = 0x0; buf[1] = 0; buf[2] = 1;
                buf[4] = (byte)V_DIV;
                buf[5] = 0;
                buf[6] = (byte)V_DIV;
                buf[7] = ADRESS_d;
                buf[0xF] = 0xD;
            }
            else
            {
                buf[0] = 0x0; buf[1] = 0; buf[2] = 0;
                buf[4] = 0;
                buf[5] = 0;
                buf[6] = 0;
                buf[7] = 0;
                buf[12] = (byte)V_DIV_chanel;
                buf[13] = (byte)V_DIV;
                buf[0xF] = 0xD;
            }
            DriverInterface.Status = DriverInterface.Write(ref buf, bufsize);
        }
        public void Change_Prescaler(byte Prescaler)
        {
            byte[] buf = new byte[0x10];
            byte REGISTER_prescaler = 2;
            byte pr0_pr2 = 0x0;
            byte comp = 0x0;

            // This is the same address Change_divider uses; register 2 also carries the
            // divider-off setting.
            ADRESS = 0x59;
            REGISTER = REGISTER_prescaler;

            // Values 1 and 3, and any others not listed, send the same bytes as 0. For 8, SMB_LSB
            // is 0x19 and SMB_MSB is 0x80.
            switch (Prescaler)
            {
                case 0x0: pr0_pr2 = 0x00; comp = 0x00; break;
                case 0x2: pr0_pr2 = 0x00; comp = 0x80; break;
                case 0x4: pr0_pr2 = 0x01; comp = 0x00; break;
                case 0x8: pr0_pr2 = 0x01; comp = 0x80; break;

                case 0x1:
                case 0x3:
                    break;
            }
            SMB_LSB = (byte)(pr0_pr2 + 0x18);
            SMB_MSB = comp;
            buf[0] = 0; buf[1] = 0; buf[2] = 1;
            buf[4] = SMB_LSB;
            buf[5] = SMB_MSB;
            buf[6] = REGISTER;
            buf[7] = ADRESS;
            buf[0xF] = 0xD;
            DriverInterface.Status = DriverInterface.Write(ref buf, 0x10);
            System.Threading.Thread.Sleep(100);
        }
        private void FFT_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (FFT_checkBox.Checked)
            {
                FFT_ON = true;
                // With interleave the scaling spans the whole buffer, otherwise half of it.
                if (Interlive_ON) Measurements.FFT_Scaling = Measurements.ScreenW / Measurements.BufLength;
                else Measurements.FFT_Scaling = Measurements.ScreenW / (Measurements.BufLength / 2);
                Measurements.Mode = "FFT";
            }
            else
            {
                FFT_ON = false;
                hScrollBar1.Enabled = false;
                // Maximum 0 removes the scroll range. Mode becomes a single space, not an empty
                // string.
                hScrollBar1.Maximum = 0;
                Measurements.FFT_Scaling = 1;
                Measurements.Mode = " ";
            }
            InfoPictureBox.Refresh();
        }
        #endregion
        #region Тригер
        private void btnChanel_Click(object sender, EventArgs e)
        {
            // Interleave needs both channels: it is turned off before the box is disabled, and a
            // second channel enables the box again.
            Interlive_checkBox.Checked = false;
            Interlive_checkBox.Enabled = false;
            if (((System.Windows.Forms.Button)sender).Name == "ChanelAbutton")
            {
                // XOR with 1 keeps pressed_A at 0 or 1, which the switches and the sum below rely
                // on.
                pressed_A ^= 1;
                switch (pressed_A)
                {
                    case 0: ChanelAbutton.ForeColor = System.Drawing.Color.Gray; break;
                    case 1: ChanelAbutton.ForeColor = myPen_A.Color; break;
                }
            }
            else
            {
                pressed_B ^= 1;
                switch (pressed_B)
                {
                    case 0: ChanelBbutton.ForeColor = System.Drawing.Color.Gray; break;
                    case 1: ChanelBbutton.ForeColor = myPen_B.Color; break;
                }
            }
            // With no channels, reading stops and the screen is redrawn. With both, the timer is
            // left as it is and only interleave is enabled. With one, reading restarts.
            switch (pressed_A + pressed_B)
            {
                case 0: Read_USB_Timer.Enabled = false; Draw(); break;
                case 2: Interlive_checkBox.Enabled = true; break;
                default: Read_USB_Timer.Enabled = true; break;
            }
        }
        private void toolStripChanelA_Click_1(object sender, EventArgs e)
        {
            pressed_A ^= 1;
            if (pressed_A == 1) ChanelAbutton.ForeColor = myPen_A.Color;
            else ChanelAbutton.ForeColor = System.Drawing.Color.Gray;
            // Интерлив - как у кнопок: выключается, а флажок доступен только при двух каналах
            Interlive_checkBox.Checked = false;
            Interlive_checkBox.Enabled = (pressed_A + pressed_B == 2);
            // The timer is started even when both channels are now off.
            Read_USB_Timer.Enabled = true;
        }

        private void toolStripChanelB_Click_1(object sender, EventArgs e)
        {
            pressed_B ^= 1;
            if (pressed_B == 1) ChanelBbutton.ForeColor = myPen_B.Color;
            else ChanelBbutton.ForeColor = System.Drawing.Color.Gray;
            // Интерлив - как у кнопок: выключается, а флажок доступен только при двух каналах
            Interlive_checkBox.Checked = false;
            Interlive_checkBox.Enabled = (pressed_A + pressed_B == 2);
            Read_USB_Timer.Enabled = true;
        }

        private void toolStripBothChanel_Click(object sender, EventArgs e)
        {
            pressed_A = 1;
            pressed_B = 1;
            ChanelBbutton.ForeColor = myPen_B.Color;
            ChanelAbutton.ForeColor = myPen_A.Color;
            // This enables the box but leaves its checked state as it is.
            Interlive_checkBox.Enabled = true;
            Read_USB_Timer.Enabled = true;
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            pressed_A = 0;
            pressed_B = 0;
            ChanelBbutton.ForeColor = System.Drawing.Color.Gray;
            ChanelAbutton.ForeColor = System.Drawing.Color.Gray;
            Interlive_checkBox.Checked = false;
            Interlive_checkBox.Enabled = false;
            Read_USB_Timer.Enabled = false;
        }
        private void trigger_rise_CheckedChanged(object sender, EventArgs e)
        {
            // The Sync code is 0 for "+", 1 for the other slope, and 4 when no source is chosen.
            // Only the source channel is updated; the other keeps its last code.
            if (trigger_slope_comboBox.Text == "+")
            {
                if (Sourse_A) Sync_A = 0;
                else if (Sourse_B) Sync_B = 0;
                else if (Sourse_AB) { Sync_A = 0; Sync_B = 0; }
                else { Sync_A = 4; Sync_B = 4; }
            }
            else
            {
                if (Sourse_A) Sync_A = 1;
                else if (Sourse_B) Sync_B = 1;
                else if (Sourse_AB) { Sync_A = 1; Sync_B = 1; }
                else { Sync_A = 4; Sync_B = 4; }
            }
        }
        private void Trg_sourse_Changed(object sender, EventArgs e)
        {
            // Any other text leaves the flags as they were but still redraws.
            switch (Trigger_sourse_comboBox.Text)
            {
                // The trigger level starts from the chosen channel's displacement.
                case "CH A": Trigger_Level = Displase_A; Sourse_A = true; Sourse_B = false; break;
                case "CH B": Trigger_Level = Displase_B; Sourse_A = false; Sourse_B = true; break;
                // OFF writes 4 to both Sync codes, and Sourse_refresh then changes neither, since
                // no source flag is set.
                case "OFF": Trigger_Level = 0; Sourse_A = false; Sourse_B = false; Sync_A = 4; Sync_B = 4; break;
            }
            Sourse_refresh();
        }

        private void Sourse_refresh()
        {
            if (trigger_slope_comboBox.Text == "+")
            {
                if (Sourse_A) Sync_A = 0;
                else if (Sourse_B) Sync_B = 0;
            }
            else
            {
                if (Sourse_A) Sync_A = 1;
                else if (Sourse_B) Sync_B = 1;
            }
            Draw();
            TriggerInfoPictureBox.Refresh();
        }
        #endregion

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About AboutWindow = new About();
            AboutWindow.ShowDialog();
        }
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // In full screen the button leaves that mode; otherwise it runs the same Exit as
            // closing the form.
            if (FS)
            {
                ScreenMode(false);
            }
            else Exit();
        }
        private void MainWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Exit();
        }
    }
}
