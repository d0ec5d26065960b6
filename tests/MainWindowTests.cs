using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElteMex.Properties;
using Xunit;

namespace ElteMex.Tests
{
    // The main window's channels, time and V/div, scales, invert, interleave, FFT, MATH, trigger
    // and cursors, driven through its controls and handlers. Every test starts and ends with the
    // window neutral: channels and timer off, trigger OFF with slope +, FFT, interleave and
    // invert off, MATH NONE, cursors off, all scales 1.
    [Collection("MainWindow")]
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The fixture is shared by every test in the "MainWindow" collection, so any state a test
        /// changes stays for the next test unless Neutral puts it back.
        /// </summary>
        readonly MainWindowFixture w;
        /// <summary>
        /// Channel A is a sine of period 64 and amplitude 80 about 128; channel B is a square wave
        /// of 188 for the first half of each period and 68 for the second.
        /// </summary>
        static readonly Func<int, int> A = MainWindowFixture.A, B = MainWindowFixture.B;

        public MainWindowTests(MainWindowFixture fixture) { w = fixture; MainWindowFixture.UseDevice(w.SignalFile); Neutral(); }
        public void Dispose() { Neutral(); MainWindowFixture.UseDevice(w.SignalFile); }

        /// <summary>
        /// Every control change runs inside one Do, so it all happens on the UI thread between
        /// ticks of the read timer.
        /// </summary>
        void Neutral()
        {
            w.Do(() =>
            {
                foreach (string box in new[] { "Interlive_checkBox", "FFT_checkBox", "InvertA_checkBox", "InvertB_checkBox" })
                    C<CheckBox>(box).Checked = false;
                C<ComboBox>("MATH_comboBox").Text = "NONE";
                C<ComboBox>("trigger_slope_comboBox").Text = "+";
                C<ComboBox>("Trigger_sourse_comboBox").Text = "OFF";
                foreach (string box in new[] { "scalingAXtextBox", "scalingBXtextBox", "scalingAYtextBox", "scalingBYtextBox" })
                    C<TextBox>(box).Text = "1";
                // The cursor button is a toggle, so it is clicked only when Cursors is on.
                if (w.Get<bool>("Cursors")) C<ToolStripButton>("CursorstoolStripButton").PerformClick();
                // The Channels-menu item that leaves no channel pressed and the read timer
                // stopped, as the Channels menu test asserts.
                C<ToolStripMenuItem>("toolStripMenuItem4").PerformClick();
            });
            // Each Set is a Do of its own, so these three values are written after the control
            // changes above have been handled.
            w.Set("Displase_A", 128f); w.Set("Displase_B", -128f); w.Set("CursorDown", false);
        }

        /// <summary>
        /// Get copies arrays only, so a control read this way is the live control, not a copy.
        /// </summary>
        T C<T>(string name) { return w.Get<T>(name); }
        /// <summary>
        /// pressed_A and pressed_B are each 0 or 1, so the sum is 0 with no channel on and 2 with
        /// both.
        /// </summary>
        int Pressed() { return w.Get<byte>("pressed_A") + w.Get<byte>("pressed_B"); }
        bool Reading() { return C<Timer>("Read_USB_Timer").Enabled; }
        void Pick(string combo, string text) { w.Do(() => C<ComboBox>(combo).Text = text); }
        void Check(string box, bool on, Action<Form> onDialog = null) { w.Do(() => C<CheckBox>(box).Checked = on, onDialog); }
        /// <summary>
        /// Calls the named handler with a null sender and a single click with no wheel delta; x and
        /// y are pixels on the control.
        /// </summary>
        void Mouse(string handler, MouseButtons button, int x, int y) { w.Call(handler, null, new MouseEventArgs(button, 1, x, y, 0)); }

        // A track bar moved by the user: its Scroll runs ScallingChange.
        void Scroll(string bar, int value) { w.Do(() => C<TrackBar>(bar).Value = value); w.Call("ScallingChange", null, EventArgs.Empty); }
        /// <summary>
        /// Builds the expected first n samples; for example, Samples(446, k =&gt; B(k) - 128) is 60
        /// for the first 32 of every 64 samples and -60 for the rest.
        /// </summary>
        static short[] Samples(int n, Func<int, int> f) { return Enumerable.Range(0, n).Select(k => (short)f(k)).ToArray(); }

        // The fixture started the window as Program does.
        [Fact]
        public void Start_fills_the_lists_and_demo_mode_keeps_the_window_working()
        {
            // The time/div list is expected to hold 34 entries.
            Assert.Equal(34, C<ComboBox>("comboBox1").Items.Count);
            // The V/div lists are expected to have 8 ranges when VersionAnalog is "V2.2(LTC1380)"
            // and 10 for any other version.
            int ranges = Settings.Default.VersionAnalog == "V2.2(LTC1380)" ? 8 : 10;
            Assert.Equal(new[] { ranges, ranges }, new[] { C<ComboBox>("V_DIV_A_comboBox").Items.Count, C<ComboBox>("V_DIV_B_comboBox").Items.Count });
            // devX is the number of scene units per pixel: 447 divided by the pixel width of the
            // AnT control.
            Assert.Equal(447.0 / C<Control>("AnT").Width, Measurements.devX, 6);
            MainWindowFixture.UseDevice(null);
            Assert.Equal((int)DriverInterface.hUBS_Find.DS1085_NOT_DETECTED, DriverInterface.Select_Status_Driver);
            w.Click("ChanelAbutton");
            w.Tick();                                       // reads nothing and does not throw
            Assert.True(Reading());
        }

        // The A button: see the last test
        [Fact]
        public void Channel_B_button_and_the_Channels_menu_switch_acquisition()
        {
            w.Click("ChanelBbutton");
            Assert.True(Reading());
            w.Tick();
            // Only the first 446 samples are compared.
            Assert.Equal(Samples(446, k => B(k) - 128), C<short[]>("IOBuf_B").Take(446));
            w.Click("ChanelAbutton");
            Assert.True(C<CheckBox>("Interlive_checkBox").Enabled);
            // With both channels off, the read timer is expected to stop as well.
            w.Click("toolStripMenuItem4");
            Assert.Equal(new object[] { 0, false }, new object[] { Pressed(), Reading() });
            w.Click("toolStripBothChanel");
            Assert.Equal(new object[] { 2, true }, new object[] { Pressed(), Reading() });
            // With both channels on, the channel A menu item turns A off.
            w.Click("toolStripChanelA");
            Assert.Equal(0, w.Get<byte>("pressed_A"));
        }

        // Time/div: divisor, dial needle (X, Y) and time readout for each kind of label and dial side
        [Theory]
        [InlineData("500 ns/div", 1, 61.09, 60, 500f, " ns")]
        [InlineData("12.5 us/div", 25, 65.86, 38, 12.5f, " us")]
        [InlineData("100.0 us/div", 200, 38, 24.14, 100f, " us")]
        [InlineData("300.0 us/div", 600, 23, 45, 300f, " us")]
        [InlineData("2 ms/div", 4000, 26.56, 57, 2f, " ms")]
        public void TimeDiv_list_sets_the_divider_needle_and_readout(string label, int divisor, double x, double y, float time, string unit)
        {
            // Picking another entry first means the next pick is a real change of text, even when
            // the label was already selected.
            Pick("comboBox1", "4 ms/div");
            w.Set("Control_Mouse_change", false);
            Pick("comboBox1", label);
            // The divisor is the time per division over 500 ns: 12.5 us gives 25, 300 us gives 600
            // and 2 ms gives 4000.
            Assert.Equal(divisor, Measurements.Sweep_divisor);
            Assert.Equal(x, w.Get<float>("curent_ControlPicture_Cursor_X"), 2);
            Assert.Equal(y, w.Get<float>("curent_ControlPicture_Cursor_Y"), 2);
            // The readout is the float as the current culture prints it, so 100.0 us shows as "100
            // us".
            Assert.Equal(time.ToString() + unit, w.Get<string>("timeA"));
        }

        [Fact]
        public void Dragging_the_dial_sets_time_div()
        {
            Pick("comboBox1", "4 ms/div");
            Mouse("ControlPictureBox_MouseDown", MouseButtons.Left, 45, 45);
            Mouse("ControlPictureBox_MouseMove", MouseButtons.Left, 57, 20);
            Mouse("ControlPictureBox_MouseUp", MouseButtons.Left, 57, 20);
            // Dragging the needle from (45, 45) to (57, 20) is expected to select 55.0 us/div,
            // that is, a divisor of 55 us / 500 ns = 110.
            Assert.Equal("55.0 us/div", C<ComboBox>("comboBox1").Text);
            Assert.Equal(110, Measurements.Sweep_divisor);
        }

        [Fact]
        public void VDiv_list_sets_the_volts_per_division_of_its_channel()
        {
            // B is given DIV_C_0 and A is given DIV_C_1, so the two channels end up with different
            // settings and a mix-up between them would show.
            string mvB = Settings.Default.DIV_C_0, mvA = Settings.Default.DIV_C_1;
            Pick("V_DIV_B_comboBox", mvB + " mV/Div");
            Pick("V_DIV_A_comboBox", mvA + " mV/Div");
            // Volts per division is the mV figure divided by 400; for example, 20 mV gives 0.05.
            Assert.Equal(new[] { float.Parse(mvA) / 400f, float.Parse(mvB) / 400f }, new[] { Measurements.Volt_A_DIV, Measurements.Volt_B_DIV });
            // The readout writes "div" in lower case, where the list item says "Div".
            Assert.Equal(mvA + " mV/div", w.Get<string>("Volt_A"));
        }

        // One digit group counts as mV, two as V and hundredths of a V; the value is mV / 400.
        [Theory]
        [InlineData("20 mV/Div", 0.05f)]
        [InlineData("2.50 V/Div", 6.25f)]
        [InlineData("V/Div", 0f)]
        public void VDiv_text_parsing(string text, float volt)
        {
            // "2.50 V/Div" is 2500 mV, and 2500 / 400 = 6.25; text with no digits gives 0.
            Assert.Equal(volt, (float)w.Call("V_DIV_comboBox_Changed", text));
        }

        [Fact]
        public void Hardware_version_OK_rebuilds_the_VDiv_lists()
        {
            // The version in force is saved so that it can be restored at the end; the dialog's OK
            // stores the choice in Settings.
            string was = Settings.Default.VersionAnalog;
            // Opens the hardware-version dialog from the menu and answers it by setting the
            // version combo box inside the dialog and clicking its OK button.
            Action<string> choose = version => w.Click("hardwareVersionSelectToolStripMenuItem", f => {
                ((ComboBox)f.Controls.Find("VersionAnalog_comboBox", true)[0]).Text = version; ((Button)f.Controls.Find("OK_button", true)[0]).PerformClick(); });
            choose("V1(OLD)");
            Assert.Equal(10, C<ComboBox>("V_DIV_A_comboBox").Items.Count);
            // For V1(OLD), the largest range, DIV_C_9 in volts, is expected to head the list, and
            // the selection is expected to return to DIV_C_1 in mV.
            Assert.Equal(Settings.Default.DIV_C_9 + " V/Div", C<ComboBox>("V_DIV_B_comboBox").Items[0]);
            Assert.Equal(Settings.Default.DIV_C_1 + " mV/Div", C<ComboBox>("V_DIV_B_comboBox").Text);
            choose("V2.2(LTC1380)");
            Assert.Equal(8, C<ComboBox>("V_DIV_B_comboBox").Items.Count);
            Assert.Equal(Settings.Default.DIV_C_7 + " V/Div", C<ComboBox>("V_DIV_A_comboBox").Items[0]);
            // The dialog is run again only when the saved version differs from the one now set.
            if (was != Settings.Default.VersionAnalog) choose(was);
        }

        [Fact]
        public void Scaling_bars_fill_the_boxes_enable_panning_and_right_click_resets_Y()
        {
            // The Y bar's value is divided by 10, so 25 gives a scale of 2.5, while the X bar's
            // value is used as it is.
            Scroll("ScallingAYtrackBar", 25);
            Scroll("ScallingAXtrackBar", 3);
            Assert.Equal(2.5f.ToString(), C<TextBox>("scalingAYtextBox").Text);
            Assert.Equal(new[] { 2.5f, 3f }, new[] { Measurements.ScalingAY, Measurements.ScalingAX });
            // With an X scale of 3 the horizontal range is 456 - 446 / 3 = 307.33, which is
            // truncated to 307.
            Assert.Equal((int)(456f - 446f / 3), C<HScrollBar>("hScrollBar1").Maximum);
            Assert.True(C<HScrollBar>("hScrollBar1").Enabled && C<VScrollBar>("vScrollBar1").Enabled);
            Assert.Equal(1280, C<VScrollBar>("vScrollBar1").Maximum);
            // A right click on the Y bar puts it back to 10, which is a scale of 1, and turns
            // vertical panning off.
            Mouse("ScallingAYtrackBar_MouseDown", MouseButtons.Right, 5, 5);
            Assert.Equal(10, C<TrackBar>("ScallingAYtrackBar").Value);
            Assert.Equal(new[] { 1f, 3f }, new[] { Measurements.ScalingAY, Measurements.ScalingAX });   // X untouched
            Assert.False(C<VScrollBar>("vScrollBar1").Enabled);
            // Panning is off again once the X scale is back to 1.
            Scroll("ScallingAXtrackBar", 1);
            Assert.False(C<HScrollBar>("hScrollBar1").Enabled);
        }

        // A typed scale is the number typed, with comma, space or period: an empty piece is 0, a
        // digit group may pass a short; text without digits gives 0, which is taken as 1.
        [Theory]
        [InlineData("3", 3f)]
        [InlineData("1.25", 1.25f)]
        [InlineData("12 5", 12.5f)]
        [InlineData("0,25", 0.25f)]
        [InlineData("2.", 2f)]
        [InlineData(",5", 0.5f)]
        [InlineData("40000", 40000f)]
        [InlineData("x", 1f)]
        public void Scaling_text_parsing(string text, float scale)
        {
            // Setting the text is enough to parse it; for example, "12 5" is read as 12.5, and
            // "x", which gives 0, becomes a scale of 1.
            w.Do(() => C<TextBox>("scalingAXtextBox").Text = text);
            Assert.Equal(scale, Measurements.ScalingAX, 5);
        }

        // "0" on the way to "0.5" is a Y scale of 1 for the scale labels; with an X scale below 1
        // a click at the right of the scope reads the last sample.
        [Fact]
        public void Zero_Y_scale_and_X_scale_below_1_keep_the_labels_and_cursors_working()
        {
            // A tick first, so IOBuf_A holds samples for the cursor to read.
            w.Click("ChanelAbutton"); w.Tick();
            // A typed "0" is taken as a Y scale of 1.
            w.Do(() => C<TextBox>("scalingAYtextBox").Text = "0");
            Assert.Equal(1f, Measurements.ScalingAY);
            // times rebuilds the scale labels, which must still end in a volts-per-division unit.
            w.Call("times");
            Assert.EndsWith("V/div", w.Get<string>("Volt_A"));
            w.Do(() => C<TextBox>("scalingAXtextBox").Text = "0.1");
            Measurements.pntCoordCursor1.xA = Measurements.pntCoordCursor2.xA = 100;   // away from the click
            Measurements.Cursor = 2;                                                    // the click is cursor 1
            // The click lands 420 scene units from the left; at an X scale of 0.1 that point maps
            // to the last sample, 511, which the cursor reads as sample × volts per division ×
            // 2,000,000 / 256.
            Mouse("AnT_MouseDown", MouseButtons.Left, (int)(420 / Measurements.devX), 100);
            Assert.Equal(((double)C<short[]>("IOBuf_A")[511] * Measurements.Volt_A_DIV) * 2000000 / 256, Measurements.coord_Cursor1.yA, 3);
        }

        [Fact]
        public void Invert_boxes_mirror_both_traces_about_their_zero_line_on_the_next_tick()
        {
            w.Click("toolStripBothChanel");
            Check("InvertA_checkBox", true); Check("InvertB_checkBox", true);
            w.Tick();
            // Inversion mirrors about the zero line, so 128 - A(k) is the negative of A(k) - 128.
            Assert.Equal(Samples(446, k => 128 - A(k)), C<short[]>("IOBuf_A").Take(446));
            Assert.Equal(Samples(446, k => 128 - B(k)), C<short[]>("IOBuf_B").Take(446));
        }

        [Fact]
        public void Interleave_with_both_channels_draws_A_and_B_samples_alternately()
        {
            w.Click("ChanelAbutton"); w.Click("ChanelBbutton");
            bool warned = false;
            // The warning dialog appears only when Settings.Default.Interlive_warning is set; any
            // dialog that opens is closed.
            Check("Interlive_checkBox", true, f => { warned = f is Interlive_ON_warning; f.Close(); });
            Assert.Equal(Settings.Default.Interlive_warning, warned);
            // MATH and invert are expected to be disabled while interleave is on.
            Assert.False(C<ComboBox>("MATH_comboBox").Enabled || C<CheckBox>("InvertA_checkBox").Enabled);
            Assert.Equal(2, Measurements.Interlive_on_cooficient);
            w.Tick();
            // Even positions j take A(j / 2) and odd positions take B(j / 2); for example, j = 3
            // is B(1).
            Assert.Equal(Samples(446, j => (j % 2 == 0 ? A(j / 2) : B(j / 2)) - 128), C<short[]>("IOBuf_AplusB").Take(446));
            // Turns B off and leaves A alone.
            w.Click("ChanelBbutton");                           // one channel left: interleave off
            Assert.False(C<CheckBox>("Interlive_checkBox").Checked || C<CheckBox>("Interlive_checkBox").Enabled || w.Get<bool>("Interlive_ON"));
            Assert.Equal(1, Measurements.Interlive_on_cooficient);
            Assert.True(C<ComboBox>("MATH_comboBox").Enabled);
        }

        // The Channels menu treats the interleave box as the CH A / CH B buttons do
        [Fact]
        public void Channels_menu_unticks_and_disables_interleave_below_two_channels()
        {
            // This is the live check box, so the checks below see its state at that moment.
            CheckBox box = C<CheckBox>("Interlive_checkBox");
            w.Click("toolStripBothChanel");
            Check("Interlive_checkBox", true);
            // From both channels, the B item turns B off and interleave goes with it; clicking it
            // again turns B back on.
            w.Click("toolStripChanelB");
            Assert.False(box.Checked || box.Enabled || w.Get<bool>("Interlive_ON"));
            w.Click("toolStripChanelB");
            Assert.True(box.Enabled);
            // The B button turns B off again before the Both item turns both channels on.
            w.Click("ChanelBbutton");
            w.Click("toolStripBothChanel");
            Assert.True(box.Enabled);
            Check("Interlive_checkBox", true);
            // No channel is left on.
            w.Click("toolStripMenuItem4");
            Assert.False(box.Checked || box.Enabled || w.Get<bool>("Interlive_ON"));
        }

        // A and B are the even and odd samples of one sine; the trigger shifts the interleaved
        // trace by 31 (falling through 0), so all 447 drawn samples come from this capture.
        [Fact]
        public void Interleave_with_the_trigger_shifts_the_whole_interleaved_capture()
        {
            Func<int, int> sine = j => (int)Math.Round(128 + 80 * Math.Sin(2 * Math.PI * j / 64));
            string file = Path.GetTempFileName();
            // Row k holds sine(2k) for A and sine(2k + 1) for B, so the interleaved trace is
            // sine(j) with a period of 64.
            File.WriteAllLines(file, Enumerable.Range(0, 512).Select(k => sine(2 * k) + " " + sine(2 * k + 1)));
            MainWindowFixture.UseDevice(file);
            File.Delete(file);
            w.Click("toolStripBothChanel");
            Check("Interlive_checkBox", true);
            Pick("trigger_slope_comboBox", "-");
            Pick("Trigger_sourse_comboBox", "CH A");
            w.Tick();
            Assert.Equal(1, w.Get<byte>("done_A"));
            // The 447 samples from index 31 end at index 477, well inside the 1024 interleaved
            // samples.
            Assert.Equal(Samples(447, j => sine(j + 31) - 128), C<short[]>("IOBuf_AplusB").Take(447));
        }

        [Fact]
        public void FFT_mode_draws_the_spectrum_and_a_cursor_on_its_peak_reads_the_signal_frequency()
        {
            Pick("comboBox1", "4 ms/div");                  // 8000 x 20 ns per sample
            w.Click("ChanelAbutton");
            Check("FFT_checkBox", true);
            w.Tick();
            short[] spectrum = C<short[]>("IOBuf_A");
            // Bin 0 is left out of the search so that DC does not win; 512 samples over a period
            // of 64 put the sine on bin 8.
            int peak = Enumerable.Range(1, 255).OrderByDescending(k => spectrum[k]).First();
            Assert.Equal(512 / MainWindowFixture.Period, peak);
            // Both cursor lines are moved to 400, away from the click.
            Measurements.pntCoordCursor1.xA = Measurements.pntCoordCursor2.xA = 400;  // no cursor line near the peak
            Measurements.Cursor = 2;
            // The bin is turned into scene units by FFT_Scaling and then into pixels by dividing
            // by devX.
            Mouse("AnT_MouseDown", MouseButtons.Left, (int)Math.Round(peak * Measurements.FFT_Scaling / Measurements.devX), 100);
            double signal = 1e9 / (MainWindowFixture.Period * 8000 * 20.0);   // 97.66 Hz
            Assert.Equal("Hz", Measurements.frencuery_time_A);
            // The bin resolution allows a tolerance of 3 Hz around 97.66 Hz.
            Assert.InRange(double.Parse(Measurements.frencuery_A), signal - 3, signal + 3);
        }

        [Theory]
        [InlineData("A + B")]
        [InlineData("A - B")]
        [InlineData("A * B")]
        [InlineData("A / B")]
        public void Math_list_draws_the_operation_of_A_and_B(string operation)
        {
            w.Click("toolStripBothChanel");
            Pick("MATH_comboBox", operation);
            w.Tick();
            // Picks the float operation that matches the list text.
            Func<float, float, float> op = operation == "A + B" ? (a, b) => a + b : operation == "A - B" ? (a, b) => a - b
                : operation == "A * B" ? (Func<float, float, float>)((a, b) => a * b) : (a, b) => a / b;
            // B - 128 is always ±60, so A / B never divides by zero; the cast truncates, so at k =
            // 16, 80 / 60 = 1.33 gives 1.
            Assert.Equal(Samples(446, k => (short)op(A(k) - 128, B(k) - 128)), C<short[]>("IOBuf_AplusB").Take(446));
            Pick("MATH_comboBox", "NONE");
            Assert.False(w.Get<bool>("MATH_Enable"));
        }

        // Trigger: A is the fixture sine, B the same sine upside down. The level is relative to the
        // source channel's offset and drawn at the sample times the Y scale; shift is the first
        // raw sample shown, -1 for no new trace.
        [Theory]
        [InlineData("CH A", "+", 65, 1, 7)]     // rising through 65 at sample 8
        [InlineData("CH A", "+", 130, 2, 7)]    // Y scale 2: the sample drawn at 130 is 65
        [InlineData("CH A", "-", 0, 1, 30)]     // falling through 0 at 31, shown from 31 - 1
        [InlineData("CH A", "+", -65, 1, 51)]   // falls near -65 from 40 on, rises at 52
        [InlineData("CH A", "+", 0, 1, -1)]     // no rising sample near 0 in 8..62
        [InlineData("CH A", "+", 100, 1, -1)]   // above the signal: no sample near the level
        [InlineData("CH B", "+", 0, 1, 30)]     // B rises through 0 at 31
        [InlineData("CH B", "-", -57, 1, 7)]    // B falls through -57 at 8
        [InlineData("CH B", "+", -57, 1, 22)]   // ... and rises through it at 23
        public void Trigger_source_slope_and_level_align_the_trace(string source, string slope, int level, int yScale, int shift)
        {
            // B is the fixture sine mirrored about 128.
            Func<int, int> inverted = k => 256 - A(k);
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, Enumerable.Range(0, 512).Select(k => A(k) + " " + inverted(k)));
            MainWindowFixture.UseDevice(file);                  // the stand-in reads the file here
            File.Delete(file);
            w.Click("toolStripBothChanel");
            Pick("trigger_slope_comboBox", slope);
            Pick("Trigger_sourse_comboBox", source);
            bool isA = source == "CH A";
            // Picking the source puts the level at that channel's offset, so the level given to
            // each case is relative to that offset.
            Assert.Equal(w.Get<float>(isA ? "Displase_A" : "Displase_B"), w.Get<float>("Trigger_Level"));
            w.Set("Trigger_Level", w.Get<float>("Trigger_Level") + level);
            w.Do(() => C<TextBox>(isA ? "scalingAYtextBox" : "scalingBYtextBox").Text = yScale.ToString());
            w.Tick();
            // done_A or done_B is expected to be 1 only when a trigger point was found.
            Assert.Equal(shift >= 0 ? 1 : 0, w.Get<byte>(isA ? "done_A" : "done_B"));
            // With no trigger the trace is expected to start at sample 0.
            Assert.Equal(Samples(447, k => (isA ? A : inverted)(k + Math.Max(shift, 0)) - 128), C<short[]>(isA ? "IOBuf_A" : "IOBuf_B").Take(447));
            if (shift >= 0)   // the other channel follows, one sample further on for either slope
                Assert.Equal(Samples(447, k => (isA ? inverted : A)(k + shift + 1) - 128), C<short[]>(isA ? "IOBuf_B" : "IOBuf_A").Take(447));
        }

        [Fact]
        public void Dragging_the_trigger_mark_and_the_A_marker_moves_level_and_offset()
        {
            Pick("Trigger_sourse_comboBox", "CH A");
            w.Click("ChanelAbutton");
            // Turns a scene value into a pixel y: the distance below ScreenH / 2, divided by devY
            // and rounded.
            Func<double, int> py = v => (int)Math.Round((Measurements.ScreenH / 2 - v) / Measurements.devY);
            // A drag is a left-button down, move and up, all at the same x.
            Action<int, float, int> drag = (x, from, to) => { Mouse("AnT_MouseDown", MouseButtons.Left, x, py(from));
                Mouse("AnT_MouseMove_1", MouseButtons.Left, x, py(to)); Mouse("AnT_MouseUp", MouseButtons.Left, x, py(to)); };
            // Grabs the trigger mark at the left edge of the scope.
            drag(5, w.Get<float>("Trigger_Level"), 60);              // the mark at the left edge
            Assert.InRange(w.Get<float>("Trigger_Level"), 58, 62);
            // Grabs the A offset marker at the right edge of the scope.
            drag(C<Control>("AnT").Width - 5, w.Get<float>("Displase_A"), 40);
            Assert.InRange(w.Get<float>("Displase_A"), 38, 42);
            // With CH A as the trigger source, moving the offset is expected to move the level
            // with it.
            Assert.Equal(w.Get<float>("Displase_A"), w.Get<float>("Trigger_Level"));
        }

        [Fact]
        public void Cursors_placed_by_two_clicks_read_their_time_difference_and_frequency()
        {
            Pick("comboBox1", "4 ms/div");                  // 0.16 ms per scene unit
            w.Click("ChanelAbutton"); w.Tick();
            w.Click("CursorstoolStripButton");
            Assert.True(w.Get<bool>("Cursors"));
            Measurements.pntCoordCursor1.xA = Measurements.pntCoordCursor2.xA = 430;  // away from the clicks
            // A right-button release is expected to start a new pair of cursors, leaving Cursor at
            // 2.
            Mouse("AnT_MouseUp", MouseButtons.Right, 300, 100);       // right button: a new pair
            Assert.Equal(2, Measurements.Cursor);
            foreach (int x in new[] { 100, 300 })                // place cursor 1, then cursor 2
            { Mouse("AnT_MouseDown", MouseButtons.Left, x, 100); Mouse("AnT_MouseUp", MouseButtons.Left, x, 100); }
            // The two clicks are 200 pixels apart, which is 200 × devX scene units at 0.16 ms
            // each.
            double dx = 200 * Measurements.devX * 0.16;
            Assert.EndsWith(" ms", Measurements.TimeDeltaA);
            Assert.Equal(dx, double.Parse(Measurements.TimeDeltaA.Split(' ')[0]), 2);
            Assert.Equal(" Hz", Measurements.frencuery_time_A);
            // With dx in ms, the frequency in Hz is 1000 / dx.
            Assert.InRange(double.Parse(Measurements.frencuery_A), 1000 / dx - 0.01, 1000 / dx + 0.01);
            Assert.True(w.Get<bool>("CursorDown"));
            // A second right click is expected to clear CursorDown.
            Mouse("AnT_MouseUp", MouseButtons.Right, 300, 100);
            Assert.False(w.Get<bool>("CursorDown"));
        }

        [Fact]
        public void Cursor_text_size_and_line_height_menus()
        {
            w.Click("CursorstoolStripButton");
            // CursorDown is set so that Draw draws the cursor labels.
            w.Set("CursorDown", true);
            w.Click("largeToolStripMenuItem");
            Assert.True(w.Get<bool>("info_cursor_text_width"));
            Assert.False(C<ToolStripMenuItem>("smallToolStripMenuItem").Checked);
            w.Call("Draw");                                 // cursor labels in the 18 px font
            w.Click("smallToolStripMenuItem");
            Assert.False(w.Get<bool>("info_cursor_text_width"));
            w.Click("toolStripMenuItem2");
            Assert.True(w.Get<bool>("Cursor_heigth_large"));
            // The choice is also expected to be saved in Settings.Default.Cursor_heigth.
            Assert.True(Settings.Default.Cursor_heigth);
            w.Click("toolStripMenuItem1");
            Assert.False(w.Get<bool>("Cursor_heigth_large"));
            Assert.True(C<ToolStripMenuItem>("toolStripMenuItem1").Checked);
        }

        [Fact]
        public void ChannelA_button_starts_reading_and_the_tick_holds_the_file_samples()
        {
            // The button is a toggle, so A is turned off first if it is on, and the click after
            // that always starts reading.
            if (w.Get<byte>("pressed_A") == 1) w.Click("ChanelAbutton");
            w.Click("ChanelAbutton");
            Assert.True(w.Get<Timer>("Read_USB_Timer").Enabled);

            w.Tick();

            short[] trace = w.Get<short[]>("IOBuf_A");
            // the read timer leaves sample - 128 in the trace buffer
            for (int k = 0; k < 446; k++)
                Assert.Equal(MainWindowFixture.A(k) - 128, trace[k]);
            // A second click turns A off and stops the timer.
            w.Click("ChanelAbutton");
            Assert.False(w.Get<Timer>("Read_USB_Timer").Enabled);
        }
    }
}
