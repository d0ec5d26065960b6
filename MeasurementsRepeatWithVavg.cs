/*
 * Turns two channels of captured samples into cursor readouts, a spectrum with harmonic data, mean
 * voltage, duty cycle and channel arithmetic, keeping every setting and result in static fields.
 * For each click, Cursors calls CursorCoordinate to turn the screen point into a time or frequency
 * and a voltage read from the sample under it. It then calls CursorsValues or CursorsValues_FFT to
 * format text, and finally stores the reading in one of two cursor slots. The scaling fields
 * (devX, devY, ScreenH, Scaling*, Volt_*_DIV, Sweep_divisor, Mode) must be set before these calls.
 * FFT feeds a real buffer to FourierTransform.RealForward and derives magnitudes, the peak bin and
 * its multiples. Null_Max_Min scans a buffer for extremes, the mean and near-zero samples, serving
 * Duty_Cycle and vavg.
 */
using System;
using ElteMex.Properties;
namespace ElteMex
{
	internal class Measurements
	{
		/// <summary>
		/// Scratch reading written by CursorCoordinate on every click and copied into coord_Cursor1
		/// or coord_Cursor2 by Cursors; pntCoordCursor holds the matching pixel position.
		/// </summary>
		private static CursorCoords coord_Cursor = default(CursorCoords);
		public static CursorCoords pntCoordCursor = default(CursorCoords);
		public static CursorCoords coord_Cursor1 = default(CursorCoords);
		public static CursorCoords pntCoordCursor1 = default(CursorCoords);
		public static CursorCoords coord_Cursor2 = default(CursorCoords);
		public static CursorCoords pntCoordCursor2 = default(CursorCoords);
		private static double[] FFT_Int_Buf = new double[FFTlength];
		public static double[] FFT_Buf = new double[FFTlength];
		public static float[] Harmonic_Value = new float[20];
		public static int SyncBuffer = 0;
		public static int FFTlength = 256;
		public static int BufLength = 512;
		public static int Sweep_divisor = 1;
		public static int MaxSampleRate = 50000000;
		public static double ScreenH;
		public static double ScreenW;
		public static double nsPoint = 20.0;
		public static double nsFFTPoint = 97656.25;
		public static double devX;
		public static double devY;
		public static double FFT_Scaling = 1.0;
		public static float ScalingAX = 1f;
		public static float ScalingAY = 1f;
		public static float ScalingBX = 1f;
		public static float ScalingBY = 1f;
		public static float Interlive_on_cooficient = 1f;
		public static float Volt_A_DIV = 1f;
		public static float Volt_B_DIV = 1f;
		public static float FFT_Frencuery = 0f;
		/// <summary>
		/// Slot selector for Cursors: it starts at 2, and each click moves it 2 to 0 to 1 and then
		/// 1 to 2, so clicks alternate between filling cursor 1 and cursor 2.
		/// </summary>
		public static byte Cursor = 2;
		public static string Mode;
		public static string Sourse_Measurments = "NONE";
		public static string TimeDeltaA;
		public static string TimeDeltaB;
		public static string VoltDeltaA;
		public static string VoltDeltaB;
		public static string time1A = " ns";
		public static string time2A = " ns";
		public static string time1B = " ns";
		public static string time2B = " ns";
		public static string timeA;
		public static string timeB;
		public static string frencuery_time_A = "0";
		public static string frencuery_time_B = "0";
		public static string frencuery_A = " kHz";
		public static string frencuery_B = " kHz";
		public static string Volts_A;
		public static string Volts_B;
		public static string A_Y2_Y1;
		public static string B_Y2_Y1;
		private const int SUCCESS = 0;
		private const int ERROR = 1;
		public static int Status = 0;
		public static Point2D tempCursCoord1 = default(Point2D);
		public static Point2D tempCursCoord2 = default(Point2D);
		public void main(ref byte[] lpBuffer, ref int lpdwBytesReturned)
		{
		}
		/// <summary>
		/// Formatting runs before the switch below stores the new reading, so the deltas in
		/// CursorsValues compare the two slots as they stood before this click, while Xa/Ya
		/// describe the current click.
		/// </summary>
		public static void Cursors(Point2D X_Y, ref short[] tmpBuf_A, ref short[] tmpBuf_B)
		{
			CursorCoordinate(X_Y, ref tmpBuf_A, ref tmpBuf_B, Mode);
			if (Mode == "FFT")
			{
				CursorsValues_FFT();
			}
			else
			{
				CursorsValues();
			}
			// On the first click Cursor is 2, becomes 0 here and case 0 stores slot 1; on the next
			// click it is 1 and case 1 stores slot 2. The click that fills slot 1 records its
			// point in tempCursCoord2.
			if (Cursor == 2)
			{
				Cursor = 0;
				tempCursCoord2.X = X_Y.X;
				tempCursCoord2.Y = X_Y.Y;
			}
			else
			{
				tempCursCoord1.X = X_Y.X;
				tempCursCoord1.Y = X_Y.Y;
			}
			switch (Cursor)
			{
			case 0:
				coord_Cursor1 = coord_Cursor;
				pntCoordCursor1 = pntCoordCursor;
				Cursor = 1;
				break;
			case 1:
				coord_Cursor2 = coord_Cursor;
				pntCoordCursor2 = pntCoordCursor;
				Cursor = 2;
				break;
			}
		}
		/// <summary>
		/// Sets only coord_Cursor and pntCoordCursor. The Mode parameter shadows the static field
		/// of the same name.
		/// </summary>
		public static void CursorCoordinate(Point2D X_Y, ref short[] tmpBuf_A, ref short[] tmpBuf_B, string Mode)
		{
			// Nanoseconds per sample, recomputed on each call: at 50,000,000 samples per second it
			// is 1e9 / 5e7 = 20 ns.
			nsPoint = 1.0 / MaxSampleRate * Math.Pow(10.0, 9.0);
			pntCoordCursor.xA = devX * X_Y.X;
			pntCoordCursor.yA = ScreenH - devY * X_Y.Y;
			// Non-positive scalings are reset to 1 because they divide both the X conversions and
			// the buffer indices below.
			if (ScalingAX <= 0.0)
			{
				ScalingAX = 1f;
			}
			if (ScalingBX <= 0.0)
			{
				ScalingBX = 1f;
			}
			if (Mode == "FFT")
			{
				// In FFT mode, nsFFTPoint equals 2.5e7 / 256, the Hz-per-bin step used in FFT(),
				// so xA/B hold a frequency in Hz here.
				coord_Cursor.xA = pntCoordCursor.xA * (nsFFTPoint / FFT_Scaling / Sweep_divisor / ScalingAX);
				coord_Cursor.xB = pntCoordCursor.xA * (nsFFTPoint / FFT_Scaling / Sweep_divisor / ScalingBX);
			}
			else
			{
				// Time mode gives nanoseconds: pixel 100 with divisor 1, scaling 1 and coefficient
				// 1 gives 100 * 20 = 2000 ns, later shown in us.
				coord_Cursor.xA = pntCoordCursor.xA * (Sweep_divisor / (ScalingAX * Interlive_on_cooficient) * nsPoint);
				coord_Cursor.xB = pntCoordCursor.xA * (Sweep_divisor / (ScalingBX * Interlive_on_cooficient) * nsPoint);
			}
			// The clamp to 1..511 happens after the time conversion, so the time uses the raw
			// pixel while the sample lookup uses the clamped one.
			if (pntCoordCursor.xA < 1.0)
			{
				pntCoordCursor.xA = 1.0;
			}
			else
			{
				if (pntCoordCursor.xA > 511.0)
				{
					pntCoordCursor.xA = 511.0;
				}
			}
			// The sample index is the pixel divided by the channel scaling, truncated: pixel 300
			// with ScalingAX 2 reads tmpBuf_A[150].
			double tmpPntY_A = tmpBuf_A[(int)(pntCoordCursor.xA / ScalingAX)];
			double tmpPntY_B = tmpBuf_B[(int)(pntCoordCursor.xA / ScalingBX)];
			if (tmpPntY_A == 127.0)
			{
				tmpPntY_A += 1.0;
			}
			if (tmpPntY_B == 127.0)
			{
				tmpPntY_B += 1.0;
			}
			// The voltage is in the microvolt units that the formatting expects: sample 255 at
			// Volt_A_DIV 1 gives 1,000,000, shown as volts.
			coord_Cursor.yA = tmpPntY_A * Volt_A_DIV * 1000000.0 / 255.0;
			coord_Cursor.yB = tmpPntY_B * Volt_B_DIV * 1000000.0 / 255.0;
			// With this scope setting both voltages are doubled after scaling.
			if (Settings.Default.VersionScope == "Osc V2.0")
			{
				coord_Cursor.yA *= 2.0;
				coord_Cursor.yB *= 2.0;
			}
		}
		/// <summary>
		/// Deltas are taken as absolute values. Times above 1e6 ns show in ms and above 1e3 ns in
		/// us, else ns. Each frequency number is scaled to match the unit chosen later in
		/// frencuery_time_A/B.
		/// </summary>
		public static void CursorsValues()
		{
			double A1 = coord_Cursor2.xA - coord_Cursor1.xA;
			double B1 = coord_Cursor2.xB - coord_Cursor1.xB;
			double Ca1 = coord_Cursor2.yA + -coord_Cursor1.yA;
			double Ca2 = coord_Cursor2.yB + -coord_Cursor1.yB;
			if (A1 < 0.0)
			{
				A1 = Math.Abs(A1);
			}
			if (B1 < 0.0)
			{
				B1 = Math.Abs(B1);
			}
			if (Ca1 < 0.0)
			{
				Ca1 = Math.Abs(Ca1);
			}
			if (Ca2 < 0.0)
			{
				Ca2 = Math.Abs(Ca2);
			}
			// Example: A1 = 2500 ns takes the us branch, giving TimeDeltaA "2.5 us" and frequency
			// 1e6 / 2500 = 400, which the unit test below labels kHz.
			if (A1 > 1000000.0)
			{
				TimeDeltaA = Decimal.Round(Convert.ToDecimal(A1 / 1000000.0), 2).ToString() + " ms";
				frencuery_A = Decimal.Round(Convert.ToDecimal(1.0E+09 / A1), 2).ToString();
			}
			else
			{
				if (A1 > 1000.0)
				{
					TimeDeltaA = Decimal.Round(Convert.ToDecimal(A1 / 1000.0), 2).ToString() + " us";
					frencuery_A = Decimal.Round(Convert.ToDecimal(1000000.0 / A1), 2).ToString();
				}
				else
				{
					TimeDeltaA = Decimal.Round(Convert.ToDecimal(A1), 2).ToString() + " ns";
					if (A1 == 0.0)
					{
						frencuery_A = " ";
					}
					else
					{
						frencuery_A = Decimal.Round(Convert.ToDecimal(1000.0 / (A1 + 0.001)), 2).ToString();
					}
				}
			}
			if (B1 > 1000000.0)
			{
				TimeDeltaB = Decimal.Round(Convert.ToDecimal(B1 / 1000000.0), 2).ToString() + " ms";
				frencuery_B = Decimal.Round(Convert.ToDecimal(1.0E+09 / B1), 2).ToString();
			}
			else
			{
				if (B1 > 1000.0)
				{
					TimeDeltaB = Decimal.Round(Convert.ToDecimal(B1 / 1000.0), 2).ToString() + " us";
					frencuery_B = Decimal.Round(Convert.ToDecimal(1000000.0 / B1), 2).ToString();
				}
				else
				{
					TimeDeltaB = Decimal.Round(Convert.ToDecimal(B1), 2).ToString() + " ns";
					if (B1 == 0.0)
					{
						frencuery_B = " ";
					}
					else
					{
						frencuery_B = Decimal.Round(Convert.ToDecimal(1000.0 / (B1 + 0.001)), 2).ToString();
					}
				}
			}
			// A zero delta on either channel blanks both frequency unit strings.
			if (A1 == 0.0 || B1 == 0.0)
			{
				frencuery_time_A = " ";
				frencuery_time_B = " ";
			}
			else
			{
				// 1000/A1 > 1 means a period under 1000 ns, which is the MHz band used for the
				// value above.
				if (1000.0 / A1 > 1.0)
				{
					frencuery_time_A = " MHz";
				}
				else
				{
					if (1000000.0 / A1 > 1.0)
					{
						frencuery_time_A = " kHz";
					}
					else
					{
						frencuery_time_A = " Hz";
					}
				}
				if (1000.0 / B1 > 1.0)
				{
					frencuery_time_B = " MHz";
				}
				else
				{
					if (1000000.0 / B1 > 1.0)
					{
						frencuery_time_B = " kHz";
					}
					else
					{
						frencuery_time_B = " Hz";
					}
				}
			}
			// Absolute cursor positions are rounded to one decimal, unlike the deltas, which use
			// two.
			if (coord_Cursor.xA > 1000000.0)
			{
				coord_Cursor.Xa = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000000.0), 1).ToString() + " ms";
			}
			else
			{
				if (coord_Cursor.xA > 1000.0)
				{
					coord_Cursor.Xa = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000.0), 1).ToString() + " us";
				}
				else
				{
					coord_Cursor.Xa = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA), 1).ToString() + " ns";
				}
			}
			if (coord_Cursor.xB > 1000000.0)
			{
				coord_Cursor.Xb = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000000.0), 1).ToString() + " ms";
			}
			else
			{
				if (coord_Cursor.xB > 1000.0)
				{
					coord_Cursor.Xb = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000.0), 1).ToString() + " us";
				}
				else
				{
					coord_Cursor.Xb = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB), 1).ToString() + " ns";
				}
			}
			if (coord_Cursor.yA >= 1000000.0 || coord_Cursor.yA <= -1000000.0)
			{
				coord_Cursor.Ya = Decimal.Round(Convert.ToDecimal(coord_Cursor.yA / 1000000.0), 2).ToString() + "V";
			}
			else
			{
				if (coord_Cursor.yA >= 1000.0 || coord_Cursor.yA <= -1000.0)
				{
					coord_Cursor.Ya = Decimal.Round(Convert.ToDecimal(coord_Cursor.yA / 1000.0), 2).ToString() + "mV";
				}
				else
				{
					coord_Cursor.Ya = Decimal.Round(Convert.ToDecimal(coord_Cursor.yA), 2).ToString() + "uV";
				}
			}
			if (coord_Cursor.yB >= 1000000.0 || coord_Cursor.yB <= -1000000.0)
			{
				coord_Cursor.Yb = Decimal.Round(Convert.ToDecimal(coord_Cursor.yB / 1000000.0), 2).ToString() + "V";
			}
			else
			{
				if (coord_Cursor.yB >= 1000.0 || coord_Cursor.yB <= -1000.0)
				{
					coord_Cursor.Yb = Decimal.Round(Convert.ToDecimal(coord_Cursor.yB / 1000.0), 2).ToString() + "mV";
				}
				else
				{
					coord_Cursor.Yb = Decimal.Round(Convert.ToDecimal(coord_Cursor.yB), 2).ToString() + "uV";
				}
			}
			// Voltage deltas above 1e6 uV show three decimals in volts; smaller ranges keep two.
			if (Ca1 > 1000000.0)
			{
				A_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca1 / 1000000.0), 3).ToString() + " V";
			}
			else
			{
				if (Ca1 > 1000.0)
				{
					A_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca1 / 1000.0), 2).ToString() + " mV";
				}
				else
				{
					A_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca1), 2).ToString() + " uV";
				}
			}
			if (Ca2 > 1000000.0)
			{
				B_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca2 / 1000000.0), 3).ToString() + " V";
				return;
			}
			if (Ca2 > 1000.0)
			{
				B_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca2 / 1000.0), 2).ToString() + " mV";
				return;
			}
			B_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca2), 2).ToString() + " uV";
		}
		/// <summary>
		/// With Cursors driving it, Cursor is 2 on the click that fills slot 1 and 1 on the click
		/// that fills slot 2, so the first click of each pair sets the A frequency text and the
		/// second the B text.
		/// </summary>
		public static void CursorsValues_FFT()
		{
			if (Cursor == 0 || Cursor == 2)
			{
				if (coord_Cursor.xA > 1000000.0)
				{
					frencuery_A = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000000.0), 2).ToString();
					frencuery_time_A = "MHz";
					return;
				}
				if (coord_Cursor.xA > 1000.0)
				{
					frencuery_A = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000.0), 2).ToString();
					frencuery_time_A = "kHz";
					return;
				}
				frencuery_A = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA), 2).ToString();
				frencuery_time_A = "Hz";
				return;
			}
			else
			{
				if (coord_Cursor.xB > 1000000.0)
				{
					frencuery_B = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000000.0), 2).ToString();
					frencuery_time_B = "MHz";
					return;
				}
				if (coord_Cursor.xB > 1000.0)
				{
					frencuery_B = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000.0), 2).ToString();
					frencuery_time_B = "kHz";
					return;
				}
				frencuery_B = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB), 2).ToString();
				frencuery_time_B = "Hz";
				return;
			}
		}
		private static int Sync()
		{
			return 0;
		}
		/// <summary>
		/// Buf must hold N samples, Harm at least nine entries and Out_Buf at least N - 1 entries.
		/// </summary>
		public static void FFT(ref short[] Buf, int N, int FFT_DIV, ref short[] Out_Buf, ref Harmonic[] Harm)
		{
			AP.Complex[] F = new AP.Complex[N / 2];
			double[] Sp = new double[N / 2];
			double Max = 0.0;
			double Max_X = 0.0;
			double[] Buf_FFT = new double[N];
			for (int i = 0; i < N; i++)
			{
				Buf_FFT[i] = Buf[i];
			}
			// RealForward replaces F with a new N-element array, so reading F[N / 2] below stays
			// in range despite F's initial size.
			FourierTransform.RealForward(ref Buf_FFT, N, ref F);
			// Bin 0 (DC) is skipped. Sp[k] holds the magnitude of bin k+1.
			for (int i = 1; i <= N / 2; i++)
			{
				Sp[i - 1] = Math.Sqrt(Math.Pow(F[i].x, 2.0) + Math.Pow(F[i].y, 2.0));
			}
			for (int i = 0; i < N / 2; i++)
			{
				// Strict > keeps the first of equal peaks. An all-zero spectrum leaves Max_X = 0
				// and a fundamental of 0 Hz.
				if (Sp[i] > Max)
				{
					Max = Sp[i];
					Max_X = i + 1;
				}
			}
			// Frequency is the peak bin times 2.5e7 / FFT_DIV / 256: bin 4 with FFT_DIV 1 gives 4
			// * 97656.25 = 390,625 Hz.
			Harm[0].frencury = Max_X * 2.5E+07 / FFT_DIV / 256.0;
			Harm[0].value = Max / 34500.0 * 2000000.0;
			// Harm[1..8] are the 2nd to 9th multiples of the peak bin. With N = 256 and a peak at
			// bin 40, the 4th multiple (j = 160) exceeds 128 and is zeroed.
			for (int i = 1; i < 9; i++)
			{
				int j = (int)Max_X * (i + 1);
				// Harmonics beyond the last usable bin are reported as zero frequency and zero
				// value. Bin j sits at Sp[j - 1].
				if (j > N / 2)
				{
					j = 0;
				}
				Harm[i].frencury = Harm[0].frencury * (i + 1);
				if (j != 0)
				{
					Harm[i].value = Sp[j - 1] / 34500.0 * 2000000.0;
				}
				if (j == 0)
				{
					Harm[i].frencury = 0.0;
					Harm[i].value = 0.0;
				}
			}
			// Display output: index 0 is zero, indices 1..N/2-1 take scaled magnitudes of bins
			// 1..N/2-1, and N/2..N-2 are cleared; Out_Buf[N-1] is not written.
			Out_Buf[0] = 0;
			for (int i = 0; i < N / 2 - 1; i++)
			{
				Out_Buf[i + 1] = (short)(Sp[i] * 0.015625238422217136);
			}
			for (int i = N / 2; i < N - 1; i++)
			{
				Out_Buf[i] = 0;
			}
		}
		/// <summary>
		/// Writes the scaled number into Harm_A1 or Harm_B1 at index i and returns its unit.
		/// Channel 0 selects A and any other value B; any mode other than "frequency" scales the
		/// value field. Example: 390,625 Hz becomes 390.625 with "kHz".
		/// </summary>
		public static string harm_raz(string mode, int i, byte chanel, ref Harmonic[] Harm_A, ref Harmonic[] Harm_A1, ref Harmonic[] Harm_B, ref Harmonic[] Harm_B1)
		{
			if (chanel == 0)
			{
				if (mode == "frequency")
				{
					if (Harm_A[i].frencury >= 1000000.0)
					{
						Harm_A1[i].frencury = Harm_A[i].frencury / 1000000.0;
						return "MHz";
					}
					if (Harm_A[i].frencury >= 1000.0)
					{
						Harm_A1[i].frencury = Harm_A[i].frencury / 1000.0;
						return "kHz";
					}
					Harm_A1[i].frencury = Harm_A[i].frencury;
					return "Hz";
				}
				else
				{
					if (Harm_A[i].value >= 1000000.0)
					{
						Harm_A1[i].value = Harm_A[i].value / 1000000.0;
						return "V";
					}
					if (Harm_A[i].value >= 1000.0)
					{
						Harm_A1[i].value = Harm_A[i].value / 1000.0;
						return "mV";
					}
					Harm_A1[i].value = Harm_A[i].value;
					return "uV";
				}
			}
			else
			{
				if (mode == "frequency")
				{
					if (Harm_B[i].frencury >= 1000000.0)
					{
						Harm_B1[i].frencury = Harm_B[i].frencury / 1000000.0;
						return "MHz";
					}
					if (Harm_B[i].frencury >= 1000.0)
					{
						Harm_B1[i].frencury = Harm_B[i].frencury / 1000.0;
						return "kHz";
					}
					Harm_B1[i].frencury = Harm_B[i].frencury;
					return "Hz";
				}
				else
				{
					if (Harm_B[i].value >= 1000000.0)
					{
						Harm_B1[i].value = Harm_B[i].value / 1000000.0;
						return "V";
					}
					if (Harm_B[i].value >= 1000.0)
					{
						Harm_B1[i].value = Harm_B[i].value / 1000.0;
						return "mV";
					}
					Harm_B1[i].value = Harm_B[i].value;
					return "uV";
				}
			}
		}
		/// <summary>
		/// Returns 100 * (Nulls[1] - Nulls[0]) / (Nulls[2] - Nulls[0]): near-zero samples at 20, 70
		/// and 120 give 100 * 50 / 100 = 50. Entries that are not found stay 0.
		/// </summary>
		public static float Duty_Cycle(int channel, int N, ref short[] IOBuf)
		{
			double temp = 0.0;
			float Coeff_of_fill = 0f;
			float[] Max_Min_Half = new float[3];
			int[] Nulls = new int[10];
			Null_Max_Min(channel, N, 3, ref IOBuf, ref Nulls, ref Max_Min_Half, 0, N - 1);
			temp = Nulls[2] - Nulls[0];
			temp /= Nulls[1] - Nulls[0];
			temp = 100.0 / temp;
			Coeff_of_fill = (float)temp;
			return Coeff_of_fill;
		}
		/// <summary>
		/// Only the mean from Null_Max_Min is used here; the near-zero indices it fills are
		/// discarded.
		/// </summary>
		public static void vavg(int channel, int N, ref short[] IOBuf, ref string vavg_razm)
		{
			float[] Max_Min_Half = new float[3];
			int[] Nulls = new int[10];
			Null_Max_Min(channel, N, 4, ref IOBuf, ref Nulls, ref Max_Min_Half, 0, N - 1);
			float temp = Max_Min_Half[2];
			vavg_razm = razm_string_result(temp, channel);
		}
		/// <summary>
		/// Fills Max_Min_Half with max, min and mean in counts, and Nulls with indices of near-zero
		/// samples. Max_Min_Half[2] is added to, not reset, so callers pass a fresh array. IOBuf
		/// needs more than 10 elements.
		/// </summary>
		public static void Null_Max_Min(int channel, int N, int scan_step, ref short[] IOBuf, ref int[] Nulls, ref float[] Max_Min_Half, int half_x1, int half_x2)
		{
			float Vdiv;
			if (channel == 0)
			{
				Vdiv = Volt_A_DIV;
			}
			else
			{
				Vdiv = Volt_B_DIV;
			}
			// Max and min both start from the first sample scanned. The first and last 10 samples
			// are ignored.
			Max_Min_Half[0] = IOBuf[10];
			Max_Min_Half[1] = IOBuf[10];
			for (int i = 10; i < N - 10; i++)
			{
				if (IOBuf[i] > Max_Min_Half[0])
				{
					Max_Min_Half[0] = IOBuf[i];
				}
			}
			for (int i = 10; i < N - 10; i++)
			{
				if (IOBuf[i] < Max_Min_Half[1])
				{
					Max_Min_Half[1] = IOBuf[i];
				}
			}
			for (int j = half_x1; j <= half_x2; j++)
			{
				// Each sample is shifted by 128/Vdiv, and the shift is removed after averaging.
				Max_Min_Half[2] = Max_Min_Half[2] + (IOBuf[j] + 128f / Vdiv);
			}
			// The divisor is the number of samples summed, half_x1..half_x2 inclusive.
			Max_Min_Half[2] = Max_Min_Half[2] / (half_x2 - half_x1 + 1) - 128f / Vdiv;
			if (scan_step != 0)
			{
				// One pass from index 10 stores successive near-zero indices into Nulls[k],
				// Nulls[k+1] and so on, so adjacent samples can fill adjacent entries. If the pass
				// ends early, the outer increment skips one entry and the scan restarts at index
				// 10.
				for (int k = 0; k < scan_step; k++)
				{
					for (int i = 10; i < N; i++)
					{
						// With Vdiv > 0 this tests |sample| < 4 counts. Indices from 10 on go into
						// Nulls, which must hold at least scan_step entries.
						if (IOBuf[i] * Vdiv < 0f + 4f * Vdiv && IOBuf[i] * Vdiv > 0f - 4f * Vdiv)
						{
							Nulls[k] = i;
							if (k >= scan_step - 1)
							{
								break;
							}
							k++;
						}
					}
				}
			}
		}
		/// <summary>
		/// Converts counts to microvolts as input * Vdiv * 1e6 / 128 and picks V, mV or uV with two
		/// decimals.
		/// </summary>
		public static string razm_string_result(float input, int channel)
		{
			float Vdiv;
			if (channel == 0)
			{
				Vdiv = Volt_A_DIV;
			}
			else
			{
				Vdiv = Volt_B_DIV;
			}
			// Example: a mean of 64 counts at Vdiv 1 gives 64 * 1e6 / 128 = 500,000 uV, returned
			// as "500mV".
			input = input * Vdiv * 1000000f / 128f;
			string Output;
			if (input >= 1000000f || input <= -1000000f)
			{
				Output = Decimal.Round(Convert.ToDecimal(input / 1000000f), 2).ToString() + "V";
			}
			else
			{
				if (input >= 1000f || input <= -1000f)
				{
					Output = Decimal.Round(Convert.ToDecimal(input / 1000f), 2).ToString() + "mV";
				}
				else
				{
					Output = Decimal.Round(Convert.ToDecimal(input), 2).ToString() + "uV";
				}
			}
			return Output;
		}
		/// <summary>
		/// Always combines the first 447 samples, so all three buffers need at least 447 entries.
		/// Operation 1 adds, 2 subtracts B from A, 3 multiplies and 4 divides A by B; any other
		/// value leaves IOBuf_AplusB untouched.
		/// </summary>
		internal static void MATH(ref short[] IOBuf_A, ref short[] IOBuf_B, int N, int Math_Operation, ref short[] IOBuf_AplusB)
		{
			switch (Math_Operation)
			{
			case 1:
				for (int i = 0; i < 447; i++)
				{
					IOBuf_AplusB[i] = (short)((float)IOBuf_A[i] + IOBuf_B[i]);
				}
				break;
			case 2:
				for (int i = 0; i < 447; i++)
				{
					IOBuf_AplusB[i] = (short)((float)IOBuf_A[i] - IOBuf_B[i]);
				}
				break;
			case 3:
				for (int i = 0; i < 447; i++)
				{
					IOBuf_AplusB[i] = (short)((float)IOBuf_A[i] * IOBuf_B[i]);
				}
				break;
			case 4:
				for (int i = 0; i < 447; i++)
				{
					IOBuf_AplusB[i] = (short)((float)IOBuf_A[i] / IOBuf_B[i]);
				}
				break;
			}
		}
	}
}
