/*
 * Drives acquisition, display and measurement for a two-channel capture device on a Windows form.
 * A timer tick sends 16-byte commands through DriverInterface and reads one or both channels. It
 * turns the raw samples into signed traces, then either interleaves them, inverts and
 * trigger-aligns them, or runs an FFT, and draws only when no trigger search failed. The trigger
 * searches shift the buffers in place and record their offsets in temp_Null_A and temp_Null_B,
 * which the tick uses to align the other channel. The form's handlers copy control state into
 * shared fields that the next tick, Draw or autoMeas_draw reads. These cover scales, inversion,
 * interleave, measurement flags, source and math operation. autoMeas_draw measures the samples
 * under a band and prints the results with OpenGL.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using Tao.OpenGl;
using Tao.FreeGlut;
using Tao.Platform.Windows;

namespace ElteMex
{
	public partial class MainWindow : Form{
        // Event Tick Таймера
        #region "Read Status"

        private void Read_USB_Timer_Tick_1(object sender, EventArgs e){
            #region "Deckration event"
            int read = 0;
            int i = 1;
            int null_iterator;
            int count = 0;
            #endregion

            #region "Читаем данные с буфера"
            // With both channels on, channel A is read first and channel B second, each after its
            // own Start_Chanels command. The first command only asks for a FIFO read, and the
            // second also starts the channels and asks for a packed read. The interleave byte is 1
            // while Interlive_ON is set and 2 otherwise. Each read asks for BufLength plus an
            // eighth, for example 512 + 64 = 576 for a BufLength of 512. Status keeps only the
            // second read's result.
            if (pressed_A == 1 && pressed_B == 1)
            {
                byte Interlive_mode = 2;
                if (Interlive_ON) Interlive_mode = 1;
                Start_Chanels(Interlive_mode, 1, 0, 0);
                DriverInterface.Status = DriverInterface.Read(0, Measurements.BufLength + (Measurements.BufLength / 8), ref read);
                Start_Chanels(Interlive_mode, 0, 1, 1);
                DriverInterface.Status = DriverInterface.Read(1, Measurements.BufLength + (Measurements.BufLength / 8), ref read);
            }
            else if (pressed_A == 0 && pressed_B == 1)
            {
                // With only channel B on, one command sets FIFO read, start and packed read all to
                // 1, with interleave byte 0, and then reads channel index 1.
                Start_Chanels(0, 1, 1, 1);
                DriverInterface.Status = DriverInterface.Read(1, Measurements.BufLength + (Measurements.BufLength / 8), ref read);
            }
            else if (pressed_A == 1 && pressed_B == 0)
            {
                // With only channel A on, the command sets only the FIFO read, and then reads
                // channel index 0.
                Start_Chanels(0, 1, 0, 0);
                DriverInterface.Status = DriverInterface.Read(0, Measurements.BufLength + (Measurements.BufLength / 8), ref read);
            }
            else
                Read_USB_Timer.Enabled = false;
            #endregion

            #region "Преобразование данных, не влияет на производительность"

            // When neither channel is on, the timer is stopped, but this tick still converts and
            // draws what the buffers already hold. Each of the first 511 samples becomes its
            // bitwise complement as a short, so 0 becomes -1 and 100 becomes -101.
            for (i = 0; i < 511; i++)
                IOBuf_A[i] = (short)(~DriverInterface.BufA[i]);
            for (i = 0; i < 511; i++)
                IOBuf_B[i] = (short)(~DriverInterface.BufB[i]);
            
            // The trigger level is truncated toward zero, so 37.9 becomes 37, and is passed as
            // Null to the trigger searches.
            null_iterator = (int)Trigger_Level;
            // Both flags start at 1. A failed trigger search clears its channel's flag, and then
            // this tick draws nothing.
            done_A = 1;
            done_B = 1;
            
            if (Interlive_ON)
            {
                // The channels alternate sample by sample: even slots take A and odd slots take B,
                // so IOBuf_InterA[4] is A[2] and IOBuf_InterA[5] is B[2]. The loops stop at 1022,
                // so slots 1022 and 1023 keep their new-array value 0.
                short[] IOBuf_InterA = new short[1024];
                for (int j = 0; j < 1022; j += 2)
                    IOBuf_InterA[j] = IOBuf_A[j / 2];
                for (int j = 0; j < 1022; j += 2)
                    IOBuf_InterA[j + 1] = IOBuf_B[j / 2];
                // With FFT on, the interleaved buffer is transformed as one record of 2 ×
                // BufLength samples into IOBuf_AplusB, and the harmonics go only to Harm_A.
                if (FFT_ON == false)
                {
                    // The whole interleaved capture is handed to the time-domain trace, so the
                    // trigger search can shift it by up to 62 samples.
                    for (int j = 0; j < 1024; j++)
                        IOBuf_AplusB[j] = IOBuf_InterA[j];
                    // Only source A triggers the interleaved trace. With source B chosen it is
                    // drawn unshifted.
                    if (Sourse_A)
                        if (!SynchronizationA_plus_B(null_iterator))
                            done_A = 0;
                }
                else
                    Measurements.FFT(ref IOBuf_InterA, Measurements.BufLength * 2, FFT_DIV, ref IOBuf_AplusB, ref Harm_A);
            }
            else
            {
                if (FFT_ON == false)
                {
                    // An inverted channel is the mirror of its trace about the zero line, so -101
                    // becomes 101. Inversion runs before the trigger search, so the trigger sees
                    // the inverted trace.
                    if (Invert_B)
                    {
                        // The loop stops at BufLength - 2, so the last sample of the buffer keeps
                        // its sign.
                        for (count = 0; count < Measurements.BufLength - 1; count++)
                            IOBuf_B[count] = (short)(-IOBuf_B[count]);
                    }
                    if (Invert_A)
                    {
                        for (count = 0; count < Measurements.BufLength - 1; count++)
                            IOBuf_A[count] = (short)(-IOBuf_A[count]);
                    }

                    // Channel A's trigger also aligns channel B, and Sourse_B is only consulted
                    // when Sourse_A is false. With neither source set, no shift happens.
                    if (Sourse_A)
                    {
                        if (!SynchronizationA(null_iterator))
                            done_A = 0;
                        // B moves by temp_Null_A + 1 even when the search failed or was skipped,
                        // using whatever temp_Null_A then holds. For a hit at index 20, A moves by
                        // 19 and B by 20.
                        for (i = 0; i < 447; i++)
                            IOBuf_B[i] = IOBuf_B[i + temp_Null_A + 1];
                    }
                    else if (Sourse_B)
                    {
                        // This mirrors the source-A branch: B triggers and A is moved by
                        // temp_Null_B + 1.
                        if (!SynchronizationB(null_iterator))
                            done_B = 0;
                        for (i = 0; i < 447; i++)
                            IOBuf_A[i] = IOBuf_A[i + temp_Null_B + 1];
                    }
                }
                else
                {
                    // Each channel is transformed in place over BufLength samples, with its
                    // harmonics going to Harm_A or Harm_B.
                    Measurements.FFT(ref IOBuf_A, Measurements.BufLength, FFT_DIV, ref IOBuf_A, ref Harm_A);
                    Measurements.FFT(ref IOBuf_B, Measurements.BufLength, FFT_DIV, ref IOBuf_B, ref Harm_B);
                }
            }
            #endregion

            #region "Отрисовка в opengl"
            // A failed trigger leaves a flag at 0, and then no Draw is called for this capture.
            if ((done_A == 1) && (done_B == 1))
            {
                Draw();
            }
            #endregion
            #region "Плавающие параметры"

            // The counter steps from 0 to 50 and is reset here after reaching 50.
            if (performance_count++ >= 50)
            {
                performance_count = 0;
            }
                
            #endregion
            // The trigger panel is refreshed on every tick, even when Draw was skipped or the
            // timer was just stopped.
            TriggerInfoPictureBox.Refresh(); 
        }

        #endregion

        #region "Synchronization"

        // Synch Channel A
        public bool SynchronizationA(int Null)
        {
            // Trigger search for channel A. Sync_A 0 waits for a rising edge and 1 for a falling
            // edge; any other value returns true without shifting anything. Only indices 8 to 62
            // are scanned. The first sample strictly within 10 counts of (Null - Displase_A) /
            // ScalingAY, the sample drawn at the level, whose slope is the wanted one decides the
            // result; samples of the other slope are passed over.
            if (Sync_A == 0 || Sync_A == 1)
            {
                // SpareByte and SpareInt are fields, not locals. After a return they still
                // hold the hit position and 447.
                for (SpareByte = 8; SpareByte < 63; SpareByte++)
                {
                    // The window is open on both sides, so with Null 100, Displase_A 20 and
                    // ScalingAY 2.0 the level is 40. The sample must then lie strictly between 30
                    // and 50, which for whole counts means 31 to 49.
                    if ((IOBuf_A[SpareByte] > ((Null - Displase_A) / Measurements.ScalingAY - 10)) && (IOBuf_A[SpareByte] < ((Null - Displase_A) / Measurements.ScalingAY + 10)))
                    {
                        if (Sync_A == 0)
                        {
                            // A rising edge means the sample is below the one four places ahead.
                            // Since SpareByte stops at 62, the look-ahead reads at most index 66.
                            if (IOBuf_A[SpareByte] < IOBuf_A[SpareByte + 4])
                            {
                                // The sample just before the hit lands at index 0, so a hit at 20
                                // gives IOBuf_A[0] = old IOBuf_A[19] and temp_Null_A 19. The copy
                                // can run forward in place because each source index is above its
                                // destination. The copy reads at most index 446 + 61 = 507, inside
                                // the 511 converted samples.
                                for (SpareInt = 0; SpareInt < 447; SpareInt++)
                                    IOBuf_A[SpareInt] = IOBuf_A[SpareInt + SpareByte - 1];
                                temp_Null_A = SpareByte - 1;
                                return true;
                            }
                        }
                        else if (Sync_A == 1)
                        {
                            if (IOBuf_A[SpareByte] > IOBuf_A[SpareByte + 4])
                            {
                                // A falling hit is shifted as a rising one, by the stored
                                // temp_Null_A that also shifts channel B.
                                for (SpareInt = 0; SpareInt < 447; SpareInt++)
                                    IOBuf_A[SpareInt] = IOBuf_A[SpareInt + SpareByte - 1];
                                temp_Null_A = SpareByte - 1;
                                return true;
                            }
                        }
                    }
                }
                // With no match, the buffer and temp_Null_A are left as they were, and the caller
                // clears done_A.
                return false;
            }
            else
                return true;
        }

        // Synch Channel B
        public bool SynchronizationB(int Null)
        {
            // Same rules as SynchronizationA, using Sync_B, Displase_B and ScalingBY. Here both
            // edges shift by SpareByte - 1.
            if (Sync_B == 0 || Sync_B == 1)
            {
                // This is the same scan, over IOBuf_B, from index 8 to 62.
                for (SpareByte = 8; SpareByte < 63; SpareByte++)
                {
                    if ((IOBuf_B[SpareByte] > ((Null - Displase_B) / Measurements.ScalingBY - 10)) && (IOBuf_B[SpareByte] < ((Null - Displase_B) / Measurements.ScalingBY + 10)))
                    {
                        if (Sync_B == 0)
                        {
                            // A rising edge on B is tested against the sample four places later,
                            // as on A.
                            if (IOBuf_B[SpareByte] < IOBuf_B[SpareByte + 4])
                            {
                                for (SpareInt = 0; SpareInt < 447; SpareInt++)
                                    IOBuf_B[SpareInt] = IOBuf_B[SpareInt + SpareByte - 1];
                                temp_Null_B = SpareByte - 1;
                                return true;
                            }
                        }
                        else if (Sync_B == 1)
                        {
                            // A falling edge is the mirror test, and the shift is the same.
                            if (IOBuf_B[SpareByte] > IOBuf_B[SpareByte + 4])
                            {
                                for (SpareInt = 0; SpareInt < 447; SpareInt++)
                                    IOBuf_B[SpareInt] = IOBuf_B[SpareInt + SpareByte - 1];
                                temp_Null_B = SpareByte - 1;
                                return true;
                            }
                        }
                    }
                }
                // On failure temp_Null_B keeps its old value, and the tick still shifts channel A
                // by that value plus one.
                return false;
            }
            else
                return true;
        }

        // Synch Channel A+B
        public bool SynchronizationA_plus_B(int Null)
        {
            // Trigger on the interleaved trace. It uses channel A's edge mode (Sync_A), offset
            // (Displase_A) and Y scale. The hit sample lands at index 0 and temp_Null_A becomes
            // SpareByte, not SpareByte - 1.
            if (Sync_A == 0 || Sync_A == 1)
            {
                for (SpareByte = 8; SpareByte < 63; SpareByte++)
                {
                    // The level window uses channel A's offset and Y scale even though odd indices
                    // hold channel B's samples.
                    if ((IOBuf_AplusB[SpareByte] > ((Null - Displase_A) / Measurements.ScalingAY - 10)) && (IOBuf_AplusB[SpareByte] < ((Null - Displase_A) / Measurements.ScalingAY + 10)))
                    {
                        if (Sync_A == 0)
                        {
                            if (IOBuf_AplusB[SpareByte] < IOBuf_AplusB[SpareByte + 4])
                            {
                                // The hit itself moves to index 0, so a hit at 20 gives
                                // IOBuf_AplusB[0] = old [20] and temp_Null_A 20. An even hit index
                                // starts the trace on an A sample and an odd one on a B sample.
                                for (SpareInt = 0; SpareInt < 447; SpareInt++)
                                    IOBuf_AplusB[SpareInt] = IOBuf_AplusB[SpareInt + SpareByte];
                                temp_Null_A = SpareByte;
                                return true;
                            }
                        }
                        else if (Sync_A == 1)
                        {
                            if (IOBuf_AplusB[SpareByte] > IOBuf_AplusB[SpareByte + 4])
                            {
                                for (SpareInt = 0; SpareInt < 447; SpareInt++)
                                    IOBuf_AplusB[SpareInt] = IOBuf_AplusB[SpareInt + SpareByte];
                                temp_Null_A = SpareByte;
                                return true;
                            }
                        }
                    }
                }
                // On failure the interleaved trace stays unshifted, and the tick clears done_A.
                return false;
            }
            else
                return true;
        }

        #endregion
        #region "Low"
        // Выборка устройства
        private void Send_SMB_Data(ref byte[] SMB_DATA)
        {
        }


        // Метод, задающий режим работы устройства
        public void Start_Chanels(byte interlive, byte read_fifo, byte start_chanel, byte read_packed)
        {
            // The command is always 16 bytes, and every byte not set here stays 0. Byte 0 is the
            // FIFO read, byte 3 starts the channels, byte 9 is the interleave mode, byte 10 is the
            // packed read and byte 15 is the command code.
            byte[] Buf = new byte[16];
            Buf[0] = read_fifo;	//Read FIFO
            Buf[1] = 0;

            Buf[2] = 0;
            Buf[3] = start_chanel;	//Start A/B

            Buf[8] = 0;
            Buf[9] = interlive;
            Buf[10] = read_packed;
            Buf[15] = 0x0d;	//13-Write A/D Data

            // Status is overwritten by each write, so a caller sees only the latest result.
            DriverInterface.Status = DriverInterface.Write(ref Buf, 16);
        }

        #endregion
        #region "Event section"
        // Изменение Scalling

        private void ScallingChange(object sender, EventArgs e){
            // The X scales take the track value as is, and the Y scales are tenths, so a track
            // value of 25 gives 2.5.
            Measurements.ScalingAX = ScallingAXtrackBar.Value;
            Measurements.ScalingBX = ScallingBXtrackBar.Value;
            Measurements.ScalingAY = (ScallingAYtrackBar.Value / 10f);
            Measurements.ScalingBY = (ScallingBYtrackBar.Value / 10f);

            // The text boxes show the values just set, so a Y value of 2.5 is shown as 2.5.
            scalingAXtextBox.Text = Measurements.ScalingAX.ToString();
            scalingBXtextBox.Text = Measurements.ScalingBX.ToString();
            scalingAYtextBox.Text = Measurements.ScalingAY.ToString();
            scalingBYtextBox.Text = Measurements.ScalingBY.ToString();
        }

        // Reset Scaling

        private void ScallingAYtrackBar_MouseDown(object sender, MouseEventArgs e){
            // A right click resets Y scaling to track value 10, which is 1.0. Setting Value raises
            // no Scroll, so the text box is reset too.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ScallingAYtrackBar.Value = 10;
                scalingAYtextBox.Text = "1";
            }
        }
        /// <summary>
        /// This is the same right-click reset for channel B's Y scale.
        /// </summary>
        private void ScallingBYtrackBar_MouseDown(object sender, MouseEventArgs e){
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ScallingBYtrackBar.Value = 10;
                scalingBYtextBox.Text = "1";
            }
        }
        // Изменение Scalling в текстовых полях
        private void text_ScallingChange(object sender, EventArgs e)
        {
            // Each box is parsed on its own, and text with no accepted piece gives 0.
            Measurements.ScalingAX = ScallingTextBoxSplit(scalingAXtextBox.Text);
            Measurements.ScalingBX = ScallingTextBoxSplit(scalingBXtextBox.Text);
            Measurements.ScalingAY = ScallingTextBoxSplit(scalingAYtextBox.Text);
            Measurements.ScalingBY = ScallingTextBoxSplit(scalingBYtextBox.Text);
            // A zero or negative Y scale is taken as 1, as Measurements.CursorCoordinate does for
            // the X scales.
            if (Measurements.ScalingAY <= 0) Measurements.ScalingAY = 1;
            if (Measurements.ScalingBY <= 0) Measurements.ScalingBY = 1;

            float ScallMax;

            // The horizontal scroll range comes from the larger X scale. ScallMax 2 gives 456 -
            // 223 = 233, and ScallMax 4 gives 456 - 111.5, which truncates to 344. When both X
            // scales are at or below 1, scrolling is disabled and reset to 0.
            if (Measurements.ScalingAX > 1 || Measurements.ScalingBX > 1)
            {
                if (Measurements.ScalingAX >= Measurements.ScalingBX)
                    ScallMax = Measurements.ScalingAX;
                else
                    ScallMax = Measurements.ScalingBX;

                hScrollBar1.Enabled = true;
                hScrollBar1.Maximum = (int)(456f - 446f / ScallMax);
            }
            else
            {
                hScrollBar1.Enabled = false;
                hScrollBar1.Value = 0;
            }

            // The vertical range comes from the larger Y scale and is re-centred, so 2.5 gives a
            // maximum of 1280 and a value of 640.
            if (Measurements.ScalingAY > 1 || Measurements.ScalingBY > 1)
            {
                if (Measurements.ScalingAY >= Measurements.ScalingBY)
                    ScallMax = Measurements.ScalingAY;
                else
                    ScallMax = Measurements.ScalingBY;

                vScrollBar1.Enabled = true;
                vScrollBar1.Maximum = (int)(512f * ScallMax);
                vScrollBar1.Value = vScrollBar1.Maximum / 2;
            }
            else
            {
                // The value is set to the middle of the current range before the bar is disabled.
                vScrollBar1.Value = (vScrollBar1.Maximum / 2);
                vScrollBar1.Enabled = false;
            }
            // Info_Refresh runs after both scroll bars are set.
            Info_Refresh();
        }

        /// <summary>
        /// Parses a scale typed with comma, space or period as separator: the first piece is the
        /// whole part and the second the fraction, so "1.25" gives 1.25, "2." gives 2 and ",5"
        /// gives 0.5. An empty piece counts as 0. Pieces rejected by IsAllDigits are skipped. A
        /// single number is returned as is, for example "12" gives 12.
        /// </summary>
        private float ScallingTextBoxSplit(string scalingText)
        {
            char[] _separators ={',',' ','.'};
            string[] values = scalingText.Split(_separators);
            double result_1 = 0;
            double result_2 = 0;
            float check_1 = 0;
            foreach (string val in values)
            {
                if (val.Length == 0 || IsAllDigits(val))
                {
                    // check_1 alternates between whole part and fraction, so a third piece starts
                    // a new whole part: "1.2.3" gives 3. Empty text splits into one empty piece
                    // and gives 0.
                    if (check_1 == 0)
                    {
                        check_1 = 1;
                        result_1 = (val.Length > 0) ? double.Parse(val) : 0;
                    }
                    else
                    {
                        // The digits of the second piece follow the decimal point.
                        check_1 = 0;
                        result_2 = double.Parse("0." + val, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            if (check_1 == 1)
                return (float)result_1;
            else
                return (float)(result_1 + result_2);
        }
        // InVert Chanel Control \/
        private void InvertA_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is read on the next tick, where inversion runs before the trigger search.
            if (InvertA_checkBox.Checked == true)
                Invert_A = true;
            else
                Invert_A = false;
        }
        private void InvertB_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (InvertB_checkBox.Checked == true)
                Invert_B = true;
            else
                Invert_B = false;
        }
        // Interlive On/Off
        private void Interlive_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The mode command uses the same 16-byte layout as Start_Chanels.
            int byte_prm_num = 16;
            byte[] Buf_rr = new byte[16];
            byte in_mode = 1;

            // ShowDialog below runs a message loop, so the timer is paused so that it cannot tick
            // while the mode changes. Its earlier state is restored at the end, so a timer that
            // was already stopped stays stopped.
            bool RUT_state = Read_USB_Timer.Enabled;
            Read_USB_Timer.Enabled = false;

            if (Interlive_checkBox.Checked)
            {
                // MATH_Enable is set after the combo box text, so it stays true even if that text
                // change runs the selection handler.
                MATH_comboBox.Text = "NONE";
                MATH_comboBox.Enabled = false;
                MATH_Enable = true;

                // Unchecking the boxes runs their CheckedChanged handlers, which clear Invert_A
                // and Invert_B before the boxes are locked.
                InvertA_checkBox.Checked = false;
                InvertB_checkBox.Checked = false;
                InvertA_checkBox.Enabled = false;
                InvertB_checkBox.Enabled = false;

                // Channel B's scale controls are locked, since the interleaved trigger search uses
                // channel A's scale.
                ScallingBXtrackBar.Enabled = false;
                scalingBXtextBox.Enabled = false;
                ScallingBYtrackBar.Enabled = false;
                scalingBYtextBox.Enabled = false;

                Interlive_ON = true;
                // The mode byte sent below is 0 with interleave on and 1 with it off.
                in_mode = 0;

                if (Measurements.Mode == "FFT")
                {
                    // With interleave on, the tick transforms 2 × BufLength samples, so pixels per
                    // bin are half the ScreenW / (BufLength / 2) used with it off.
                    Measurements.FFT_Scaling = Measurements.ScreenW / (Measurements.BufLength);
                }

                Measurements.Interlive_on_cooficient = 2;
                // The warning is modal and shown only while the setting allows it. It is disposed
                // as soon as it closes.
                if (Properties.Settings.Default.Interlive_warning == true)
                {
                    Interlive_ON_warning IoW = new Interlive_ON_warning();
                    IoW.ShowDialog();
                    IoW.Dispose();
                }
            }
            else
            {
                MATH_comboBox.Enabled = true;
                MATH_Enable = false;

                InvertA_checkBox.Enabled = true;
                InvertB_checkBox.Enabled = true;

                ScallingBXtrackBar.Enabled = true;
                scalingBXtextBox.Enabled = true;
                ScallingBYtrackBar.Enabled = true;
                scalingBYtextBox.Enabled = true;

                Interlive_ON = false;

                // The horizontal scroll is disabled with a maximum of 0 until text_ScallingChange
                // sets it again.
                hScrollBar1.Enabled = false;
                hScrollBar1.Maximum = 0;

                Measurements.Interlive_on_cooficient = 1;
                if (Measurements.Mode == "FFT")
                {
                    Measurements.FFT_Scaling = Measurements.ScreenW / (Measurements.BufLength / 2);
                }
            }

            // Bytes 0 to 2 are zero, so this command neither reads the FIFO nor starts a channel.
            // Byte 9 carries the mode and byte 15 the command code 13.
            Buf_rr[0] = 0;
            Buf_rr[1] = 0;
            Buf_rr[2] = 0;
            Buf_rr[9] = in_mode;
            Buf_rr[15] = 13;
            DriverInterface.Status = DriverInterface.Write(ref Buf_rr, byte_prm_num);
            Info_Refresh();
            // The timer is restored only after the command and the info refresh.
            Read_USB_Timer.Enabled = RUT_state;
        }
        // Концы полосы автоизмерений в отсчётах каналов A и B
        float A_start, A_stop, B_start, B_stop;
        /// <summary>
        /// Prints each measurement whose Measure_param flag is set, for channel A, B or both as
        /// Sourse_Measurments selects. The flags are 0 harmonics, 1 duty, 2 average, 3
        /// peak-to-peak, 4 RMS and 5 max/min. Channel A's lines go at y 230 and channel B's at
        /// -240, each in its channel colour lightened by 0.7 per component. The band ends are
        /// computed first and used by every measurement except the harmonics.
        /// </summary>
        private void autoMeas_draw()
        {
            string[] degree_sgift_unicode = new string[20];

            string[] degree_sgift = new string[20];

            short[] buf = new short[1024];
            float Vmin = 0;
            float Vmax = 0;
            float Vmin_B = 0;
            float Vmax_B = 0;

            // Перевод из px в mV расстояния с начала первого конца отрезка до начала второго
            CursCoord_meaure_A = (float)(Measurements.devX * Displase_autoMeas_A_X);
            CursCoord_meaure_B = (float)(Measurements.devX * Displase_autoMeas_B_X);
            // The band's ends become the samples drawn under them, each channel with its own X
            // scale and the horizontal scroll, as DrawDiagram draws the traces.
            A_start = Measurements.SampleUnder(CursCoord_meaure_A, Measurements.ScalingAX);
            A_stop = Measurements.SampleUnder(CursCoord_meaure_B, Measurements.ScalingAX);
            B_start = Measurements.SampleUnder(CursCoord_meaure_A, Measurements.ScalingBX);
            B_stop = Measurements.SampleUnder(CursCoord_meaure_B, Measurements.ScalingBX);

            if (Measure_param[0] == true)
            {
                if (FFT_ON == false)
                {
                    // When the screen is not in FFT mode, the transforms run only to fill Harm_A
                    // and Harm_B, and their output goes to the scratch buffer.
                    Measurements.FFT(ref IOBuf_A, Measurements.BufLength, FFT_DIV, ref buf, ref Harm_A);
                    Measurements.FFT(ref IOBuf_B, Measurements.BufLength, FFT_DIV, ref buf, ref Harm_B);
                }
                // Unit strings are built for nine harmonics per channel, A in slots 0 to 8 and B
                // in slots 10 to 18, though only five rows of each are printed.
                byte channel = 0;
                for (int j = 0; j < 9; j++)
                    degree_sgift_unicode[j] = Measurements.harm_raz("frequency", j, channel, ref Harm_A, ref Harm_A1, ref Harm_B, ref Harm_B1);
                for (int j = 0; j < 9; j++)
                    degree_sgift[j] = Measurements.harm_raz("Volts", j, channel, ref Harm_A, ref Harm_A1, ref Harm_B, ref Harm_B1);

                channel = 1;
                for (int j = 0; j < 9; j++)
                    degree_sgift_unicode[j + 10] = Measurements.harm_raz("frequency", j, channel, ref Harm_A, ref Harm_A1, ref Harm_B, ref Harm_B1);
                for (int j = 0; j < 9; j++)
                    degree_sgift[j + 10] = Measurements.harm_raz("Volts", j, channel, ref Harm_A, ref Harm_A1, ref Harm_B, ref Harm_B1);

                // вывод для A 
                if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH") //Если мы включили измерения и выбрали А
                {
                    Gl.glColor3d(A_COLOR_R + 0.7, A_COLOR_G + 0.7, A_COLOR_B + 0.7);
                    PrintText2D(365, 190, "[ FFT A: ]");
                    // There are five rows, 25 apart: A from y 165 down to 65 and B from -55 down
                    // to -155. Frequency is printed at x 340 and value at x 390, both rounded to
                    // one decimal.
                    for (int j = 0; j < 5; j++)
                    {
                        decimal rez_1 = decimal.Round((System.Convert.ToDecimal(Harm_A1[j].frencury)), 1);
                        decimal rez_2 = decimal.Round((System.Convert.ToDecimal(Harm_A1[j].value)), 1);

                        PrintText2D(340, 165 - (j * 25), rez_1.ToString() + degree_sgift_unicode[j]);
                        PrintText2D(390, 165 - (j * 25), rez_2.ToString() + degree_sgift[j]);
                    }
                }
                if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH") //Если мы включили измерения и выбрали B
                {
                    Gl.glColor3d(B_COLOR_R + 0.7, B_COLOR_G + 0.7, B_COLOR_B + 0.7);
                    PrintText2D(365, -30, "[ FFT B: ]");
                    for (int j = 0; j < 5; j++)
                    {
                        decimal rez_1 = decimal.Round((System.Convert.ToDecimal(Harm_B1[j].frencury)), 1);
                        decimal rez_2 = decimal.Round((System.Convert.ToDecimal(Harm_B1[j].value)), 1);

                        PrintText2D(340, -55 - (j * 25), rez_1.ToString() + degree_sgift_unicode[j + 10]);
                        PrintText2D(390, -55 - (j * 25), rez_2.ToString() + degree_sgift[j + 10]);
                    }
                }
            }

            if (Measure_param[1] == true)
            {
                if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH") //Если мы включили измерения и выбрали А
                {
                    // Duty is measured over A's band and printed to two decimals.
                    float Duty_A = Measurements.Duty_Cycle(0, A_start, A_stop, ref IOBuf_A);
                    decimal Duty_A_RND = decimal.Round((System.Convert.ToDecimal(Duty_A)), 2);
                    Gl.glColor3d(A_COLOR_R + 0.7, A_COLOR_G + 0.7, A_COLOR_B + 0.7);
                    PrintText2D((5 * Text_scall_FS) + Text_scroll_FS, 230, ("Duty " + Duty_A_RND.ToString() + "%"));//Выводим 
                }
                if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH") //Если мы включили измерения и выбрали B
                {
                    float Duty_B = Measurements.Duty_Cycle(1, B_start, B_stop, ref IOBuf_B);
                    decimal Duty_B_RND = decimal.Round((System.Convert.ToDecimal(Duty_B)), 2);
                    Gl.glColor3d(B_COLOR_R + 0.7, B_COLOR_G + 0.7, B_COLOR_B + 0.7);
                    PrintText2D((5 * Text_scall_FS) + Text_scroll_FS, -240, ("Duty " + Duty_B_RND.ToString() + "%"));//Выводим 
                }
            }
            if (Measure_param[2] == true)
            {
                string str_out_A = "";
                if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH")
                {
                    // MeasureAverage fills str_out_A by reference, and the same string is reused
                    // for channel B.
                    Measurements.MeasureAverage(0, A_start, A_stop, ref IOBuf_A, ref str_out_A);
                    Gl.glColor3d(A_COLOR_R + 0.7, A_COLOR_G + 0.7, A_COLOR_B + 0.7);
                    PrintText2D((65 * Text_scall_FS) + Text_scroll_FS, 230, "Vavg  " + str_out_A);
                }
                if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH")
                {
                    Measurements.MeasureAverage(1, B_start, B_stop, ref IOBuf_B, ref str_out_A);
                    Gl.glColor3d(B_COLOR_R + 0.7, B_COLOR_G + 0.7, B_COLOR_B + 0.7);
                    PrintText2D((65 * Text_scall_FS) + Text_scroll_FS, -240, "Vavg  " + str_out_A);
                }
            }
            if (Measure_param[3] == true)
            {
                float[] Max_Min_str = new float[3];
                int[] Max_Min_find = new int[10];
                if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH")
                {
                    Measurements.Null_Max_Min(0, A_start, A_stop, 0, ref IOBuf_A, ref Max_Min_find, ref Max_Min_str);
                    // Index 0 holds the maximum and index 1 the minimum, so 120 and -80 give 200.
                    // Both are kept for the max/min block below.
                    float rez_vpp = Max_Min_str[0] - Max_Min_str[1];

                    Vmin = Max_Min_str[1];
                    Vmax = Max_Min_str[0];

                    string str_out_A = Measurements.razm_string_result(rez_vpp, 0);
                    Gl.glColor3d(A_COLOR_R + 0.7, A_COLOR_G + 0.7, A_COLOR_B + 0.7);
                    PrintText2D((150 * Text_scall_FS) + Text_scroll_FS, 230, "Vp-p  " + str_out_A);
                }
                if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH")
                {
                    Measurements.Null_Max_Min(1, B_start, B_stop, 0, ref IOBuf_B, ref Max_Min_find, ref Max_Min_str);
                    float rez_vpp = Max_Min_str[0] - Max_Min_str[1];

                    Vmin_B = Max_Min_str[1];
                    Vmax_B = Max_Min_str[0];

                    string str_out_B = Measurements.razm_string_result(rez_vpp, 1);
                    Gl.glColor3d(B_COLOR_R + 0.7, B_COLOR_G + 0.7, B_COLOR_B + 0.7);
                    PrintText2D((150 * Text_scall_FS) + Text_scroll_FS, -240, "Vp-p  " + str_out_B);
                }
            }
            if (Measure_param[4] == true)
            {
                float Vrms = 0;//переменная для расчета среднего квадратичного
                float Vrms_B = 0;
                if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH")
                {
                    Vrms = 0;
                    // The sample range is inclusive after truncation, so band ends 10.7 and 20.3
                    // cover samples 10 to 20, 11 in all. The result is the square root of their
                    // mean square in raw counts, which razm_string_result formats.
                    for (int j = (int)A_start; j <= ((int)A_stop); j++)
                    {
                        Vrms = Vrms + (float)Math.Pow(IOBuf_A[j], 2);
                    }
                    Vrms = Vrms / ((int)A_stop - (int)A_start + 1);
                    Vrms = (float)Math.Sqrt(Vrms);
                    string str_out_A = Measurements.razm_string_result(Vrms, 0);
                    Gl.glColor3d(A_COLOR_R + 0.7, A_COLOR_G + 0.7, A_COLOR_B + 0.7);
                    PrintText2D((370 * Text_scall_FS) + Text_scroll_FS, 230, "Vrms  " + str_out_A);
                }
                if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH")
                {
                    Vrms = 0;
                    // B's loop compares with the float end, which for non-negative ends stops at
                    // the same index as (int)B_stop.
                    for (int j = (int)B_start; j <= B_stop; j++)
                    {
                        Vrms = Vrms + (float)Math.Pow(IOBuf_B[j], 2);
                    }
                    Vrms = Vrms / ((int)B_stop - (int)B_start + 1);
                    Vrms = (float)Math.Sqrt(Vrms);
                    string str_out_B = Measurements.razm_string_result(Vrms, 1);
                    Gl.glColor3d(B_COLOR_R + 0.7, B_COLOR_G + 0.7, B_COLOR_B + 0.7);
                    PrintText2D((370 * Text_scall_FS) + Text_scroll_FS, -240, "Vrms  " + str_out_B);
                }
            }
            if (Measure_param[5] == true)
            {
                string str_Vmin, str_Vmax;
                if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH")
                {
                    // The peak-to-peak block ran earlier in this call, so its maximum and minimum
                    // are reused.
                    if (Measure_param[3] == true)
                    {
                        str_Vmin = Measurements.razm_string_result(Vmin, 0);
                        str_Vmax = Measurements.razm_string_result(Vmax, 0);
                    }
                    else
                    {
                        // Without the peak-to-peak block, the maximum and minimum are found here
                        // over A's band.
                        float[] Max_Min_str = new float[3];
                        int[] Max_Min_find = new int[10];
                        Measurements.Null_Max_Min(0, A_start, A_stop, 0, ref IOBuf_A, ref Max_Min_find, ref Max_Min_str);
                        Vmin = Max_Min_str[1];
                        Vmax = Max_Min_str[0];
                        str_Vmin = Measurements.razm_string_result(Vmin, 0);
                        str_Vmax = Measurements.razm_string_result(Vmax, 0);
                    }
                    Gl.glColor3d(A_COLOR_R + 0.7, A_COLOR_G + 0.7, A_COLOR_B + 0.7);
                    PrintText2D((210 * Text_scall_FS) + Text_scroll_FS, 230, ("Vmax  " + str_Vmax));
                    PrintText2D((285 * Text_scall_FS) + Text_scroll_FS, 230, ("Vmin  " + str_Vmin));
                }
                if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH")
                {
                    if (Measure_param[3] == true)
                    {
                        str_Vmin = Measurements.razm_string_result(Vmin_B, 1);
                        str_Vmax = Measurements.razm_string_result(Vmax_B, 1);
                    }
                    else
                    {
                        float[] Max_Min_str = new float[3];
                        int[] Max_Min_find = new int[10];
                        // Channel B's maximum and minimum are found the same way over B's band.
                        Measurements.Null_Max_Min(1, B_start, B_stop, 0, ref IOBuf_B, ref Max_Min_find, ref Max_Min_str);
                        Vmin_B = Max_Min_str[1];
                        Vmax_B = Max_Min_str[0];
                        str_Vmin = Measurements.razm_string_result(Vmin_B, 1);
                        str_Vmax = Measurements.razm_string_result(Vmax_B, 1);
                    }
                    Gl.glColor3d(B_COLOR_R + 0.7, B_COLOR_G + 0.7, B_COLOR_B + 0.7);
                    PrintText2D((210 * Text_scall_FS) + Text_scroll_FS, -240, ("Vmax  " + str_Vmax));
                    PrintText2D((285 * Text_scall_FS) + Text_scroll_FS, -240, ("Vmin  " + str_Vmin));
                }
            }
        }
        /// <summary>
        /// Harmonics and duty redraw at once. The other measurement flags take effect at the next
        /// Draw.
        /// </summary>
        private void FFT_Harmonics__ToolStripMenuItem_Click(object sender, EventArgs e) {
            Measure_param[0] = FFT_Harmonics__ToolStripMenuItem.Checked;
            Draw();
        }
        private void dutyCycleToolStripMenuItem_Click(object sender, EventArgs e) {
            Measure_param[1] = dutyCycleToolStripMenuItem.Checked;
            Draw();
        }
        /// <summary>
        /// There is no redraw here, so the average appears at the next Draw.
        /// </summary>
        private void vavgToolStripMenuItem_Click(object sender, EventArgs e) {
            Measure_param[2] = vavgToolStripMenuItem.Checked;
        }
        private void vppToolStripMenuItem_Click(object sender, EventArgs e) {
            Measure_param[3] = vppToolStripMenuItem.Checked;
        }
        private void vrmsToolStripMenuItem_Click(object sender, EventArgs e) {
            Measure_param[4] = vrmsToolStripMenuItem.Checked;
        }
        private void vminVmaxToolStripMenuItem_Click(object sender, EventArgs e) {
            Measure_param[5] = vminVmaxToolStripMenuItem.Checked;
        }
        /// <summary>
        /// Setting Checked in code raises no Click on those items, so their flags are copied here
        /// explicitly.
        /// </summary>
        private void allGroupToolStripMenuItem_Click(object sender, EventArgs e) {
            if (allGroupToolStripMenuItem.Checked == true) {
                vavgToolStripMenuItem.Checked = true;
                vppToolStripMenuItem.Checked = true;
                vrmsToolStripMenuItem.Checked = true;
                vminVmaxToolStripMenuItem.Checked = true;
            }
            else {
                vavgToolStripMenuItem.Checked = false;
                vppToolStripMenuItem.Checked = false;
                vrmsToolStripMenuItem.Checked = false;
                vminVmaxToolStripMenuItem.Checked = false;
            }
            Measure_param[2] = vavgToolStripMenuItem.Checked;
            Measure_param[3] = vppToolStripMenuItem.Checked;
            Measure_param[4] = vrmsToolStripMenuItem.Checked;
            Measure_param[5] = vminVmaxToolStripMenuItem.Checked;
        }
        /// <summary>
        /// One handler serves all four source items and picks the source by the sender's Name. Any
        /// other name switches measuring off.
        /// </summary>
        private void Sourse_MeasurmentsToolStripMenuItem_Click(object sender, EventArgs e) {
            auto_measurments = true;
            Control_trackBar.Enabled = true;
            cHAToolStripMenuItem.Checked = false;
            cHBToolStripMenuItem.Checked = false;
            bOTHCHToolStripMenuItem.Checked = false;
            oFFToolStripMenuItem.Checked = false;
            if (((ToolStripMenuItem)(sender)).Name == "cHAToolStripMenuItem") {
                Measurements.Sourse_Measurments = "CH A";
                cHAToolStripMenuItem.Checked = true;
            }
            else if (((ToolStripMenuItem)(sender)).Name == "cHBToolStripMenuItem") {
                Measurements.Sourse_Measurments = "CH B";
                cHBToolStripMenuItem.Checked = true;
            }
            else if (((ToolStripMenuItem)(sender)).Name == "bOTHCHToolStripMenuItem") {
                Measurements.Sourse_Measurments = "BOTH CH";
                bOTHCHToolStripMenuItem.Checked = true;
            }
            else {
                Measurements.Sourse_Measurments = "NONE";
                oFFToolStripMenuItem.Checked = true;
                auto_measurments = false;
                Control_trackBar.Enabled = false;
            }
            Draw();
            // Source and on/off state are saved to the settings on every click, after the redraw.
            Properties.Settings.Default.auto_measure_enable = auto_measurments;
            Properties.Settings.Default.AM_sourse = Measurements.Sourse_Measurments;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// MATH_Enable is true for every text but "NONE". A text not listed leaves Math_Operation
        /// at its previous value.
        /// </summary>
        private void MATH_comboBox_SelectedIndexChanged(object sender, EventArgs e) {
            MATH_Enable = true;
            switch (MATH_comboBox.Text) {
                case "NONE":
                    MATH_Enable = false;
                    Math_Operation = 0;
                    break;
                case "A + B":
                    Math_Operation = 1;
                    break;
                case "A - B":
                    Math_Operation = 2;
                    break;
                case "A * B":
                    Math_Operation = 3;
                    break;
                case "A / B":
                    Math_Operation = 4;
                    break;
            }
        }
        #endregion
    }
//Namespace_end
}
