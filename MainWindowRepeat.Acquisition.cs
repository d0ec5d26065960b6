/*
 * The partial form class runs the scope's acquisition loop: a timer tick writes a 16-byte command
 * packet to the USB driver, reads channel A, channel B or both, complements the samples into
 * IOBuf_A and IOBuf_B, and then either aligns them to the trigger or runs an FFT before redrawing.
 * The three Synchronization methods find the trigger point and shift a buffer so that it starts
 * there, writing the offset into temp_Null_A or temp_Null_B. The tick then uses that offset to
 * shift the other channel by the same amount. The remaining handlers change the scaling,
 * interleave, math and measurement settings that later ticks and Draw read, and paint a round
 * control dial.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ElteMex
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Clears the colour and depth buffers, resets the modelview matrix and moves back 3 units
		/// so the grid lies in view. Grid_Draw runs between push and pop, so its transforms do not
		/// carry over into later drawing. AnT is invalidated so that the control repaints with the
		/// new frame.
		/// </summary>
		private void DrawGlScene()
		{
			Tao.OpenGl.Gl.glClearColor(0f, 0f, 0f, 0f);
			Tao.OpenGl.Gl.glClear(Tao.OpenGl.Gl.GL_COLOR_BUFFER_BIT | Tao.OpenGl.Gl.GL_DEPTH_BUFFER_BIT);
			Tao.OpenGl.Gl.glLoadIdentity();
			Tao.OpenGl.Gl.glTranslatef(0.0f, 0.0f, -3);
			Tao.OpenGl.Gl.glPushMatrix();
			Grid_Draw();
			Tao.OpenGl.Gl.glPopMatrix();
			Tao.OpenGl.Gl.glFlush();
			AnT.Invalidate();
		}

		/// <summary>
		/// Each tick fills the sample buffers from the device and decides whether to draw. done_A
		/// and done_B start at 1, and a failed trigger search clears one of them, so that tick does
		/// not call Draw and the previous frame stays on screen.
		/// </summary>
		private void Read_USB_Timer_Tick_1(object sender, EventArgs e)
		{
			int bytes_get = 0;
			int k = 1;
			int Null;

			int interliveMode;
			// pressed_A and pressed_B select the channels to read. Each read comes after a
			// Start_Chanels packet for that channel, and reads index 0 for A and 1 for B. The
			// requested length is BufLength plus one eighth, so with BufLength 1024 that is 1024 +
			// 128 = 1152. When both flags are 0 the timer is stopped, but the rest of this tick
			// still runs on the old driver buffers.
			if(pressed_A == 1 && pressed_B == 1)
			{
				interliveMode = 2;
				// Interleave mode selects mode byte 1 and normal dual-channel reading selects 2.
				// The single-channel branches send mode 0.
				if(Interlive_ON){interliveMode = 1;}
				Start_Chanels(Convert.ToByte(interliveMode),1,0,0);
				DriverInterface.Status = DriverInterface.Read(0, Measurements.BufLength + Measurements.BufLength / 8, ref bytes_get);

				Start_Chanels(Convert.ToByte(interliveMode), 0, 1, 1);
				DriverInterface.Status = DriverInterface.Read(1, Measurements.BufLength + Measurements.BufLength / 8, ref bytes_get);
			}
			else if(pressed_A == 0 && pressed_B == 1)
			{
				Start_Chanels(0,1,1,1);
				DriverInterface.Status = DriverInterface.Read(1, Measurements.BufLength + Measurements.BufLength / 8, ref bytes_get);
			}
			else if(pressed_A == 1 && pressed_B == 0)
			{
				Start_Chanels(0,1,0,0);
				DriverInterface.Status = DriverInterface.Read(0, Measurements.BufLength + Measurements.BufLength / 8, ref bytes_get);
			}
			else 	Read_USB_Timer.Enabled = false;


			// Samples are stored bitwise complemented, so a raw 0 becomes -1. The Invert options
			// below complement them again, which gives back the raw value.
			for (k = 0; k < Measurements.BufLength - 1; k++) IOBuf_A[k] = (short)(~DriverInterface.BufA[k]);
			for (k = 0; k < Measurements.BufLength - 1; k++) IOBuf_B[k] = (short)(~DriverInterface.BufB[k]);
			// The trigger level is truncated to an int and passed to the Synchronization methods
			// as the centre of their search window.
			Null = (int)(Trigger_Level);

			Int16[] Inter = new Int16[1024];

			done_A = 1;
			done_B = 1;

			if (Interlive_ON)
			{
				Inter = new Int16[1024];
				// A samples go to the even indices of Inter and B samples to the odd ones, so
				// Inter[0]=A[0], Inter[1]=B[0], Inter[2]=A[1], and so on. This gives one stream at
				// twice the sample rate.
				for (k = 0; k < 512 * 2 - 2; k += 2) Inter[k] = IOBuf_A[k/2];
				for (k = 0; k < 512 * 2 - 2; k += 2) Inter[k + 1] = IOBuf_B[k/2];
				if (FFT_ON == false)
				{
					// Only the first 447 interleaved samples are copied, which is the same span
					// that the Synchronization methods shift and keep.
					for (k = 0; k < 450 - 3; k++) IOBuf_AplusB[k] = Inter[k];
					if (Sourse_A == true)
					{
						if (SynchronizationA_plus_B(Null) == false)
						{
							done_A = 0;
						}
					}
				}
				else 	Measurements.FFT(ref Inter, Measurements.BufLength * 2, FFT_DIV, ref IOBuf_AplusB, ref Harm_A);
			}
			else
			{
				if (FFT_ON == false)
				{
					if (Invert_B)
					{
						// Inverting applies a second complement to the buffer, so the displayed
						// polarity of that channel flips. Both checkboxes are forced off while
						// interleave is on.
						for (k = 0; k < Measurements.BufLength - 1; k++) IOBuf_B[k] = (short)(~IOBuf_B[k]);
					}
					if (Invert_A)
					{
						for (k = 0; k < Measurements.BufLength - 1; k++) IOBuf_A[k] = (short)(~IOBuf_A[k]);
					}
					
					if (Sourse_A == true)
					{
						{
							// SynchronizationA shifts IOBuf_A in place and records the offset in
							// temp_Null_A. B is then shifted by temp_Null_A + 1, which keeps both
							// traces on the same time base. If the search fails, temp_Null_A keeps
							// its value from an earlier tick and B is still shifted by that value.
							if (SynchronizationA(Null) == false)
							{
								done_A = 0;
							}
							for (k = 0; k < 450 - 3; k++) IOBuf_B[k] = IOBuf_B[k + temp_Null_A + 1];
						}
					}
					else if (Sourse_B == true)
					{
						if (SynchronizationB(Null) == false) done_B = 0;
						for (k = 0; k < 450 - 3; k++) IOBuf_A[k] = IOBuf_A[k + temp_Null_B + 1];
					}

				}
				else
				{
					// In FFT mode the spectrum overwrites the sample buffer itself, and the
					// harmonic list goes to Harm_A or Harm_B for autoMeas_draw to read.
					Measurements.FFT(ref IOBuf_A, Measurements.BufLength, FFT_DIV, ref IOBuf_A, ref Harm_A);
					Measurements.FFT(ref IOBuf_B, Measurements.BufLength, FFT_DIV, ref IOBuf_B, ref Harm_B);
				}
			}
			if (done_A == 1 && done_B == 1) { Draw(); }
			// The counter runs from 0 to 50. On the tick where it reads 50 the post-increment test
			// is true and it goes back to 0.
			if (performance_count++ >= 50) { performance_count = 0; }
			TriggerInfoPictureBox.Refresh();
		}

		/// <summary>
		/// Sync_A 0 looks for a rising crossing and 1 for a falling one. Any other value counts as
		/// free-running: the method returns true and shifts nothing. The loop writes the class
		/// fields SpareByte and SpareInt, so other code that uses them sees the values left by the
		/// last search.
		/// </summary>
		public bool SynchronizationA(int Null)
		{
			if ((Sync_A == 0) || (Sync_A == 1))
			{
				// Only indices 8 to 62 are searched, because the loop stops below 512/8 - 1 = 63.
				// The first sample inside the window settles the result: if the slope is wrong,
				// the method returns false at once and does not look further.
				for (SpareByte = 8; SpareByte < 512 / 8 - 1; SpareByte++)
				{
					// The window is open on both sides and centred on Null minus the channel
					// offset. For example, Null 100 and Displase_A 20 accept values from 81 to
					// 119.
					if (IOBuf_A[SpareByte] > (Null - Displase_A - 10) && IOBuf_A[SpareByte] < (Null - Displase_A + 10))
					{
						if (Sync_A == 0)
						{
							// The slope is measured against the sample four positions later. For a
							// rising edge the later sample must be larger.
							if (IOBuf_A[SpareByte] < IOBuf_A[SpareByte + 4])
							{
								// 447 samples are copied down so that the buffer starts one sample
								// before the crossing. The buffer must hold at least 447 + 61
								// samples, which is the highest source index.
								for (SpareInt = 0; SpareInt < 450 - 3; SpareInt++) IOBuf_A[SpareInt] = IOBuf_A[SpareInt + SpareByte - 1];
								temp_Null_A = SpareByte - 1;
								return true;
							}
							return false;
						}
						else
						{
							if (Sync_A == 1)
							{
								if (IOBuf_A[SpareByte] > IOBuf_A[SpareByte + 4])
								{
									for (SpareInt = 0; SpareInt < 450 - 3; SpareInt++) IOBuf_A[SpareInt] = IOBuf_A[SpareInt + SpareByte - 1];
									temp_Null_A = SpareByte - 1;
									return true;
								}
								return false;
							}
						}
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// This is the same search as SynchronizationA but for channel B, using Sync_B, Displase_B
		/// and temp_Null_B. The tick shifts IOBuf_A by temp_Null_B + 1 after it.
		/// </summary>
		public bool SynchronizationB(int Null)
		{
			if ((Sync_B == 0) || (Sync_B == 1))
			{
				for (SpareByte = 8; SpareByte < 512 / 8 - 1; SpareByte++)
				{
					if (IOBuf_B[SpareByte] > (Null - Displase_B - 10) && IOBuf_B[SpareByte] < (Null - Displase_B + 10))
					{
						if (Sync_B == 0)
						{
							if (IOBuf_B[SpareByte] < IOBuf_B[SpareByte + 4])
							{
								for (SpareInt = 0; SpareInt < 450 - 3; SpareInt++) IOBuf_B[SpareInt] = IOBuf_B[SpareInt + SpareByte - 1];
								temp_Null_B = SpareByte - 1;
								return true;
							}
							return false;
						}
						else
						{
							if (Sync_B == 1)
							{
								if (IOBuf_B[SpareByte] > IOBuf_B[SpareByte + 4])
								{
									for (SpareInt = 0; SpareInt < 450 - 3; SpareInt++) IOBuf_B[SpareInt] = IOBuf_B[SpareInt + SpareByte - 1];
									temp_Null_B = SpareByte - 1;
									return true;
								}
								return false;
							}
						}
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// This runs the channel-A search over the interleaved buffer, using Sync_A and Displase_A.
		/// Here the shift starts at the crossing sample itself rather than one sample before it,
		/// and temp_Null_A holds that index.
		/// </summary>
		public bool SynchronizationA_plus_B(int Null)
		{
			if ((Sync_A == 0) || (Sync_A == 1))
			{
				for (SpareByte = 8; SpareByte < 512 / 8 - 1; SpareByte++)
				{
					if (IOBuf_AplusB[SpareByte] > (Null - Displase_A - 10) && IOBuf_AplusB[SpareByte] < (Null - Displase_A + 10))
					{
						if (Sync_A == 0)
						{
							if (IOBuf_AplusB[SpareByte] < IOBuf_AplusB[SpareByte + 4])
							{
								for (SpareInt = 0; SpareInt < 450 - 3; SpareInt++) IOBuf_AplusB[SpareInt] = IOBuf_AplusB[SpareInt + SpareByte];
								temp_Null_A = SpareByte;
								return true;
							}
							return false;
						}
						else
						{
							if (Sync_A == 1)
							{
								if (IOBuf_AplusB[SpareByte] > IOBuf_AplusB[SpareByte + 4])
								{
									for (SpareInt = 0; SpareInt < 450 - 3; SpareInt++) IOBuf_AplusB[SpareInt] = IOBuf_AplusB[SpareInt + SpareByte];
									temp_Null_A = SpareByte;
									return true;
								}
								return false;
							}
						}
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}
		
		private void Send_SMB_Data(ref byte[] SMB_DATA)
		{
		}
		
		/// <summary>
		/// Builds the 16-byte command packet. Byte 0 is the FIFO read flag, byte 3 the channel
		/// start flag, byte 9 the interleave mode and byte 10 the packed-read flag, and byte 15
		/// holds the 0x0D terminator. Every other byte stays 0, because a new array is zero-filled.
		/// </summary>
		public void Start_Chanels(byte interlive,byte read_fifo,byte start_chanel,byte read_packed)
		{
			int length = 16;
			byte[] BUFFEROUT = new byte[16];
			BUFFEROUT[0] = read_fifo;
			BUFFEROUT[1] = 0;
			BUFFEROUT[2] = 0;
			BUFFEROUT[3] = start_chanel;
			BUFFEROUT[8] = 0;
			BUFFEROUT[9] = interlive;
			BUFFEROUT[10] = read_packed;
			BUFFEROUT[15] = 0x0D;

			DriverInterface.Status = DriverInterface.Write(ref BUFFEROUT,length);
		}

		private void ScallingChange(object sender, EventArgs e)
		{
			// Horizontal scale follows the track bar value directly. Vertical scale is the value
			// divided by 10, so a bar value of 10 gives 1.0.
			Measurements.ScalingAX = Convert.ToSingle(ScallingAXtrackBar.Value);
			Measurements.ScalingBX = Convert.ToSingle(ScallingBXtrackBar.Value);
			Measurements.ScalingAY = ScallingAYtrackBar.Value/10f;
			Measurements.ScalingBY = ScallingBYtrackBar.Value/10f;
			scalingAXtextBox.Text = Measurements.ScalingAX.ToString();
			scalingBXtextBox.Text = Measurements.ScalingBX.ToString();
			scalingAYtextBox.Text = Measurements.ScalingAY.ToString();
			scalingBYtextBox.Text = Measurements.ScalingBY.ToString();
		}
		private void ScallingAYtrackBar_MouseDown(object sender, MouseEventArgs e)
		{
			// A right click sets the vertical bar back to 10, which is a scale of 1.0. The scale
			// itself changes only if ScallingChange is wired to that bar's value change.
			if (e.Button == MouseButtons.Right) ScallingAYtrackBar.Value = 10;
		}

		private void ScallingBYtrackBar_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) ScallingBYtrackBar.Value = 10;
		}

		private void text_ScallingChange(object sender, EventArgs e)
		{
			Measurements.ScalingAX = ScallingTextBoxSplit(scalingAXtextBox.Text);
			Measurements.ScalingBX = ScallingTextBoxSplit(scalingBXtextBox.Text);
			Measurements.ScalingAY = ScallingTextBoxSplit(scalingAYtextBox.Text);
			Measurements.ScalingBY = ScallingTextBoxSplit(scalingBYtextBox.Text);

			float max_cooficient;
			// The horizontal scroll bar is needed only when a trace is magnified. Its range
			// shrinks as the zoom grows: with a largest factor of 2 the maximum is 456 - 446/2 =
			// 233.
			if ((Measurements.ScalingAX > 1) || (Measurements.ScalingBX > 1))
			{
				if (Measurements.ScalingAX >= Measurements.ScalingBX) max_cooficient = Measurements.ScalingAX;
				else max_cooficient = Measurements.ScalingBX;
				hScrollBar1.Enabled = true;
				hScrollBar1.Maximum = (int)(456 - 446 / max_cooficient);
			}
			else
			{
				hScrollBar1.Enabled = false;
				hScrollBar1.Value = 0;
			}

			if ((Measurements.ScalingAY > 1) || (Measurements.ScalingBY > 1))
			{
				if (Measurements.ScalingAY >= Measurements.ScalingBY) max_cooficient =Measurements.ScalingAY;
				else max_cooficient = Measurements.ScalingBY;
				vScrollBar1.Enabled = true;
				// The vertical range grows with the zoom, so a factor of 2 gives a maximum of
				// 1024. The position is centred at 512.
				vScrollBar1.Maximum = (int)(512 * max_cooficient);
				vScrollBar1.Value = vScrollBar1.Maximum / 2;
			}
			else
			{
				vScrollBar1.Value = vScrollBar1.Maximum/2;
				vScrollBar1.Enabled = false;
			}
		
			Info_Refresh();
		}

		/// <summary>
		/// The first digit group is the integer part and the second the fraction, divided by 10 per
		/// digit: "1.5" gives 1.5, "1.25" gives 1 + 25 / 100 = 1.25, and "3" returns 3.
		/// </summary>
		private float ScallingTextBoxSplit(string scalingText)
		{
			char[] delimiterChars = { ',', ' ' ,'.'};
			// Comma, space and dot all separate groups. Two separators in a row, or one at either
			// end, produce an empty group, and the method then returns 0. A group with a character
			// that is not a digit is skipped. Each group has to fit in a short (at most 32767),
			// because Convert.ToInt16 throws when it does not.
			string[] words = scalingText.Split(delimiterChars);
			float Integer = 0;
			float Floot = 0;
			float should_int = 0;
			bool should_divide = false;
			float divider=1.0f;

			foreach (string word in words)
			{
				if (word.Length > 0)
				{
					if (IsAllDigits(word))
					{
						// The divider follows this group's length only, so it fits the fraction.
						divider = 1.0f;
						if(word.Length > 1)
						{
							should_divide = true;
							divider = 10.0f;
						}
						if (word.Length > 2)
						{
							should_divide = true;
							divider = 100.0f;
						}
						if (word.Length > 3)
						{
							should_divide = true;
							divider = 1000.0f;
						}
						if (word.Length > 4)
						{
							should_divide = true;
							divider = 10000.0f;
						}

						short INT_word= System.Convert.ToInt16(word);
						// Groups alternate between the integer and fraction slots. With three
						// groups such as "1.2.3", the third one becomes the integer again and the
						// method returns 3.
						if (should_int == 0)
						{
							should_int = 1;
							Integer = INT_word;
						}
						else
						{
							should_int = 0;
							Floot = INT_word;
						}
					}
				}
				else return 0;
			}
			if (should_int == 1) return Integer;
			else 
				if (should_divide == true) return (Integer + Floot / 10 / divider);
				else return (Integer + Floot / 10);
		}
		private void InvertA_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			if (InvertA_checkBox.Checked == true) Invert_A = true;
			else Invert_A = false;
		}

		private void InvertB_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			if (InvertB_checkBox.Checked == true) Invert_B = true;
			else Invert_B = false;
		}

		private void Interlive_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			int length = 16;
			byte[] BUFFEROUT = new byte[16];
			byte Interlive_byte = 1;

			// The timer is paused so that no tick runs while the settings and the device are
			// changing. It is set back to its earlier state at the end, so a stopped acquisition
			// stays stopped.
			bool R_USB_flag = Read_USB_Timer.Enabled;
			Read_USB_Timer.Enabled = false;

			if (Interlive_checkBox.Checked == true)
			{
				// Interleave uses both ADCs for a single trace. The math setting, the invert
				// options and the channel-B scaling are switched off because they do not apply to
				// that combined trace.
				MATH_comboBox.Text = "NONE";
				MATH_comboBox.Enabled = false;
				MATH_Enable = true;
				InvertA_checkBox.Checked = false;
				InvertB_checkBox.Checked = false;
				InvertA_checkBox.Enabled = false;
				InvertB_checkBox.Enabled = false;

				ScallingBXtrackBar.Enabled = false;
				scalingBXtextBox.Enabled = false;
				ScallingBYtrackBar.Enabled = false;
				scalingBYtextBox.Enabled = false;

				Interlive_ON = true;
				Interlive_byte = 0;
				// In FFT mode the horizontal scale is based on the full buffer length when
				// interleave is on, and on half of it when interleave is off.
				if (Measurements.Mode == "FFT")
				{
					Measurements.FFT_Scaling = Measurements.ScreenW / Measurements.BufLength;
				}
				Measurements.Interlive_on_cooficient = 2;
				if (Properties.Settings.Default.Interlive_warning == true)
				{
					Interlive_ON_warning IntWarn = new Interlive_ON_warning();
					IntWarn.ShowDialog();
					IntWarn.Dispose();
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
				hScrollBar1.Enabled = false;
				hScrollBar1.Maximum = 0;
				Measurements.Interlive_on_cooficient = 1;
				if (Measurements.Mode == "FFT")
				{
					Measurements.FFT_Scaling = Measurements.ScreenW / (Measurements.BufLength / 2);
				}
			}
			
			BUFFEROUT[0] = 0;
			BUFFEROUT[1] = 0;
			BUFFEROUT[2] = 0;
			// This packet holds only the interleave byte and the terminator. It sends 0 when
			// interleave is switched on and 1 when it is switched off.
			BUFFEROUT[9] = Interlive_byte;
			BUFFEROUT[15] = 0x0D;

			DriverInterface.Status = DriverInterface.Write(ref BUFFEROUT, length);

			Info_Refresh();

			Read_USB_Timer.Enabled = R_USB_flag;

			}

		/// <summary>
		/// Draws text overlays for each measurement that is enabled in Measure_param. Channel A
		/// goes in the upper rows and channel B in the lower rows, depending on Sourse_Measurments.
		/// Adding dim_color to each colour component makes the text a lighter version of its trace
		/// colour.
		/// </summary>
		private void autoMeas_draw()
		{
			const double dim_color = 0.7;
			string[] resultPostfix = new string[20];
			string[] volts = new string[20];
			short[] fftOut = new short[1024];

			float Max_A=0, Min_A=0, Max_B=0, Min_B=0;

			byte FFT_AUTO_MEAS;
			int i;

			if (Measure_param[0] == true)																// Show Harmonics Info
			{
				// Outside FFT mode the spectrum goes into the scratch array fftOut, so the sample
				// buffers are left intact. In FFT mode Harm_A and Harm_B from the last tick are
				// reused.
				if (FFT_ON == false)
				{
					Measurements.FFT(ref IOBuf_A, Measurements.BufLength, FFT_DIV, ref fftOut, ref Harm_A);
					Measurements.FFT(ref IOBuf_B, Measurements.BufLength, FFT_DIV, ref fftOut, ref Harm_B);
				}

				FFT_AUTO_MEAS = 0;
				// Labels for channel A fill slots 0 to 8 and labels for channel B fill slots 10 to
				// 18. harm_raz also fills Harm_A1 and Harm_B1, which the loops below read from.
				// Only the first five harmonics of each channel are printed.
				for (i = 0; i < 9; i++) resultPostfix[i] = Measurements.harm_raz("frequency", i, FFT_AUTO_MEAS, ref Harm_A, ref Harm_A1, ref Harm_B, ref Harm_B1);
				for (i = 0; i < 9; i++) volts[i] = Measurements.harm_raz("Volts", i, FFT_AUTO_MEAS, ref Harm_A, ref Harm_A1, ref Harm_B, ref Harm_B1);

				FFT_AUTO_MEAS = 1;
				for (i = 0; i < 9; i++) resultPostfix[i + 10] = Measurements.harm_raz("frequency", i, FFT_AUTO_MEAS, ref Harm_A, ref Harm_A1, ref Harm_B, ref Harm_B1);
				for (i = 0; i < 9; i++) volts[i + 10] = Measurements.harm_raz("Volts", i, FFT_AUTO_MEAS, ref Harm_A, ref Harm_A1, ref Harm_B, ref Harm_B1);

				if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH")
				{
					Tao.OpenGl.Gl.glColor3d(A_COLOR_R + dim_color, A_COLOR_G + dim_color, A_COLOR_B + dim_color);
					PrintText2D(365, 190, "[ FFT A: ]");
					for (i = 0; i < 5; i++)
					{
						decimal BufPS_1 = Math.Round(Convert.ToDecimal(Harm_A1[i].frencury), 1);
						decimal BufPS_2 = Math.Round(Convert.ToDecimal(Harm_A1[i].value), 1);
						PrintText2D(340, 165 - i * 25, BufPS_1.ToString() + resultPostfix[i]);
						PrintText2D(390, 165 - i * 25, BufPS_2.ToString() + volts[i]);
					}
				}

				if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH")
				{
					Tao.OpenGl.Gl.glColor3d(B_COLOR_R + dim_color, B_COLOR_G + dim_color, B_COLOR_B + dim_color);
					PrintText2D(365, -30, "[ FFT B: ]");
					for (i = 0; i < 5; i++)
					{
						decimal BufPS_1 = Math.Round(Convert.ToDecimal(Harm_B1[i].frencury), 1);
						decimal BufPS_2 = Math.Round(Convert.ToDecimal(Harm_B1[i].value), 1);
						PrintText2D(340, -55 - i * 25, BufPS_1.ToString() + resultPostfix[i + 10]);
						PrintText2D(390, -55 - i * 25, BufPS_2.ToString() + volts[i + 10]);
					}
				}
			}

			if (Measure_param[1] == true)																// Show Duty Cycle Info
			{
				float duty;
				decimal BufPS;
				if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH")
				{
					// The first argument selects the channel, 0 for A and 1 for B. Every
					// measurement call in this method passes the full BufLength.
					duty = Measurements.Duty_Cycle(0, Measurements.BufLength, ref IOBuf_A);
					BufPS = Math.Round(Convert.ToDecimal(duty), 2);
					Tao.OpenGl.Gl.glColor3d(A_COLOR_R + dim_color, A_COLOR_G + dim_color, A_COLOR_B + dim_color);
					PrintText2D(010, 230, "Duty " + BufPS.ToString() + "%");
				}

				if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH")
				{
					duty = Measurements.Duty_Cycle(1, Measurements.BufLength, ref IOBuf_B);
					BufPS = Math.Round(Convert.ToDecimal(duty), 2);
					Tao.OpenGl.Gl.glColor3d(B_COLOR_R + dim_color, B_COLOR_G + dim_color, B_COLOR_B + dim_color);
					PrintText2D(010, -240, "Duty " + BufPS.ToString() + "%");
				}
			}

			string vavg_out;
			if (Measure_param[2] == true)																// Show VAVG Info
			{
				vavg_out = "";
				if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH") 
				{
					Measurements.vavg(0, Measurements.BufLength, ref IOBuf_A, ref vavg_out);
					Tao.OpenGl.Gl.glColor3d(A_COLOR_R + dim_color, A_COLOR_G + dim_color, A_COLOR_B + dim_color);
					PrintText2D(065, 230, "Vavg  " + vavg_out);
				}
				
				if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH")
				{
					Measurements.vavg(1, Measurements.BufLength, ref IOBuf_B, ref vavg_out);
					Tao.OpenGl.Gl.glColor3d(B_COLOR_R + dim_color, B_COLOR_G + dim_color, B_COLOR_B + dim_color);
					PrintText2D(065, -240, "Vavg  " + vavg_out);
				}
			}

			float[] value;
			int[] position;
			string Minus_A;
			string Minus_B; 

			if (Measure_param[3] == true)																// Show VPP Info
			{
				value = new float[3];
				position = new int[10];

				if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH")
				{
					// Null_Max_Min fills value. Vp-p is value[0] minus value[1]. Both values are
					// also kept in Max_A and Min_A so that the Vmin/Vmax block can reuse them
					// without a second scan.
					Measurements.Null_Max_Min(0, Measurements.BufLength, 0, ref IOBuf_A, ref position, ref value, 0, Measurements.BufLength - 1);
				float vpp = value[0] - value[1];
				Max_A = value[1];
				Min_A = value[0];
				Minus_A = Measurements.razm_string_result(vpp, 0);
				Tao.OpenGl.Gl.glColor3d(A_COLOR_R + dim_color, A_COLOR_G + dim_color, A_COLOR_B + dim_color);
				PrintText2D(150, 230, "Vp-p  " + Minus_A);
				}

				if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH")
				{
					Measurements.Null_Max_Min(1, Measurements.BufLength, 0, ref IOBuf_B, ref position, ref value, 0, Measurements.BufLength - 1);
					float vpp = value[0] - value[1];
					Max_B = value[1];
					Min_B = value[0];
					Minus_B = Measurements.razm_string_result(vpp, 1);
					Tao.OpenGl.Gl.glColor3d(B_COLOR_R + dim_color, B_COLOR_G + dim_color, B_COLOR_B + dim_color);
					PrintText2D(150, -240, "Vp-p  " + Minus_B);
				}
			}

			if (Measure_param[5] == true)																// Show Vmin Vmax Info
			{
				string Max;
				string Min;
				if (Measurements.Sourse_Measurments == "CH A" || Measurements.Sourse_Measurments == "BOTH CH")
				{
				// When Vp-p is also enabled, the values cached above are reused. Otherwise the
				// buffer is scanned again with fresh arrays.
				if (Measure_param[3] == true)
				{
					Max = Measurements.razm_string_result(Max_A, 0);
					Min = Measurements.razm_string_result(Min_A, 0);
				}
				else
				{
					value = new float[3];
					position = new int[10];
					Measurements.Null_Max_Min(0, Measurements.BufLength, 0, ref IOBuf_A, ref position, ref value, 0, Measurements.BufLength - 1);
					Max_A = value[1];
					Min_A = value[0];
					Max = Measurements.razm_string_result(Max_A, 0);
					Min = Measurements.razm_string_result(Min_A, 0);
				}
				Tao.OpenGl.Gl.glColor3d(A_COLOR_R + dim_color, A_COLOR_G + dim_color, A_COLOR_B + dim_color);
				PrintText2D(235, 230, "Vmax  " + Min);
				PrintText2D(315, 230, "Vmin  " + Max);
				}

				if (Measurements.Sourse_Measurments == "CH B" || Measurements.Sourse_Measurments == "BOTH CH")
				{
					if (Measure_param[3] == true)
					{
						Max = Measurements.razm_string_result(Max_B, 1);
						Min = Measurements.razm_string_result(Min_B, 1);
					}
					else
					{
						value = new float[3];
						position = new int[10];
						Measurements.Null_Max_Min(1, Measurements.BufLength, 0, ref IOBuf_B, ref position, ref value, 0, Measurements.BufLength - 1);
						Max_B = value[1];
						Min_B = value[0];
						Max = Measurements.razm_string_result(Max_B, 1);
						Min = Measurements.razm_string_result(Min_B, 1);
					}
					Tao.OpenGl.Gl.glColor3d(B_COLOR_R + dim_color, B_COLOR_G + dim_color, B_COLOR_B + dim_color);
					PrintText2D(235, -240, "Vmax  " + Min);
					PrintText2D(315, -240, "Vmin  " + Max);
				}
			}
		}
		/// <summary>
		/// These two options redraw at once. The Vavg, Vp-p and Vmin/Vmax options below only update
		/// their flags and show up on the next Draw.
		/// </summary>
		private void FFT_Harmonics__ToolStripMenuItem_Click(object sender, EventArgs e)				// FFT_Harmonics
		{
			Measure_param[0] = FFT_Harmonics__ToolStripMenuItem.Checked;
			Draw();
		}
		private void dutyCycleToolStripMenuItem_Click(object sender, EventArgs e)					// DutyCycle
		{
			Measure_param[1] = dutyCycleToolStripMenuItem.Checked;
			Draw();
		}
		private void vavgToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Measure_param[2] = vavgToolStripMenuItem.Checked;
		}
		private void vppToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Measure_param[3] = vppToolStripMenuItem.Checked;
		}
		private void vminVmaxToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Measure_param[5] = vminVmaxToolStripMenuItem.Checked;
		}
		/// <summary>
		/// Sets or clears the four group menu items together. Only slots 2, 3 and 5 of
		/// Measure_param are copied from them here.
		/// </summary>
		private void allGroupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (allGroupToolStripMenuItem.Checked)
			{
				vavgToolStripMenuItem.Checked = true;
				vppToolStripMenuItem.Checked = true;
				vrmsToolStripMenuItem.Checked = true;
				vminVmaxToolStripMenuItem.Checked = true;
			}
			else
			{
				vavgToolStripMenuItem.Checked = false;
				vppToolStripMenuItem.Checked = false;
				vrmsToolStripMenuItem.Checked = false;
				vminVmaxToolStripMenuItem.Checked = false;
			}
			Measure_param[2] = vavgToolStripMenuItem.Checked;
			Measure_param[3] = vppToolStripMenuItem.Checked;
			Measure_param[5] = vminVmaxToolStripMenuItem.Checked;
		}
		private void Sourse_MeasurmentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			auto_measurments = true;
			cHAToolStripMenuItem.Checked = false;
			cHBToolStripMenuItem.Checked = false;
			bOTHCHToolStripMenuItem.Checked = false;
			oFFToolStripMenuItem.Checked = false;
			// One handler serves all four source items and tells them apart by sender Name. Any
			// item other than A, B or both turns the measurements off.
			if (((ToolStripMenuItem)sender).Name == cHAToolStripMenuItem.Name)
			{
				Measurements.Sourse_Measurments = "CH A";
				cHAToolStripMenuItem.Checked = true;
			}
			else if (((ToolStripMenuItem)sender).Name == cHBToolStripMenuItem.Name)
			{
				Measurements.Sourse_Measurments = "CH B";
				cHBToolStripMenuItem.Checked = true;
			}
			else if (((ToolStripMenuItem)sender).Name == bOTHCHToolStripMenuItem.Name)
			{
				Measurements.Sourse_Measurments = "BOTH CH";
				bOTHCHToolStripMenuItem.Checked = true;
			}
			else
			{
				Measurements.Sourse_Measurments = "NONE";
				oFFToolStripMenuItem.Checked = true;
				auto_measurments = false;
			}
			Draw();
		}

	private void MATH_comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// MATH_Enable is set first and is cleared only for "NONE". Text that matches no case
			// leaves it true and leaves Math_Operation unchanged.
			MATH_Enable = true;
			switch(MATH_comboBox.Text)
			{
				case ("NONE"):
					MATH_Enable = false;
					Math_Operation = 0;
					break;
				case ("A + B"):
					Math_Operation = 1;
					break;
				case ("A - B"):
					Math_Operation = 2;
					break;
				case ("A * B"):
					Math_Operation = 3;
					break;
				case ("A / B"):
					Math_Operation = 4;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Draws a round dial. It has an outline arc over 270 degrees, tick marks from radius 40 to
		/// 45 around the centre (45,45), a grey and a gold disk, and a needle from the stored
		/// cursor point to the centre.
		/// </summary>
		private void ControlPictureBox_Paint(object sender, PaintEventArgs e)
		{
			SolidBrush Yello_Br = new SolidBrush(Color.Gold);
			SolidBrush Gray_Br = new SolidBrush(Color.Gray);
			SolidBrush Red_Br = new SolidBrush(Color.OrangeRed);
			Pen thick_bc=new Pen (Color.Black,2);
			Pen thin_bc=new Pen (Color.Black,1);
			Font font_1 = new Font("Times New Roman", 13);
			
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			
			// When the mouse is not held, the value text is drawn in the control background
			// colour, which hides it. It is drawn in orange-red only while the mouse is held.
			if(Control_MouseDown == false){
				Red_Br.Color = SystemColors.Control;
				e.Graphics.DrawString(Control_PictureBox_Value, font_1, Red_Br, new PointF(5, 68));
			}

			e.Graphics.DrawPie(thin_bc,5,5,80,80,135,270);

			for (double angle_DWNLINE = 0; angle_DWNLINE < Math.PI; angle_DWNLINE += Math.PI * 0.05)
			{
				float POINT_1_X = 45 + Convert.ToSingle( 40 * Math.Cos (angle_DWNLINE));
				// y is computed from x on a circle of radius 40 (1600 = 40²), and 2025 and 2116
				// are 45² and 46². Subtracting the square root puts the ticks of this loop on the
				// upper half. The loops below add it to put their ticks on the lower half, at the
				// left and right ends of the arc.
				float POINT_1_Y = Convert.ToSingle(45 - Math.Sqrt(1600 - Math.Pow((POINT_1_X - 45), 2)));
				
				float POINT_2_X = Convert.ToSingle(45 + 45 * Math.Cos(angle_DWNLINE));
				float POINT_2_Y = Convert.ToSingle(45 - Math.Sqrt(2025 - Math.Pow((POINT_2_X - 45), 2)));
				

				e.Graphics.DrawLine(new Pen(Color.Gray, 1),
					POINT_1_X, POINT_1_Y,
					POINT_2_X, POINT_2_Y);
			}
			for (double angle_DWNLINE = Math.PI; angle_DWNLINE <= Math.PI * 1.25; angle_DWNLINE += Math.PI * 0.05)
			{
				float POINT_1_X = Convert.ToSingle(45 + 40 * Math.Cos(angle_DWNLINE));
				float POINT_1_Y = Convert.ToSingle(45 + Math.Sqrt(1600 - Math.Pow((POINT_1_X - 45), 2)));

				float POINT_2_X;
				float POINT_2_Y;
				if (angle_DWNLINE == Math.PI * 1.25f)
				{
					POINT_2_X = Convert.ToSingle(45 + 46 * Math.Cos(angle_DWNLINE));
					POINT_2_Y = Convert.ToSingle(45 + Math.Sqrt(2116 - Math.Pow((POINT_2_X - 45), 2)));
				}
				else
				{
					POINT_2_X = Convert.ToSingle(45 + 45 * Math.Cos(angle_DWNLINE));
					POINT_2_Y = Convert.ToSingle(45 + Math.Sqrt(2025 - Math.Pow((POINT_2_X - 45), 2)));
				}
				e.Graphics.DrawLine(new Pen(Color.Gray, 1),
					POINT_1_X, POINT_1_Y,
					POINT_2_X, POINT_2_Y);
			}
			

			for (double angle_DWNLINE = Math.PI * 1.75; angle_DWNLINE < Math.PI * 2; angle_DWNLINE += Math.PI * 0.05)
			{
				float POINT_1_X = Convert.ToSingle(45 + 40 * Math.Cos(angle_DWNLINE));
				float POINT_1_Y = Convert.ToSingle(45 + Math.Sqrt(1600 - Math.Pow((POINT_1_X - 45), 2)));

				float POINT_2_X;
				float POINT_2_Y;
				if (angle_DWNLINE == Math.PI * 1.75f)
				{
					POINT_2_X = Convert.ToSingle(45 + 46 * Math.Cos(angle_DWNLINE));
					POINT_2_Y = Convert.ToSingle(45 + Math.Sqrt(2116 - Math.Pow((POINT_2_X - 45), 2)));
				}
				else
				{
					POINT_2_X = Convert.ToSingle(45 + 45 * Math.Cos(angle_DWNLINE));
					POINT_2_Y = Convert.ToSingle(45 + Math.Sqrt(2025 - Math.Pow((POINT_2_X - 45), 2)));
				}
				e.Graphics.DrawLine(new Pen(Color.Gray, 1),
					POINT_1_X, POINT_1_Y,
					POINT_2_X, POINT_2_Y);
			}
			

			
			e.Graphics.FillEllipse(Gray_Br,10,10,70,70);
			e.Graphics.DrawEllipse(thin_bc,10,10,70,70);

			e.Graphics.FillEllipse(Yello_Br, 20,20,50,50);
			e.Graphics.DrawEllipse(new Pen(Color.Black,2),20,20,50,50);

			// The needle is drawn after the disks so that it stays on top of them.
			e.Graphics.DrawLine(new Pen(Color.LightSteelBlue, 3), curent_ControlPicture_Cursor_X, curent_ControlPicture_Cursor_Y, 45, 45);
			if (Control_MouseDown == true)
			{
				e.Graphics.DrawString(Control_PictureBox_Value, font_1, Red_Br, new PointF(5, 68));
			}
		}
		private void ControlPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			// Sets only the flag that Paint reads. Nothing in this handler starts a repaint.
			Control_MouseDown = true;
		}
	}
}
