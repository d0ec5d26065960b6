/*
 * Static state shared between the main form and the measurement code: scalings, pixel-to-world
 * factors, the timebase divisor, the cursor positions and their text readouts. Cursors turns a
 * pixel position into one cursor's plot position and readouts, then rebuilds the difference
 * strings. FFT aligns up to 265 samples at the fourth crossing of level 128 and passes them to
 * IDCF.fixtfft. It then forms magnitudes from the result and records the harmonics it finds in
 * Harm. devX and devY must be set, and the scalings nonzero, before Cursors is called.
 */
using System;
using System.Windows.Forms;
using c_back;

namespace ElteMex
{
    /// <summary>
    /// Pixel position on the plot control, as passed from mouse events.
    /// </summary>
    struct X_Y
    {
        public double X, Y;
    };

    static class Measurements
    {
        public static short[] In_Buf = new short[512];
        /// <summary>
        /// Plot position of cursor 2 in untranslated world units (y from the bottom, 0..512), used
        /// for drawing and hit tests.
        /// </summary>
        public static Ocilloscope_Points pntCoordCursor2 = new Ocilloscope_Points();
        /// <summary>
        /// " " selects time-difference readouts and "FFT" the distance-based ones; "Voltage"
        /// produces none.
        /// </summary>
        public static string Mode = " ";
        /// <summary>
        /// Cursor selects which cursor Cursors updates: 0 or 1 for cursor 1, 2 for cursor 2.
        /// BufLength serves both as the FFT's n and as the basis of the USB read length.
        /// Sweep_divisor is the timebase factor set from the combo box.
        /// </summary>
        public static int Cursor = 0,
                          BufLength = 512,
                          Sweep_divisor = 1,
                          Interval = 50,
                          old_interval = 50;
        /// <summary>
        /// World units per pixel, set by Glut_Init; both are 0 until then.
        /// </summary>
        public static double devX = 0.0d, devY = 0.0d;
        /// <summary>
        /// These are divisors in the readouts and in the info panel, so the form keeps them at 1 or
        /// more.
        /// </summary>
        public static float ScalingAX = 1, ScalingBX = 1, ScalingAY = 1, ScalingBY = 1;
        /// <summary>
        /// Last pixel positions of the two cursors, used for the FFT-mode distance.
        /// </summary>
        public static X_Y Cursor1 = new X_Y();
        public static X_Y Cursor2 = new X_Y();
        public static Ocilloscope_Points pntCoordCursor1 = new Ocilloscope_Points();
        /// <summary>
        /// Integer readouts: Xa and Xb are time along each channel's X scaling, and Ya and Yb are
        /// height from the middle over each Y scaling.
        /// </summary>
        public static Coord coord_Cursor1 = new Coord();
        public static Coord coord_Cursor2 = new Coord();
        /// <summary>
        /// Difference strings and their unit suffixes, shown by the form.
        /// </summary>
        public static string frencuery_A = "", frencuery_B = "", frencuery_time_A = "", frencuery_time_B = "";

        public static void FFT(ref short[] A_B, int n, int Fpwm_div, ref short[] NullBuf, ref Harmonic[] Harm)
        {
            short[] Null_A = new short[512];
            // The input is copied first, so NullBuf may be the same array as A_B, as in the
            // timer's call.
            for (int Null = 0, a = 0; Null < 512; Null_A[Null++] = A_B[a++]) ;
            int range = 265;
            // Time per sample is Fpwm_div / (n − 1); FFT_DIV 25 with n 512 gives about 0.0489.
            double time_mkc = (double)Fpwm_div / (n - 1);

            // Fixed value 64 at both ends of the output.
            NullBuf[0] = 64;
            NullBuf[1] = 64;
            NullBuf[511] = 64;
            int Null_Count = 0,
                Null_Level = 128;
            // Scans pairs of neighbouring samples for crossings of level 128. The bound i + 7 <
            // 512 keeps the NullBuf[i + 7] writes inside the array, and non-crossing positions
            // store 128 in both branches.
            for (int Null_ZeroBuf = 0, a = 2; Null_ZeroBuf + 7 < 512 && a < 511; ++Null_ZeroBuf, ++a)
            {
                if ((Null_A[Null_ZeroBuf] >= Null_Level && Null_A[Null_ZeroBuf + 1] <= Null_Level) ||
                    (Null_A[Null_ZeroBuf] <= Null_Level && Null_A[Null_ZeroBuf + 1] >= Null_Level))
                {
                    ++Null_Count;
                    if (Null_Count == 2 || Null_Count == 3)
                    {
                        // On the second and third crossings, the index moves one extra place when
                        // the later sample of the pair lies nearer the level.
                        if (Math.Abs(Null_Level - Null_A[Null_ZeroBuf]) <= Math.Abs(Null_Level - Null_A[Null_ZeroBuf + 1]))
                            Null_ZeroBuf = Null_ZeroBuf;
                        else Null_ZeroBuf++;
                    }
                    else if (Null_Count == 4)
                    {
                        // On the fourth crossing the index steps left until |A[i-2]| + |A[i+2]|
                        // equals |A[i-4]| + |A[i]|, and stops at 4, the least index these reads
                        // allow.
                        while (Null_ZeroBuf > 4 && (Math.Abs(Null_A[Null_ZeroBuf - 2]) + Math.Abs(Null_A[Null_ZeroBuf + 2])) != (Math.Abs(Null_A[Null_ZeroBuf - 4])
                            + Math.Abs(Null_A[Null_ZeroBuf]))) Null_ZeroBuf--;
                        Null_Count = 0;
                        // Copies up to 265 samples from the chosen index into NullBuf, three
                        // places earlier, then ends the scan.
                        for (int b = 0, Null_i = Null_ZeroBuf; b < range && Null_i < 512; NullBuf[Null_ZeroBuf + b - 3] = Null_A[Null_i++], ++b) ;
                        break;
                    }
                }
                else if (Null_A[Null_ZeroBuf] == Null_Level) NullBuf[Null_ZeroBuf + 7] = Null_A[Null_ZeroBuf];
                else NullBuf[Null_ZeroBuf + 7] = (short)Null_Level;
            }
            // Hands the 265 prepared entries to IDCF.fixtfft starting at index 0; the loop after
            // it reads NullBuf in pairs.
            IDCF.fixtfft(NullBuf, 0, range);
            int iSpectrumPoints = 256;
            double[] dZeroBuf = new double[iSpectrumPoints];
            int i0 = 1, ZeroCount = 0;
            while (i0 < iSpectrumPoints)
            {
                // Entries 2i and 2i + 1 are scaled by 1/16384 and combined as √(d0² + d1²) into
                // dZeroBuf[i − 1]. i runs from 1 to 255, so the reads end at index 511 and
                // dZeroBuf[255] stays 0.
                double d0 = (double)NullBuf[2 * i0] / 16384.0d, d1 = (double)NullBuf[2 * i0 + 1] / 16384.0d;
                dZeroBuf[i0 - 1] = Math.Sqrt(d0 * d0 + d1 * d1);
                ++i0;
            }
            string[] NameArray = new string[20];
            double[] valueArray = new double[20];
            double freq = 0.0d;
            int i = 0, k = 0, bin = 0;
            // i becomes the first index holding the largest magnitude.
            while (k < iSpectrumPoints) { if (dZeroBuf[k] > freq) { freq = dZeroBuf[k]; i = k; } ++k; }
            k = 0;
            // For j = 0..10, looks for bins at i / (j + 2). Because i / n is integer division and
            // i < 256 < n, the window shrinks to that single value. A bin therefore counts only
            // when j + 2 divides i exactly and the result is at least 20: i = 120 finds 60, 40,
            // 30, 24 and 20. No search runs when i ≤ 10.
            for (int j = 0; j < 10 + 1; ++j)
            {
                valueArray[j] = 0;
                NameArray[j] = "";
                if (i > 10)
                {
                    for (int l = 0; l < iSpectrumPoints; ++l)
                    {
                        if ((double)i / (j + 2) - (i / n) <= l &&
                            l <= (double)i / (j + 2) + (i / n) &&
                            l >= 20 && dZeroBuf[l] > valueArray[j])
                        {
                            valueArray[j] = dZeroBuf[l];
                            bin = l + 1;
                            NameArray[j] = k.ToString() + ".";
                        }
                    }
                }
                // Base frequency is 1 / time_mkc / 256, about 20.44 / 256 ≈ 0.0798 for FFT_DIV 25.
                double main_frequency = 1.0d / time_mkc / (double)iSpectrumPoints;
                if (valueArray[j] != 0)
                {
                    // The amplitude is five times the magnitude, rounded to an integer. Harmonics
                    // fill Harm from index 0 in the order found, and entries not reached keep
                    // their old values.
                    Harm[k].value = Convert.ToInt32(valueArray[j] * 5);
                    // The frequency is that of the bin where this harmonic was found (dZeroBuf[l]
                    // holds bin l + 1).
                    Harm[k].frencury = (1.0d * main_frequency) * (bin * 1.48461038461538d);
                    k++;
                }
            }

            for (int Null = 0, k1 = 0; Null < 512; Null_A[Null++] = NullBuf[k1++]) ;
        }

        /// <summary>
        /// Updates one cursor from a pixel position and rebuilds the difference strings. The plot
        /// position is (X × devX, 512 − Y × devY). The readouts are X × Sweep_divisor / ScalingX /
        /// 2 and (256 − Y) / ScalingY, with Convert.ToInt32 rounding halves to even. Pixel X 100
        /// with Sweep_divisor 25 at scaling 1 gives Xa 1250.
        /// </summary>
        public static void Cursors(X_Y cr, ref short[] A_B_A, ref short[] A_B_B)
        {
            if (Cursor == 2)
            {
                // Cursor 2's X is truncated to a whole pixel; cursor 1's is not.
                Cursor2.X = (int)cr.X;
                Cursor2.Y = cr.Y;
                pntCoordCursor2.xA = (float)(cr.X * devX);
                pntCoordCursor2.yA = 512 - (float)(cr.Y * devY);
                coord_Cursor2.Xa = Convert.ToInt32((Cursor2.X * Sweep_divisor / ScalingAX) / 2);
                coord_Cursor2.Xb = Convert.ToInt32((Cursor2.X * Sweep_divisor / ScalingBX) / 2);
                coord_Cursor2.Ya = Convert.ToInt32(((256 - (int)Cursor2.Y) / ScalingAY));
                coord_Cursor2.Yb = Convert.ToInt32(((256 - (int)Cursor2.Y) / ScalingBY));
            }
            if (Cursor == 0)
            {
                Cursor1.X = cr.X;
                Cursor1.Y = cr.Y;
                pntCoordCursor1.xA = (float)(cr.X * devX);
                pntCoordCursor1.yA = (float)(512 - cr.Y * devY);
                coord_Cursor1.Xa = Convert.ToInt32((Cursor1.X * Sweep_divisor / ScalingAX) / 2);
                coord_Cursor1.Ya = Convert.ToInt32(((256 - (int)Cursor1.Y) / ScalingAY));
                coord_Cursor1.Xb = Convert.ToInt32((Cursor1.X * Sweep_divisor / ScalingBX) / 2);
                coord_Cursor1.Yb = Convert.ToInt32(((256 - (int)Cursor1.Y) / ScalingBY));
            }
            else if (Cursor == 1)
            {
                Cursor1.X = cr.X;
                Cursor1.Y = cr.Y;
                pntCoordCursor1.xA = (float)(cr.X * devX);
                pntCoordCursor1.yA = (float)(512 - cr.Y * devY);
                coord_Cursor1.Xa = Convert.ToInt32((Cursor1.X * Sweep_divisor / ScalingAX) / 2);
                coord_Cursor1.Ya = Convert.ToInt32(((256 - (int)Cursor1.Y) / ScalingAY));
                coord_Cursor1.Xb = Convert.ToInt32((Cursor1.X * Sweep_divisor / ScalingBX) / 2);
                coord_Cursor1.Yb = Convert.ToInt32(((256 - (int)Cursor1.Y) / ScalingBY));
            }
            switch (Mode)
            {
                case " ":
                    // In time mode the result is the distance between the two cursors' X readouts,
                    // labelled " ns".
                    frencuery_A = Convert.ToInt32(Math.Abs(coord_Cursor1.Xa - coord_Cursor2.Xa)).ToString();
                    frencuery_B = Convert.ToInt32(Math.Abs(coord_Cursor1.Xb - coord_Cursor2.Xb)).ToString();
                    frencuery_time_A = " ns";
                    frencuery_time_B = " ns";
                    break;
                case "FFT":
                    // With BufLength 512 the scale is 16 / 8.26 ≈ 1.937 per pixel. Cursors 100
                    // pixels apart give "193.7" with " ns", and 600 pixels apart give "1.2" with "
                    // us". Cursor 0 updates the A string, Cursor 2 the B string, and Cursor 1
                    // neither.
                    double scale = 512 * 16 / (BufLength * 8.26);
                    if (Cursor == 0)
                    {
                        if (scale * Math.Abs(Cursor2.X - Cursor1.X) < 1000)
                        {
                            frencuery_A = decimal.Round(Convert.ToDecimal(scale * Math.Abs(Cursor2.X - Cursor1.X)), 1).ToString();
                            frencuery_time_A = " ns";
                        }
                        else if (scale * Math.Abs(Cursor2.X - Cursor1.X) >= 1000 && scale * Math.Abs(Cursor2.X - Cursor1.X) < 1000000)
                        {
                            frencuery_A = decimal.Round(Convert.ToDecimal((scale * Math.Abs(Cursor2.X - Cursor1.X)) / 1000d), 1).ToString();
                            frencuery_time_A = " us";
                        }
                        else if (scale * Math.Abs(Cursor2.X - Cursor1.X) >= 1000000)
                        {
                            frencuery_A = decimal.Round(Convert.ToDecimal((scale * Math.Abs(Cursor2.X - Cursor1.X)) / 1000000d), 1).ToString();
                            frencuery_time_A = " ms";
                        }
                    }
                    else if (Cursor == 2)
                    {
                        if (scale * Math.Abs(Cursor2.X - Cursor1.X) < 1000)
                        {
                            frencuery_B = decimal.Round(Convert.ToDecimal(scale * Math.Abs(Cursor2.X - Cursor1.X)), 1).ToString();
                            frencuery_time_B = " ns";
                        }
                        else if (scale * Math.Abs(Cursor2.X - Cursor1.X) >= 1000 && scale * Math.Abs(Cursor2.X - Cursor1.X) < 1000000)
                        {
                            frencuery_B = decimal.Round(Convert.ToDecimal((scale * Math.Abs(Cursor2.X - Cursor1.X)) / 1000d), 1).ToString();
                            frencuery_time_B = " us";
                        }
                        else if (scale * Math.Abs(Cursor2.X - Cursor1.X) >= 1000000)
                        {
                            frencuery_B = decimal.Round(Convert.ToDecimal((scale * Math.Abs(Cursor2.X - Cursor1.X)) / 1000000d), 1).ToString();
                            frencuery_time_B = " ms";
                        }
                    }
                    break;
                case "Voltage":
                    break;
            }
        }
    }
}
