/*
 * Drives the program's own main window through the shared MainWindowFixture: it clicks menu items
 * and buttons, calls handlers by reflection on the UI thread, and checks fields, saved settings
 * and the pixels the scope renders. Dialogs are answered by callbacks passed to Click, and reads
 * happen only through explicit w.Tick calls, so each assertion sees the buffers of known reads.
 * Tests that change colours, offsets or saved values end with RestoreDefaults, so factory settings
 * are back for the test that follows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElteMex.Properties;
using Tao.OpenGl;
using Xunit;

namespace ElteMex.Tests
{
    // The program's own window (MainWindowFixture): view menus, full screen,
    // measurements, zero offset and correction, DS1085, buffers, print, GIF, preferences, About,
    // Exit and resize. Each test starts from window mode with both channels off.
    [Collection("MainWindow")]
    public class MainWindowViewTests
    {
        /// <summary>
        /// Reaches private as well as public instance members of the window and of dialog forms by
        /// reflection.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly MainWindowFixture w;

        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs before each one whatever
        /// the previous test left behind.
        /// </summary>
        public MainWindowViewTests(MainWindowFixture fixture)
        {
            w = fixture;
            // Points the driver at the fixture's samples file again, because the measurement test
            // switches to no device for a moment.
            MainWindowFixture.UseDevice(w.SignalFile);
            // Leaves full screen in case a previous test ended in it.
            w.Call("ScreenMode", false);
            // The channel buttons toggle, so each is clicked only when pressed; that turns it off
            // rather than on.
            if (w.Get<byte>("pressed_A") == 1) w.Click("ChanelAbutton");
            if (w.Get<byte>("pressed_B") == 1) w.Click("ChanelBbutton");
            // Stops the read timer so that buffers change only on the ticks a test runs itself.
            w.Do(() => w.Get<Timer>("Read_USB_Timer").Enabled = false);
            // The pointer off the scope: a mouse move over it redraws the scope while stopped.
            w.Do(() => Cursor.Position = new Point(1, 1));
        }

        /// <summary>
        /// Searches the control tree child by child: a matching child is returned before its own
        /// children are searched, and the lazy FirstOrDefault stops at the first hit; null when
        /// nothing matches.
        /// </summary>
        static Control Find(Control parent, Func<Control, bool> match) =>
            parent.Controls.Cast<Control>().Select(c => match(c) ? c : Find(c, match)).FirstOrDefault(c => c != null);
        /// <summary>
        /// With no button of that text, Find returns null and PerformClick throws, which fails the
        /// test.
        /// </summary>
        static void Press(Form f, string text) => ((Button)Find(f, c => c is Button && c.Text == text)).PerformClick();
        static T Named<T>(Form f, string name) where T : Control => (T)Find(f, c => c.Name == name);
        static void Run(object target, string method, params object[] args) => target.GetType().GetMethod(method, Any).Invoke(target, args);
        /// <summary>
        /// A left-button event at x with y fixed at 6; the marker drags vary x only.
        /// </summary>
        static MouseEventArgs Mouse(int x) => new MouseEventArgs(MouseButtons.Left, 1, x, 6, 0);
        /// <summary>
        /// Expects channel A off, as the constructor leaves it; the one tick fills IOBuf_A from the
        /// file.
        /// </summary>
        void ChannelAOn() { w.Click("ChanelAbutton"); w.Tick(); }

        // The first 446 samples of a trace buffer are the file's samples (0..255) less 128.
        void Trace(string buffer, Func<int, int> sample) =>
            Assert.Equal(Enumerable.Range(0, 446).Select(k => (short)(sample(k) - 128)), w.Get<short[]>(buffer).Take(446));

        // Answers a Mono SaveFileDialog (a DialogForm around the FileDialog) as a user: name typed, Save pressed.
        static Action<Form> SaveAs(string path) => f =>
        {
            // The form's private owner field holds the FileDialog itself, whose private
            // fileNameComboBox takes the typed path.
            object dialog = f.GetType().GetField("owner", Any).GetValue(f);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
            Press(f, "Save");
        };

        /// <summary>
        /// Both boxes are set on the UI thread; their values are shifts from zero, so 20 raises
        /// channel A's samples by 20.
        /// </summary>
        void Pwm(decimal a, decimal b) =>
            w.Do(() => { w.Get<NumericUpDown>("PWM_A_numericUpDown").Value = a; w.Get<NumericUpDown>("PWM_B_numericUpDown").Value = b; });

        // A colour dialog answered with this colour and button.
        void Answer(string item, Color colour, string button)
        {
            // The colour is preset before the click, so the dialog opens on it and OK hands it
            // back unchanged.
            w.Do(() => w.Get<ColorDialog>("colorDialog1").Color = colour);
            w.Click(item, f => Press(f, button));
        }

        // The scope picture as the program reads it for GIF and print (scr_bmp, 596 x 360).
        Bitmap Picture()
        {
            // ReadPixelsAnT renders the scope into scr_bmp; the copy is taken on the UI thread so
            // that a later tick cannot change the bitmap being checked.
            w.Call("ReadPixelsAnT", 596, 360);
            Bitmap copy = null;
            w.Do(() => copy = new Bitmap(w.Get<Bitmap>("scr_bmp")));
            return copy;
        }

        /// <summary>
        /// True when any pixel of r matches; columns are scanned left to right and the scan stops
        /// at the first hit.
        /// </summary>
        static bool Has(Bitmap b, Func<Color, bool> match, Rectangle r) =>
            Enumerable.Range(r.Left, r.Width).Any(x => Enumerable.Range(r.Top, r.Height).Any(y => match(b.GetPixel(x, y))));

        // Pixels in the colour the scope draws trace A with (up to 60 off: GIF palette, print scaling)
        Func<Color, bool> TraceA()
        {
            // The A_COLOR fields are fractions 0..1, scaled here to 0..255; for example yellow (1,
            // 1, 0) becomes 255, 255, 0, matched within 60 per component.
            int[] a = new[] { "A_COLOR_R", "A_COLOR_G", "A_COLOR_B" }.Select(n => (int)(w.Get<double>(n) * 255)).ToArray();
            return c => Math.Abs(c.R - a[0]) < 60 && Math.Abs(c.G - a[1]) < 60 && Math.Abs(c.B - a[2]) < 60;
        }

        // A dialog of this type was shown, and acquisition was stopped with channel A greyed out.
        void Stopped(string dialog)
        {
            // Dialogs holds the type names the fixture's timer saw, so the last one is the dialog
            // the action opened.
            Assert.Equal(dialog, w.Dialogs.Last());
            // Both must hold: channel A released and the read timer off.
            Assert.True(w.Get<byte>("pressed_A") == 0 && !w.Get<Timer>("Read_USB_Timer").Enabled);
            Assert.Equal(Color.Gray, w.Get<Button>("ChanelAbutton").ForeColor);
        }

        // Factory settings back in the test runner's user.config and on the window.
        void RestoreDefaults()
        {
            // Reset writes the factory values into Settings; preference and Colors then load them
            // back into the window's fields and pens.
            Settings.Default.Reset();
            w.Call("preference");
            w.Call("Colors");
        }

        [Fact] // colours, grid, trace width and style
        public void Colour_dialogs_and_grid_menus_change_what_the_scope_paints()
        {
            // Turns automatic measurements off (the same item the measurement test ends with)
            // before any picture is read.
            w.Click("oFFToolStripMenuItem");
            Color b = w.Get<Pen>("myPen_B").Color;
            Answer("BackgroundColor", Color.Blue, "OK");
            Answer("ColorA", Color.Red, "OK");
            Answer("toolStripMenuItem8", Color.White, "OK");
            Answer("ColorB", Color.Lime, "Cancel");
            // Cancel leaves channel B's pen colour as it was.
            Assert.Equal(b, w.Get<Pen>("myPen_B").Color);
            // The new background colour is in Settings as soon as the dialog returns, with no save
            // step.
            Assert.Equal(Color.Blue.ToArgb(), Settings.Default.MyColor_Background.ToArgb());
            ChannelAOn();
            Bitmap p = Picture();
            Rectangle all = new Rectangle(0, 0, 596, 360);
            // Pixel (16, 350), near the bottom-left corner of the picture, must be plain
            // background.
            Assert.Equal(Color.Blue.ToArgb(), p.GetPixel(16, 350).ToArgb());
            Assert.True(Has(p, c => c.R == 255 && c.G == 0 && c.B == 0, all), "trace A in the new colour");
            Assert.True(Has(p, c => c.R == 255 && c.G == 255 && c.B == 255, all), "grid in the new colour");
            // This item toggles the grid: off here, back on at the second click below; the tick
            // redraws before the picture is read.
            w.Click("toolStripMenuItem13");
            w.Tick();
            Assert.False(Has(Picture(), c => c.R == 255 && c.G == 255 && c.B == 255, all), "grid off");
            w.Click("toolStripMenuItem13");
            w.Click("linesToolStripMenuItem");
            Assert.False(w.Get<bool>("Grid_points"));
            w.Click("pointsToolStripMenuItem");
            Assert.True(w.Get<bool>("Grid_points"));
            // Grid width 2 goes to the field and to the saved settings at once.
            w.Click("pxToolStripMenuItem1");
            Assert.Equal(2.0f, w.Get<float>("Grid_wdth"));
            Assert.Equal(2.0f, Settings.Default.Grid_Defoult_width);
            // The trace-width items 2 to 4 act as a group: choosing 4 (width 3) leaves only that
            // one checked.
            w.Click("pxToolStripMenuItem4");
            Assert.Equal(3.0f, Settings.Default.waveforms_width);
            Assert.Equal(new[] { false, false, true }, new[] { 2, 3, 4 }.Select(n => w.Get<ToolStripMenuItem>("pxToolStripMenuItem" + n).Checked));
            // points, then sin(x)/x, which only moves the check mark, then lines
            w.Click("nonePointsToolStripMenuItem2");
            // Line_Point_A stays false after sin(x)/x, because that item only moves the check
            // mark.
            w.Click("sinXXToolStripMenuItem2");
            Assert.False(w.Get<bool>("Line_Point_A"));
            Assert.True(w.Get<ToolStripMenuItem>("sinXXToolStripMenuItem2").Checked && !w.Get<ToolStripMenuItem>("nonePointsToolStripMenuItem2").Checked);
            w.Click("lineToolStripMenuItem2");
            Assert.True(w.Get<bool>("Line_Point_A"));
            w.Click("pxToolStripMenuItem");
            RestoreDefaults();
        }

        /// <summary>
        /// Full screen is entered from the menu and left twice, once by Escape and once by the
        /// strip button, with the same window-mode checks after each.
        /// </summary>
        [Fact] // full screen and back
        public void Full_screen_and_back_by_Escape_or_the_strip_button_restore_window_mode()
        {
            Action windowMode = () =>
            {
                Assert.False(w.Get<bool>("FS"));
                Assert.True(w.Get<GroupBox>("groupBox2").Visible);
                Assert.False(w.Get<ToolStripButton>("toolStripButton1").Visible);
                Assert.Equal(FormBorderStyle.Fixed3D, w.Window.FormBorderStyle);
                // In window mode the GL control is 600 x 364.
                Assert.Equal(new Size(600, 364), w.Get<Control>("AnT").Size);
                // the text and marker scales of full screen are undone too
                Assert.Equal(new[] { 1.0f, 0.0f, 1.0f }, new[] { w.Get<float>("Text_scall_FS"), w.Get<float>("Text_scroll_FS"), w.Get<float>("Graf_scroll_FS") });
            };
            w.Click("fullScreenModeToolStripMenuItem");
            Assert.True(w.Get<bool>("FS"));
            Assert.False(w.Get<GroupBox>("groupBox2").Visible);
            Assert.True(w.Get<ToolStripButton>("toolStripButton1").Visible);
            Assert.Equal(FormBorderStyle.None, w.Window.FormBorderStyle);
            // Full screen scales the markers by 1.8; windowMode expects 1.0 again afterwards.
            Assert.Equal(1.8f, w.Get<float>("Graf_scroll_FS"));
            w.Click("enableInfoViewToolStripMenuItem");
            Assert.False(w.Get<bool>("info_view"));
            w.Click("enableInfoViewToolStripMenuItem");
            Assert.True(w.Get<bool>("info_view"));
            // Escape is fed to the key handler directly, with the window as sender.
            w.Call("Form_KeyUp", w.Window, new KeyEventArgs(Keys.Escape));
            windowMode();
            w.Click("fullScreenModeToolStripMenuItem");
            // In full screen the strip button only leaves full screen; exit must stay false.
            w.Click("toolStripButton1");
            windowMode();
            Assert.False(w.Get<bool>("exit"));
        }

        [Fact] // automatic measurements
        public void Measurement_source_and_items_draw_between_the_two_markers()
        {
            ChannelAOn();
            w.Click("ChanelBbutton");
            // Both channels become the measurement source, and the choice is saved as AM_sourse.
            w.Click("bOTHCHToolStripMenuItem");
            Assert.Equal("BOTH CH", Measurements.Sourse_Measurments);
            Assert.Equal("BOTH CH", Settings.Default.AM_sourse);
            Assert.True(w.Get<bool>("auto_measurments") && w.Get<TrackBar>("Control_trackBar").Enabled);
            w.Click("allGroupToolStripMenuItem");
            w.Click("dutyCycleToolStripMenuItem");
            w.Click("FFT_Harmonics__ToolStripMenuItem");
            // The three items clicked above leave the first six measurement flags all on.
            Assert.True(w.Get<bool[]>("Measure_param").Take(6).All(m => m));
            w.Tick();
            // The channel clicks leave the read timer running, so it is stopped again; the drags
            // below then see no ticks in between.
            w.Do(() => w.Get<Timer>("Read_USB_Timer").Enabled = false);
            // drag marker A from its place to x = 40, then just past B (it is held 5 px before B), then
            // off the left edge
            Action<int, int> drag = (from, to) =>
            {
                // A move over the marker comes before the press, as it would with a real pointer.
                w.Call("Cursors_Region_pictureBox_MouseMove", null, Mouse(from));
                w.Call("Cursors_Region_pictureBox_MouseDown", null, Mouse(from));
                w.Call("Cursors_Region_pictureBox_MouseMove", null, Mouse(to));
                w.Call("Cursors_Region_pictureBox_MouseUp", null, Mouse(to));
            };
            // B's position is read first, because the drags below are measured against it.
            int b = w.Get<int>("Displase_autoMeas_B_X");
            drag(w.Get<int>("Displase_autoMeas_A_X"), 40);
            Assert.Equal(40, w.Get<int>("Displase_autoMeas_A_X"));
            drag(40, b + 2);
            // Dropped 2 px past B, marker A is held 5 px before it: b - 5.
            Assert.Equal(b - 5, w.Get<int>("Displase_autoMeas_A_X"));
            drag(b - 5, -20);
            // Dragged past the left edge, marker A stops at 5.
            Assert.Equal(5, w.Get<int>("Displase_autoMeas_A_X"));
            // Leaves the band running from x = 100 to B for the pixel checks.
            drag(5, 100);
            // the band between the markers is the background lightened by 0.15 (black: 38)
            w.Tick();
            Bitmap p = Picture();
            // Black background lightened by 0.15 gives 0.15 · 255 = 38.25, stored as 38.
            Func<Color, bool> band = c => c.R == 38 && c.G == 38 && c.B == 38;
            // Just inside the band (x from 102 to b - 2, y 158..171) the lightened colour appears;
            // from b + 2 to the right edge it does not.
            Assert.True(Has(p, band, new Rectangle(102, 158, b - 104, 14)));
            Assert.False(Has(p, band, new Rectangle(b + 2, 158, 590 - b, 14)));
            // A marker's coordinate is its pixel x times devX, computed in float.
            Assert.Equal((float)(Measurements.devX * b), w.Get<float>("CursCoord_meaure_B"));
            // the reported demo-mode path: every item drawn with no device
            MainWindowFixture.UseDevice(null);
            // Draws every measurement item once with no device, then points back at the samples
            // file.
            w.Call("Draw");
            MainWindowFixture.UseDevice(w.SignalFile);
            w.Click("allGroupToolStripMenuItem");
            w.Click("dutyCycleToolStripMenuItem");
            w.Click("FFT_Harmonics__ToolStripMenuItem");
            w.Click("oFFToolStripMenuItem");
            Assert.False(w.Get<bool>("auto_measurments") || w.Get<TrackBar>("Control_trackBar").Enabled);
            Assert.Equal("NONE", Settings.Default.AM_sourse);
        }

        // The band's ends are read at the samples drawn under them: sample (scroll + x / X scale),
        // each channel with its own X scale.
        [Fact]
        public void Measurement_band_reads_the_samples_drawn_under_it_at_X_scale_2_and_scrolled()
        {
            ChannelAOn();
            w.Click("cHAToolStripMenuItem");
            w.Do(() => w.Get<TextBox>("scalingAXtextBox").Text = "2");
            w.Do(() => w.Get<HScrollBar>("hScrollBar1").Value = 10);
            // Marker pixels are coordinates divided by devX; with devX = 447 / 600 = 0.745,
            // coordinate 64 gives pixel 86.
            w.Set("Displase_autoMeas_A_X", (int)Math.Round(64 / Measurements.devX));
            w.Set("Displase_autoMeas_B_X", (int)Math.Round(128 / Measurements.devX));
            w.Call("Draw");
            float a = w.Get<float>("CursCoord_meaure_A"), b = w.Get<float>("CursCoord_meaure_B");
            // Channel A at X scale 2 reads sample 10 + a / 2, channel B at scale 1 reads 10 + a;
            // for a = 64.07 that is 42.04 and 74.07.
            Assert.Equal(new[] { 10 + a / 2, 10 + b / 2, 10 + a, 10 + b },
                new[] { "A_start", "A_stop", "B_start", "B_stop" }.Select(n => w.Get<float>(n)));
            w.Click("oFFToolStripMenuItem");
            // X scale back to 1 for the tests that follow.
            w.Do(() => w.Get<TextBox>("scalingAXtextBox").Text = "1");
        }

        [Fact] // zero offset boxes
        public void PWM_boxes_shift_each_channel_by_their_value()
        {
            ChannelAOn();
            w.Click("ChanelBbutton");
            // The boxes take shifts from zero: +20 on A and -30 on B move each trace by that many
            // counts.
            Pwm(20, -30);
            w.Tick();
            Trace("IOBuf_A", k => MainWindowFixture.A(k) + 20);
            Trace("IOBuf_B", k => MainWindowFixture.B(k) - 30);
            // 127 + 128 = 255 goes out clamped to 254 (a shift of 126); the device clamps at 255
            Pwm(127, 0);
            w.Tick();
            Trace("IOBuf_A", k => Math.Min(MainWindowFixture.A(k) + 126, 255));
            // Zero offsets again, so later traces are unshifted.
            Pwm(0, 0);
        }

        [Fact] // zero correction dialog
        public void Zero_correction_dialog_shows_the_mean_sends_the_slider_duty_and_saves_it()
        {
            // channel A's label: the mean of samples 192..319 read as the main window reads them,
            // 128 for the fixture sine about zero input, 148 once shifted by a duty of 148
            ChannelAOn();
            List<int> shown = new List<int>();
            w.Click("correctionZeroToolStripMenuItem", f =>
            {
                TrackBar slider = Named<TrackBar>(f, "Approximately_A_trackBar");
                // Runs the dialog's timer handler once, then parses the value its channel A label
                // shows.
                Func<int> label = () => { Run(f, "Read_timer_Tick", null, EventArgs.Empty); return int.Parse(Named<Label>(f, "CH_A_Z_label").Text); };
                shown.Add(label());
                shown.Add(slider.Value);
                // a click on the slider that does not move it keeps the saved duty
                Run(f, "Approximately_A_trackBar_MouseUp", slider, Mouse(0));
                shown.Add(label());
                // Setting Value raises neither handler, so the scroll and the mouse-up a drag
                // would give are sent by hand.
                slider.Value = 148;
                Run(f, "Approximately_A_trackBar_Scroll", slider, EventArgs.Empty);
                Run(f, "Approximately_A_trackBar_MouseUp", slider, Mouse(0));
                shown.Add(label());
                Press(f, "Save");
                Press(f, "Exit");
            });
            // Label, saved slider duty, label after a still click, and label after duty 148.
            Assert.Equal(new[] { 128, 128, 128, 148 }, shown);
            Assert.Equal(148, Settings.Default.PWM_A);
            Stopped("Input_Correction_Zero");
            // the main window's zero boxes take the saved duties less 128 and send them
            Assert.Equal(new[] { 20m, 0m }, new[] { w.Get<NumericUpDown>("PWM_A_numericUpDown").Value, w.Get<NumericUpDown>("PWM_B_numericUpDown").Value });
            // The saved duty 148 less 128 shifts channel A by 20 on the next read.
            ChannelAOn();
            Trace("IOBuf_A", k => MainWindowFixture.A(k) + 20);
            Pwm(0, 0);
            RestoreDefaults();
        }

        [Fact] // DS1085 frequency correction
        public void DS1085_dialog_saves_the_offset_and_so_stops_the_start_up_reminder()
        {
            // The start-up reminder is the only kind of message box counted here.
            Func<int> reminders = () => w.Dialogs.Count(d => d == "MessageBoxForm");
            Action<int, string> dialog = (offset, button) => w.Click("dS1085FrequencyCorrectionToolStripMenuItem", f =>
            {
                Named<NumericUpDown>(f, "OFFSET_numericUpDown").Value = offset;
                Press(f, button);
            });
            ChannelAOn();
            // Save keeps offset 7; the Exit run with 9 must not replace it.
            dialog(7, "Save");
            Stopped("DS1085_Frequency_correction");
            dialog(9, "Exit");
            Assert.Equal(7, Settings.Default.OFFSET);
            Assert.True(Settings.Default.OFFSET_CORRECT);
            int before = reminders();
            // preference reruns the start-up check; with OFFSET_CORRECT set, no new reminder
            // appears.
            w.Call("preference");
            Assert.Equal(before, reminders());
            Assert.Equal(7, w.Get<byte>("OFFSET"));
            RestoreDefaults();   // OFFSET_CORRECT off again: the reminder shows
            Assert.Equal(before + 1, reminders());
        }

        [Fact] // clear buffers
        public void Clear_buffers_zeroes_the_traces_and_leaves_no_capture_behind()
        {
            ChannelAOn();
            // Clearing zeroes the first 511 samples of trace A at once.
            w.Click("cToolStripMenuItem");
            Assert.True(w.Get<short[]>("IOBuf_A").Take(511).All(s => s == 0));
            w.Tick();
            w.Click("ChanelBbutton");
            w.Tick();
            // After clearing, the next ticks must give the file from its first row on both
            // channels, so nothing captured before the clear remains.
            Trace("IOBuf_A", MainWindowFixture.A);
            Trace("IOBuf_B", MainWindowFixture.B);
        }

        [Fact] // print
        public void Print_stops_acquisition_and_the_page_gets_the_scope_picture()
        {
            ChannelAOn();
            // The print dialog is cancelled; opening it is what stops acquisition.
            w.Click("printToolStripMenuItem", f => Press(f, "Cancel"));
            Stopped("DialogForm");
            // the page as a print controller hands it over: no printer is installed for Print() itself
            Bitmap page = new Bitmap(850, 1100);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                // The page handler draws on a Graphics over an 850 x 1100 white bitmap, with 100
                // px margins.
                w.Call("printDocument1_PrintPage_1", w.Get<PrintDocument>("printDocument1"),
                    new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null));
            }
            Assert.True(Has(page, TraceA(), new Rectangle(100, 100, 650, 216)), "trace A on the page");
            // The picture must not reach down to y = 330 at x = 400.
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(400, 330).ToArgb());
        }

        [Fact] // GIF export
        public void Gif_export_saves_the_scope_picture_more_than_once()
        {
            ChannelAOn();
            // Two exports in a row check that saving works more than once in one session.
            foreach (string name in new[] { "first", "second" })
            {
                string path = Path.Combine(Path.GetTempPath(), "eltemex-" + name + ".gif");
                File.Delete(path);
                w.Click("Export_to_Gif_toolStripMenu", SaveAs(path));
                using (Bitmap gif = new Bitmap(path))
                {
                    // The file must be a real GIF of the scope picture's size, 596 x 360.
                    Assert.Equal(ImageFormat.Gif.Guid, gif.RawFormat.Guid);
                    Assert.Equal(new Size(596, 360), gif.Size);
                    Assert.True(Has(gif, TraceA(), new Rectangle(0, 0, 596, 360)), "trace A in " + name);
                }
                File.Delete(path);
            }
        }

        [Fact] // save preferences, reset to defaults
        public void Save_preference_stores_the_view_and_reset_asks_first()
        {
            Answer("ColorA", Color.Red, "OK");
            w.Click("savePreferenceToolStripMenuItem");
            // Reload reads the user.config back, so the check sees what was written to disk.
            Settings.Default.Reload();
            Assert.Equal(Color.Red.ToArgb(), Settings.Default.MyColor_CH_A.ToArgb());
            // No keeps the current colours; Yes puts trace A back to the default yellow.
            w.Click("DefaultSettings", f => Press(f, "No"));
            Assert.Equal(Color.Red.ToArgb(), w.Get<Pen>("myPen_A").Color.ToArgb());
            w.Click("DefaultSettings", f => Press(f, "Yes"));
            Assert.Equal(Color.Yellow.ToArgb(), w.Get<Pen>("myPen_A").Color.ToArgb());
            // the traces are drawn in the restored colour too
            Assert.Equal(new[] { 1.0, 1.0, 0.0 }, new[] { w.Get<double>("A_COLOR_R"), w.Get<double>("A_COLOR_G"), w.Get<double>("A_COLOR_B") });
            // The reset is written to disk as well, not only applied to the window.
            Settings.Default.Reload();
            Assert.Equal(Color.Yellow.ToArgb(), Settings.Default.MyColor_CH_A.ToArgb());
            RestoreDefaults();
        }

        [Fact] // About
        public void About_shows_the_name_and_version()
        {
            string text = null;
            bool whole = false;
            w.Click("aboutToolStripMenuItem", f =>
            {
                text = string.Join(" ", f.Controls.OfType<Label>().Select(l => l.Text));
                // Every label must end inside the dialog's client area.
                whole = f.Controls.OfType<Label>().All(l => l.Right <= f.ClientSize.Width);
                Press(f, "OK");
            });
            Assert.Equal("About", w.Dialogs.Last());
            Assert.Contains("ElteMex", text);
            Assert.Contains("Version " + Application.ProductVersion, text);
            Assert.True(whole, "a label runs past the dialog's edge");
        }

        [Fact] // Exit
        public void Exit_sends_the_closing_frames_saves_the_PWM_offsets_and_closes_the_program_once()
        {
            // The window must outlive this test: a FormClosing handler put before the program's own
            // one records why the window is asked to close and cancels it (and stops a loop of Exits).
            List<CloseReason> asked = new List<CloseReason>();
            // Cancelling keeps the shared window alive for the later tests; the limit of ten turns
            // an endless Exit loop into an exception.
            FormClosingEventHandler keep = (s, e) =>
            {
                asked.Add(e.CloseReason);
                e.Cancel = true;
                if (asked.Count > 9) throw new InvalidOperationException("Exit runs again and again");
            };
            // A delegate to the window's own handler, so it can be removed and added back after
            // keep, which makes keep run first.
            FormClosingEventHandler own = (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), w.Window, typeof(MainWindow).GetMethod("MainWindow_FormClosing", Any));
            w.Do(() => { w.Window.FormClosing -= own; w.Window.FormClosing += keep; w.Window.FormClosing += own; });
            try
            {
                // Offsets 11 and -12 must come back from user.config as PWM_A_tmp and PWM_B_tmp
                // after Exit.
                Pwm(11, -12);
                w.Click("toolStripMenuItem14");
                Assert.True(w.Get<bool>("exit"), "closing frames sent");
                Settings.Default.Reload();
                Assert.Equal(new[] { 11, -12 }, new[] { Settings.Default.PWM_A_tmp, Settings.Default.PWM_B_tmp });
                // One Exit asks the window to close exactly once, by an application exit call.
                Assert.Equal(new[] { CloseReason.ApplicationExitCall }, asked.ToArray());
                // the tool-strip button in window mode, and closing the window: Exit again, once each
                w.Set("exit", false);
                w.Click("toolStripButton1");
                w.Set("exit", false);
                w.Do(() => w.Window.Close());
                Assert.True(w.Get<bool>("exit"));
                // Button: one exit call; closing the window: a user close, then the program's own
                // handler runs Exit once more.
                Assert.Equal(new[] { CloseReason.ApplicationExitCall, CloseReason.ApplicationExitCall, CloseReason.UserClosing, CloseReason.ApplicationExitCall }, asked.ToArray());
            }
            finally
            {
                // Removes keep, so only the program's own handler is left on FormClosing.
                w.Do(() => w.Window.FormClosing -= keep);
                w.Set("exit", false);
                RestoreDefaults();
            }
        }

        [Fact] // window resize
        public void Resize_makes_the_GL_view_and_the_coordinate_factors_follow_the_scope()
        {
            Action follows = () =>
            {
                Size ant = w.Get<Control>("AnT").Size;
                int[] view = new int[4];
                // The viewport is read on the UI thread, the thread the window's GL calls run on.
                w.Do(() => Gl.glGetIntegerv(Gl.GL_VIEWPORT, view));
                Assert.Equal(new[] { 0, 0, ant.Width, ant.Height }, view);
                // devX is 447 over the GL control's width; at 600 px that is 0.745.
                Assert.Equal(447.0 / ant.Width, Measurements.devX, 9);
                Assert.Equal(518.0 / ant.Height, Measurements.devY, 9);
            };
            w.Click("fullScreenModeToolStripMenuItem");
            Assert.True(w.Get<Control>("AnT").Width > 600);
            follows();
            // Shrinking the window in full screen must resize the view and the factors as well.
            w.Do(() => w.Window.Width -= 100);
            follows();
            // Leaving full screen restores the 600 px width, so devX is 447 / 600 again.
            w.Click("toolStripButton1");
            Assert.Equal(447.0 / 600, Measurements.devX, 9);
            follows();
        }
    }
}
