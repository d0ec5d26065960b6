/*
 * Tests the static Measurements readouts against values worked out by hand: cursor time and level
 * labels, FFT cursor frequencies, duty cycle, average, peak search, unit scaling, harmonic scaling
 * and buffer math. Most tests first restore a known time-domain setup through TimeDomainScope and
 * then override only what they vary, because Measurements fields persist from one test to the
 * next. Clicks go through Click, which passes control pixels to Measurements.Cursors. Expected
 * labels are built with L so that they format the same way as the code under test.
 */
using System;
using System.Linq;
using Xunit;

namespace ElteMex.Tests
{
    // Measurements keeps static state; every test sets what it depends on first. Run with
    // -parallel none.
    public class MeasurementsTests
    {
        // Labels are built with decimal.ToString() in the current culture, so the expected text is too.
        static string L(decimal value, string unit) { return value.ToString() + unit; }

        // Time-domain scope as MainWindow sets it up: 447 x 518 scene on a 596 x 518 px control,
        // 50 MS/s, no interleave, no zoom, A at 1 V/div and B at 2 V/div.
        static void TimeDomainScope()
        {
            Measurements.Mode = " ";
            Measurements.ScreenW = 447;
            Measurements.ScreenH = 518;
            // The double literal keeps this from being integer division, which would give 0;
            // 447/596 is exactly 0.75, so 40 px maps to 30 scene units and 200 px maps to 150.
            Measurements.devX = 447.0 / 596;
            Measurements.devY = 1;
            // At 50 MS/s one sample is 20 ns, which is the factor used by every expected time
            // label below.
            Measurements.MaxSampleRate = 50000000;
            Measurements.Sweep_divisor = 1;
            Measurements.ScalingAX = Measurements.ScalingBX = 1;
            Measurements.ScalingAY = Measurements.ScalingBY = 1;
            Measurements.Interlive_on_cooficient = 1;
            Measurements.FFT_Scaling = 1;
            Measurements.Volt_A_DIV = 1;
            Measurements.Volt_B_DIV = 2;
            Measurements.Cursor = 2;
            Measurements.HorizontalScrollOffset = 0;
        }

        // A mouse click in control pixels, the way AnT_MouseDown builds it.
        static void Click(double px, double py, short[] a, short[] b)
        {
            Point2D p = new Point2D();
            p.X = px;
            p.Y = py;
            Measurements.Cursors(p, ref a, ref b);
        }

        /// <summary>
        /// Unit choice, traced: 200 px x 0.75 = 150 units, and 150 x 20 ns = 3000 ns, shown as 3
        /// us; with sweep 2000 the same click gives 6 000 000 ns, shown as 6 ms.
        /// </summary>
        [Theory]
        [InlineData(40, 1, 600, " ns")]      // 30 units x 20 ns
        [InlineData(200, 1, 3, " us")]       // 150 units x 20 ns = 3000 ns
        [InlineData(200, 2000, 6, " ms")]    // 1 ms/div: 150 x 2000 x 20 ns
        public void Cursor_TimeLabelPicksTheUnitForTheClickPosition(double px, int sweep, int value, string unit)
        {
            TimeDomainScope();
            Measurements.Sweep_divisor = sweep;
            short[] a = new short[2048], b = new short[2048];

            Click(px, 100, a, b);

            Assert.Equal(L(value, unit), Measurements.coord_Cursor1.Xa);
        }

        [Fact]
        public void Cursor_ReadsBothChannelLevelsAtTheCursorX()
        {
            TimeDomainScope();
            Measurements.ScalingBX = 2;                    // B zoomed x2: its sample sits at 150 / 2
            Measurements.HorizontalScrollOffset = 10;      // scrolled: the trace starts at sample 10
            short[] a = new short[2048], b = new short[2048];
            // The decoy samples catch a skipped offset or zoom: without the offset, A would read
            // a[150]; without B's x2 zoom, B would read b[160]; without the offset on B, it would
            // read b[75].
            a[0] = -100; a[150] = -64; a[160] = 64;
            b[0] = 100; b[150] = 50; b[75] = 32; b[85] = -32;

            Click(200, 100, a, b);                         // 150 scene units

            Assert.Equal(L(500m, "mV"), Measurements.coord_Cursor1.Ya);   // 64 x 1 V/div x 2e6/256 uV
            // Channel B lands on sample 75 + 10 = 85, and -32 x 2 x 7812.5 uV = -500 000 uV.
            Assert.Equal(L(-500m, "mV"), Measurements.coord_Cursor1.Yb);  // -32 x 2 V/div
            Assert.Equal(L(3m, " us"), Measurements.coord_Cursor1.Xa);
            // 75 samples x 20 ns = 1500 ns, which is half of A's time because of B's x2 zoom.
            Assert.Equal(L(1.5m, " us"), Measurements.coord_Cursor1.Xb);
        }

        [Fact]
        public void Cursor_PairGivesTimeDeltaFrequencyAndLevelDelta()
        {
            TimeDomainScope();
            short[] a = new short[2048], b = new short[2048];
            a[30] = -32; a[150] = 64;
            b[30] = 16; b[150] = -16;

            Click(40, 100, a, b);                          // cursor 1 at 600 ns
            Click(200, 100, a, b);                         // cursor 2 at 3000 ns
            // Info_Refresh recomputes the readouts from the stored pair.
            Measurements.Cursor = 2;
            // Control pixels are rebuilt from the stored scene points: X is divided by devX, and Y
            // is taken back from ScreenH and divided by devY, so both clicks land on the same
            // samples again.
            Click(Measurements.pntCoordCursor1.xA / Measurements.devX, (Measurements.ScreenH - Measurements.pntCoordCursor1.yA) / Measurements.devY, a, b);
            Click(Measurements.pntCoordCursor2.xA / Measurements.devX, (Measurements.ScreenH - Measurements.pntCoordCursor2.yA) / Measurements.devY, a, b);

            Assert.Equal(L(600m, " ns"), Measurements.coord_Cursor1.Xa);
            Assert.Equal(L(3m, " us"), Measurements.coord_Cursor2.Xa);
            Assert.Equal(L(2.4m, " us"), Measurements.TimeDeltaA);
            // 1 / 2.4 us = 416 666.67 Hz, shown as 416.67 kHz with two decimals.
            Assert.Equal(L(416.67m, " kHz"), Measurements.frencuery_A + Measurements.frencuery_time_A);
            // Cursor 1 reads a[30] = -32, giving -250 mV, and cursor 2 reads a[150] = 64, giving
            // 500 mV.
            Assert.Equal(L(750m, " mV"), Measurements.A_Y2_Y1);      // 500 mV - (-250 mV)
            Assert.Equal(L(2.4m, " us"), Measurements.TimeDeltaB);
            Assert.Equal(L(416.67m, " kHz"), Measurements.frencuery_B + Measurements.frencuery_time_B);
            Assert.Equal(L(500m, " mV"), Measurements.B_Y2_Y1);      // (16 - -16) x 2 V/div
        }

        [Fact]
        public void Cursor_InFftModeReadsFrequencyOfTheClickedBinIntoAThenB()
        {
            TimeDomainScope();
            Measurements.Mode = "FFT";
            // The FFT scale is scene width per bin, so dividing by devX below gives the width of
            // one bin in control pixels.
            Measurements.FFT_Scaling = Measurements.ScreenW / (Measurements.BufLength / 2);
            short[] a = new short[2048], b = new short[2048];
            double pxPerBin = Measurements.FFT_Scaling / Measurements.devX;

            Click(8 * pxPerBin, 100, a, b);                // bin 8 = 8 x 25 MHz / 256
            Click(12 * pxPerBin, 100, a, b);               // bin 12

            Assert.Equal(L(781.25m, "kHz"), Measurements.frencuery_A + Measurements.frencuery_time_A);
            // Bin 12 is 1 171 875 Hz, shown rounded to two decimals as 1.17 MHz.
            Assert.Equal(L(1.17m, "MHz"), Measurements.frencuery_B + Measurements.frencuery_time_B);
        }

        // +50 for 10 samples, -50 for 30, period 40.
        static short[] Square25()
        {
            short[] buf = new short[2048];
            // Only the 447 visible samples are filled; the rest of the 2048-sample buffer stays
            // zero.
            for (int i = 0; i < 447; i++) buf[i] = (short)(i % 40 < 10 ? 50 : -50);
            return buf;
        }

        [Fact]
        public void DutyCycle_OfA25PercentSquareWaveIs25()
        {
            TimeDomainScope();
            short[] buf = Square25();

            // The window 0..399 covers exactly ten 40-sample periods, so the high share is 10/40 =
            // 25%.
            float duty = Measurements.Duty_Cycle(0, 0f, 399f, ref buf);

            Assert.Equal(25.0, duty, 0.5);
        }

        static short[] Sine(double amplitude, double offset, int period)
        {
            short[] buf = new short[2048];
            for (int i = 0; i < 447; i++)
                buf[i] = (short)Math.Round(offset + amplitude * Math.Sin(2 * Math.PI * i / period));
            return buf;
        }

        [Fact]
        public void MeasureAverage_OfAnOffsetSineIsItsOffset_AndEqualBoundsLeaveTheTextAlone()
        {
            TimeDomainScope();
            short[] buf = Sine(50, 20, 100);
            string text = "";

            // The window 100..300 spans two whole 100-sample periods, so the sine terms cancel and
            // only the offset of 20 counts remains.
            Measurements.MeasureAverage(0, 100f, 300f, ref buf, ref text);
            Assert.Equal(L(156.25m, "mV"), text);          // 20 counts x 1e6/128 uV

            text = "previous";
            // Equal start and end give an empty window, and the test expects the text to stay as
            // it was.
            Measurements.MeasureAverage(0, 120f, 120f, ref buf, ref text);
            Assert.Equal("previous", text);
        }

        [Fact]
        public void NullMaxMin_FindsThePeaksOfASquareWave()
        {
            TimeDomainScope();
            short[] buf = Square25();
            float[] maxMinHalf = new float[3];
            int[] nulls = new int[10];

            // autoMeas_draw's Vp-p / Vmax / Vmin call.
            Measurements.Null_Max_Min(0, 0f, 400f, 0, ref buf, ref nulls, ref maxMinHalf);

            // Index 0 holds the maximum and index 1 holds the minimum.
            Assert.Equal(50f, maxMinHalf[0]);
            Assert.Equal(-50f, maxMinHalf[1]);

            // a window that stays above zero: its own smallest sample, not 0
            Measurements.Null_Max_Min(0, 0f, 9f, 0, ref buf, ref nulls, ref maxMinHalf);
            Assert.Equal(new[] { 50f, 50f }, maxMinHalf.Take(2));
        }

        [Theory]
        [InlineData(64f, 0, 500, "mV")]        // 64 x 1 V/div x 1e6/128 = 500 000 uV
        [InlineData(-192f, 0, -1.5, "V")]
        [InlineData(0.0625f, 0, 488.28, "uV")]
        [InlineData(64f, 1, 1, "V")]           // channel B at 2 V/div
        public void RazmStringResult_ScalesByTheChannelsVoltsPerDivAndPicksTheUnit(float input, int channel, double value, string unit)
        {
            TimeDomainScope();

            // -192 x 7812.5 = -1 500 000 uV, shown as -1.5 V; 0.0625 x 7812.5 = 488.28125 uV,
            // shown as 488.28 uV.
            Assert.Equal(L((decimal)value, unit), Measurements.razm_string_result(input, channel));
        }

        [Theory]
        [InlineData("frequency", 0, 781250, "kHz", 781.25)]
        [InlineData("frequency", 1, 2500000, "MHz", 2.5)]
        [InlineData("frequency", 0, 500, "Hz", 500)]
        [InlineData("Volts", 0, 1500000, "V", 1.5)]
        [InlineData("Volts", 1, 2500, "mV", 2.5)]
        [InlineData("Volts", 1, 12, "uV", 12)]
        public void HarmRaz_ScalesTheChosenChannelsEntryAndReturnsItsUnit(string mode, byte channel, double raw, string unit, double shown)
        {
            var harmA = new Harmonic[10]; var harmA1 = new Harmonic[10];
            var harmB = new Harmonic[10]; var harmB1 = new Harmonic[10];
            var chosen = channel == 0 ? harmA : harmB;
            var other = channel == 0 ? harmB : harmA;
            // Both constructor arguments are the same raw number, so the test holds whichever
            // field each argument sets.
            chosen[3] = new Harmonic(raw, raw);
            // The other channel holds 7e6, a value that would come out as MHz or V, so reading the
            // wrong channel changes the returned unit.
            other[3] = new Harmonic(7e6, 7e6);

            string got = Measurements.harm_raz(mode, 3, channel, ref harmA, ref harmA1, ref harmB, ref harmB1);

            // Raw frequencies are in Hz and raw volts in uV: 2 500 000 Hz becomes 2.5 MHz and 2500
            // uV becomes 2.5 mV.
            Assert.Equal(unit, got);
            Harmonic result = channel == 0 ? harmA1[3] : harmB1[3];
            Assert.Equal(shown, mode == "frequency" ? result.frencury : result.value, 1e-9);
        }

        [Theory]
        [InlineData(1, 100, -30, 70)]
        [InlineData(2, 100, -30, 130)]
        [InlineData(3, 12, -5, -60)]
        [InlineData(4, 7, 2, 3)]          // truncated toward zero
        [InlineData(0, 7, 2, 123)]        // math off: output untouched
        public void Math_AppliesTheOperationToTheFirst447Samples(int op, short a, short b, short expected)
        {
            short[] bufA = new short[2048], bufB = new short[2048], outBuf = new short[1024];
            // Both inputs are filled across all 2048 samples, so any limit at 447 comes from MATH
            // itself and not from the data.
            for (int i = 0; i < 2048; i++) { bufA[i] = a; bufB[i] = b; }
            // 123 is a sentinel value that shows which output samples MATH left unwritten.
            for (int i = 0; i < outBuf.Length; i++) outBuf[i] = 123;

            Measurements.MATH(ref bufA, ref bufB, Measurements.BufLength, op, ref outBuf);

            // Traced: op 1 gives 100 + -30 = 70, op 2 gives 100 - -30 = 130, op 3 gives 12 x -5 =
            // -60, and op 4 gives 7 / 2 = 3.
            Assert.Equal(expected, outBuf[0]);
            Assert.Equal(expected, outBuf[446]);
            // Index 447 is the first sample past the scene width, so it must still hold the
            // sentinel.
            Assert.Equal(123, outBuf[447]);
        }
    }
}
