/*
 * Drives a two-channel USB sampling device and draws its data as scope traces on the OpenGL
 * control AnT. Each 10 ms tick of Read_USB_Timer reads the enabled channels through
 * DriverInterface into IOBuf_A and IOBuf_B. It then either aligns them to the trigger or runs
 * Measurements.FFT, and calls Draw. Mouse handlers drag the channel offsets, the trigger level and
 * two cursors kept in the static Measurements class, and the info panels repaint from that class.
 * Timebase, V/div and scaling controls parse their text, and timebase changes go to device
 * registers as 16-byte commands ending in 13.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using Tao.OpenGl;
using Tao.FreeGlut;
using Tao.Platform.Windows;

namespace ElteMex
{
    public class MainWindow : Form
    {
        /// <summary>
        /// World width and height of the orthographic projection set in Glut_Init (200 × 2.235 =
        /// 447 and 200 × 2.56 = 512). Mouse heights become world values as ScreenH / 2 −
        /// Measurements.devY × e.Y, so 0 is the vertical middle, matching the 256 translation in
        /// Draw.
        /// </summary>
        private double ScreenW, ScreenH;
        private float devX, devY;
        private float lineX, lineY;
        /// <summary>
        /// Last pointer position over the timebase dial, stored by ControlPictureBox_MouseMove.
        /// ControlPictureBox_MouseUp uses Y to choose between the side and top tables of timebases,
        /// and X to choose the side.
        /// </summary>
        private float X_PictureBox_Comtrol, Y_PictureBox_Comtrol;

        private static byte[] IOBuf = new byte[1024];

        /// <summary>
        /// Last bytes placed in a register write by Change_divider and Change_Prescaler: SMB_LSB
        /// and SMB_MSB go to cmd[4] and cmd[5], REGISTER to cmd[6].
        /// </summary>
        private byte SMB_LSB = 0,
                     SMB_MSB = 0,
                     REGISTER = 0;
        /// <summary>
        /// ADRESS is reloaded from the DS_ADRESS setting before each register write and sent in
        /// cmd[7]. The two PWM duties come from settings in preference and are kept between 1 and
        /// 254 by the correction buttons.
        /// </summary>
        private byte ADRESS,
                     DAC_ADRESS,
                     PWM_DUTY_A, PWM_DUTY_B;

        /// <summary>
        /// OFFSET is taken from settings only when OFFSET_CORRECT is true (see preference).
        /// </summary>
        private byte Default_OFFSET, OFFSET;

        /// <summary>
        /// Time base handed to Measurements.FFT as Fpwm_div. Combobox1_Change sets it to
        /// Sweep_divisor, or to Sweep_divisor times the prescaler for the millisecond settings.
        /// </summary>
        private int FFT_DIV;

        /// <summary>
        /// a is a field rather than a local and serves as the loop index in DrawDiagram, the
        /// synchronization methods and cToolStripMenuItem_Click, so its value after any of them
        /// carries no meaning. a1 counts mouse moves while a cursor is dragged. performance_count
        /// counts timer ticks between status-bar updates. temp_Null_A and temp_Null_B keep the last
        /// shift found by the synchronization methods, so the other channel can be shifted by the
        /// same amount.
        /// </summary>
        private int a = 0, a1 = 0,
                    SAVE_DATA_A, SAVE_DATA_B,
                    performance_count = 0,
                    temp_Null_A = 0, temp_Null_B = 0;

        private bool Mouse_Cursor_Leave = false;

        /// <summary>
        /// Colour channels scaled to 0..1 for Gl.glColor3d, derived from the pens by Colors and by
        /// the colour-dialog handlers. Draw and autoMeas add 0.2 or 0.7 for markers and text, and
        /// glColor3d clamps results above 1.
        /// </summary>
        private double A_COLOR_R, A_COLOR_G, A_COLOR_B,
                       B_COLOR_R, B_COLOR_G, B_COLOR_B,
                       GRID_COLOR_R, GRID_COLOR_G, GRID_COLOR_B,
                       BACKGROUND_COLOR_R, BACKGROUND_COLOR_G, BACKGROUND_COLOR_B;

        /// <summary>
        /// s1 and s2 hold the last processor and memory readings shown in the status bar.
        /// Control_PictureBox_Value is the timebase label drawn on the dial.
        /// </summary>
        private string s1, s2,
                       FFT_CH_A_FRS_HARMONIC, FFT_CH_B_FRS_HARMONIC,
                       Control_PictureBox_Value;

        private Int16[] Buf_FFT = new Int16[512];     //in

        double[] Out_Buf_FFT = new double[256];       //out
        AP.Complex[] Out = new AP.Complex[256];

        /// <summary>
        /// Working sample buffers for the two channels. Each tick refills indices 0..510 from
        /// DriverInterface. Alignment, inversion and drawing use the first 447 entries plus the
        /// scroll offset, and in FFT mode the buffers hold the spectrum instead of samples.
        /// </summary>
        private Int16[] IOBuf_A = new Int16[512];
        private Int16[] IOBuf_B = new Int16[512];

        private Byte[] Temp_IOBuf_A = new Byte[512];
        private Byte[] Temp_IOBuf_B = new Byte[512];

        /// <summary>
        /// Harm_A and Harm_B receive harmonics from Measurements.FFT. Harm_A1 and Harm_B1 hold the
        /// same entries rescaled by harm_raz and harm_raz_value for display, while the unit is
        /// returned separately.
        /// </summary>
        private Harmonic[] Harm_A = new Harmonic[10];
        private Harmonic[] Harm_B = new Harmonic[10];
        private Harmonic[] Harm_A1 = new Harmonic[10];
        private Harmonic[] Harm_B1 = new Harmonic[10];

        /// <summary>
        /// Sum of the two channels for the A+B view. It is int because adding two Int16 samples can
        /// leave the Int16 range, as 30000 + 30000 does.
        /// </summary>
        private int[] IOBuf_AplusB = new int[512];

        /// <summary>
        /// Eleven snap positions for the dial needle on a circle of radius 22 around (45, 45),
        /// spaced 9 degrees apart from −45 to +45 degrees. For example 45 − 22·sin 45° = 29.44 and
        /// 45 − 22·sin 36° ≈ 32.07, up to 45 + 22·sin 45° ≈ 60.55. Their integer parts (29, 32, …,
        /// 60) are the case labels in the dial handlers.
        /// </summary>
        private float[] ControlPicture_Cursor_X = { 29.44f, 32.07f, 35.01f, 38.2f, 41.56f, 45f, 48.44f, 51.8f, 54.99f, 57.93f, 60.55f };
        private float[] ControlPicture_Cursor_Y = { 29.44f, 32.07f, 35.01f, 38.2f, 41.56f, 45f, 48.44f, 51.8f, 54.99f, 57.93f, 60.55f };

        /// <summary>
        /// pressed_A and pressed_B are 1 when the channel is on and 0 when it is off. The timer
        /// reads only the enabled channels and stops when both are 0. b is the search index of the
        /// synchronization methods.
        /// </summary>
        private byte pressed_A = 0, pressed_B = 0, b = 0;
        /// <summary>
        /// Edge mode per channel: 0 searches for a rising crossing and 1 for a falling one. Any
        /// other value (the handlers use 4) makes the synchronization methods return true without
        /// shifting the data.
        /// </summary>
        private byte Sync_A = 0, Sync_B = 0;

        /// <summary>
        /// Values sent in cmd[9] by button1_Click to switch the packed mode on (0) and off (1).
        /// </summary>
        private byte Interlive_ON_Packed = 0;
        private byte Interlive_OFF_Packed = 1;

        /// <summary>
        /// Volts-per-division factors from the V/div combo boxes, stored as millivolts divided by
        /// 250, so "500 mV" gives 2. The info panel shows Volt × 250 / ScalingY.
        /// </summary>
        private float Volt_A_DIV = 1, Volt_B_DIV = 1;
        /// <summary>
        /// Current end point of the dial needle; the needle is drawn from here to the centre (45,
        /// 45).
        /// </summary>
        private float curent_ControlPicture_Cursor_X = 30.6f, curent_ControlPicture_Cursor_Y = 60.6f;
        /// <summary>
        /// Vertical offsets of the two traces in world units from the middle line. Samples are
        /// drawn at sample × ScalingY + offset, so trace A starts 128 above the middle and trace B
        /// 128 below.
        /// </summary>
        private float Displase_A = 128, Displase_B = -128;
        /// <summary>
        /// Trigger height in the same units as the offsets. The synchronization methods look for
        /// samples near Trigger_Level − offset.
        /// </summary>
        private float Trigger_Level = 0;

        /// <summary>
        /// Horizontal stretch: 2 in FFT mode and 1 otherwise. DrawDiagram resets it from FFT_ON on
        /// every frame.
        /// </summary>
        private int FFT_Scaling = 1;
        private int Read_Counter = 0;
        private int Vis_Val = 0;

        /// <summary>
        /// Displase__A_Down, Displase__B_Down, crsDisplaseA, crsDisplaseB and
        /// Displase_Trigger_Level are set in AnT_MouseDown and cleared on any mouse release;
        /// AnT_MouseMove_1 drags whichever one is set. CursorDown becomes true on a release and
        /// false on a right-button release, and Draw paints the cursors only when both it and
        /// Cursors are true.
        /// </summary>
        private bool Grid_ENDis = true,
                     Display_info = true,
                     Smoothing = false,
                     Invert_A = false, Invert_B = false, A_plus_B = false,
                     RiseFall = true, Sourse_A = false, Sourse_B = false, Sourse_AB = false,
                     Cursors = false,
                     Line_Point_A = true, Line_Point_B = true,
                     CursorDown = false,
                     Control_MouseDown = false, Control_MouseUp = true,
                     FFT_ON = false,
                     Interlive_ON = false, Chanel_A_B = true,
                     Displase__A_Down = false, Displase__B_Down = false, crsDisplaseA = false, crsDisplaseB = false, Displase_Trigger_Level = false,
                     DIV_OFF = false, TriggerLeveltrackBar_down = false, DIV_M_PRESCALER_ON = false,
                     auto_measurments = false;

        /// <summary>
        /// The pens hold the user's colours. Only their colours reach OpenGL, through the *_COLOR_*
        /// fields, while their widths are saved to and loaded from settings.
        /// </summary>
        private Pen myPen_A = new Pen(Brushes.Black, 2f), myPen_B = new Pen(Brushes.Black, 2f), grid = new Pen(Brushes.Black, 2f),
                     Back_Color = new Pen(Brushes.Black, 2f);
        /// <summary>
        /// Font for the channel text in InfoPictureBox, replaced from settings in preference and by
        /// the font dialog.
        /// </summary>
        private Font MyFont = new Font("Times New Roman", 40);

        /// <summary>
        /// Handlers for the scaling controls, InvertA, the channel buttons and the timebase combo
        /// box are attached here rather than in InitializeComponent. AnT.InitializeContexts creates
        /// the OpenGL context the Gl calls of this form draw into; the projection itself is set
        /// later by Glut_Init.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            AnT.InitializeContexts();
            ScallingAXtrackBar.Scroll += new EventHandler(ScallingChange);
            ScallingBXtrackBar.Scroll += new EventHandler(ScallingChange);
            ScallingAYtrackBar.Scroll += new EventHandler(ScallingChange);
            ScallingBYtrackBar.Scroll += new EventHandler(ScallingChange);
            scalingAXtextBox.TextChanged += new EventHandler(text_ScallingChange);
            scalingBXtextBox.TextChanged += new EventHandler(text_ScallingChange);
            scalingAYtextBox.TextChanged += new EventHandler(text_ScallingChange);
            scalingBYtextBox.TextChanged += new EventHandler(text_ScallingChange);
            InvertA.Click += new EventHandler(InvertInterliveChange);
            ChanelAbutton.Click += new EventHandler(btnChanel_Click);
            ChanelBbutton.Click += new EventHandler(btnChanel_Click);
            comboBox1.TextChanged += new EventHandler(Combobox1_Change);
            comboBox1.SelectedIndexChanged += new EventHandler(Combobox1_Change);
        }

        private void AnT_MouseLeave(object sender, EventArgs e)
        {
            Mouse_Cursor_Leave = true;
        }

        private void AnT_MouseEnter(object sender, EventArgs e)
        {
            Mouse_Cursor_Leave = false;
        }

        private void AnT_MouseMove_1(object sender, MouseEventArgs e)
        {
            // A drag started in AnT_MouseDown moves the matching marker to the pointer height.
            if (Displase__A_Down)
            {
                // While channel A is the trigger source, the trigger level follows A's marker and
                // takes A's offset from before this move.
                if (Sourse_A) Trigger_Level = Displase_A;
                Displase_A = (float)(ScreenH / 2 - Measurements.devY * e.Y);
            }
            else if (Displase__B_Down)
            {
                if (Sourse_B) Trigger_Level = Displase_B;
                Displase_B = (float)(ScreenH / 2 - Measurements.devY * e.Y);
            }
            else if (Displase_Trigger_Level)
            {
                // Vis_Val truncates the dragged trigger level to a whole world unit.
                Vis_Val = (int)(ScreenH / 2 - Measurements.devY * e.Y);
                Trigger_Level = Vis_Val;
            }
            // A dragged cursor is recomputed only on every third move event: a1 runs 0, 1, 2 and
            // the test a1++ > 1 passes only at 2.
            if (crsDisplaseA || crsDisplaseB)
            {
                if (a1++ > 1)
                {
                    a1 = 0;
                    X_Y cr = new X_Y();
                    cr.X = e.X;
                    cr.Y = e.Y;
                    // Measurements.Cursors treats 0 and 1 alike and updates cursor 1. Cursor is
                    // set back to 2 afterwards; Cursor_Down needs that value to draw the second
                    // cursor, and later clicks use it too.
                    Measurements.Cursor = 0;
                    if (crsDisplaseB) Measurements.Cursor = 1;
                    Measurements.Cursors(cr, ref IOBuf_A, ref IOBuf_B);
                    Measurements.Cursor = 2;
                    InfoPictureBox.Refresh();
                }
            }

            // Same pixel-to-world conversion as the drag code. The left strip (x ≤ 10) holds the
            // trigger marker and the right strip (x ≥ 430) holds the offset markers; each is hit
            // when the pointer lies from 4 below to 10 above the marker value.
            double mouseX = Measurements.devX * e.X,
                   mouseY = ScreenH / 2 - Measurements.devY * e.Y;
            if (mouseX <= 10)
            {
                if (mouseY >= Trigger_Level - 4 && mouseY <= Trigger_Level + 10)
                    AnT.Cursor = System.Windows.Forms.Cursors.SizeNS;
                else if (Cursors) AnT.Cursor = System.Windows.Forms.Cursors.IBeam;
                else AnT.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else if (mouseX >= 430)
            {
                if (mouseY >= Displase_A - 4 && mouseY <= Displase_A + 10)
                    AnT.Cursor = System.Windows.Forms.Cursors.SizeNS;
                else if (mouseY >= Displase_B - 4 && mouseY <= Displase_B + 10)
                    AnT.Cursor = System.Windows.Forms.Cursors.SizeNS;
                else if (Cursors) AnT.Cursor = System.Windows.Forms.Cursors.IBeam;
                else AnT.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else if (Cursors)
            {
                // Over a cursor line (within 10 world units), the resize pointer appears only
                // after a release has set CursorDown. Otherwise this branch leaves the pointer as
                // it was.
                if (mouseX >= Measurements.pntCoordCursor1.xA - 10 && mouseX <= Measurements.pntCoordCursor1.xA + 10)
                {
                    if (CursorDown) AnT.Cursor = System.Windows.Forms.Cursors.SizeWE;
                }
                else if (mouseX >= Measurements.pntCoordCursor2.xA - 10 && mouseX <= Measurements.pntCoordCursor2.xA + 10)
                {
                    if (CursorDown) AnT.Cursor = System.Windows.Forms.Cursors.SizeWE;
                }
                else AnT.Cursor = System.Windows.Forms.Cursors.IBeam;
            }
            else AnT.Cursor = System.Windows.Forms.Cursors.Default;
            // Redraws on every move so that drags show at once, without waiting for the next timer
            // tick.
            Draw();
        }

        private void AnT_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit bands differ from the hover tests. Offset markers are hit from x ≥ 434 and
            // from the value up to 12 above it, and the trigger marker only with the left button.
            double mouseX = Measurements.devX * e.X,
                   mouseY = ScreenH / 2 - Measurements.devY * e.Y;
            if (mouseX >= 434)
            {
                if (mouseY >= Displase_A && mouseY <= Displase_A + 12)
                    Displase__A_Down = true;
                else if (mouseY >= Displase_B && mouseY <= Displase_B + 12)
                    Displase__B_Down = true;
            }
            else if (mouseX <= 10 && e.Button == MouseButtons.Left)
            {
                if (mouseY >= Trigger_Level && mouseY <= Trigger_Level + 12)
                {
                    Displase_Trigger_Level = true;
                    TriggerLeveltrackBar_down = true;
                }
            }
            else if (mouseX <= 434 && e.Button == MouseButtons.Left)
            {
                // A left click within 10 units of a cursor line starts dragging that cursor.
                // Elsewhere in the plot the click places whichever cursor Measurements.Cursor
                // selects, which is cursor 2 after a right-button release.
                if (mouseX >= Measurements.pntCoordCursor1.xA - 10 && mouseX <= Measurements.pntCoordCursor1.xA + 10)
                    crsDisplaseA = true;
                else if (mouseX >= Measurements.pntCoordCursor2.xA - 10 && mouseX <= Measurements.pntCoordCursor2.xA + 10)
                    crsDisplaseB = true;
                else
                {
                    X_Y cr = new X_Y();
                    cr.X = e.X;
                    cr.Y = e.Y;
                    Measurements.Cursors(cr, ref IOBuf_A, ref IOBuf_B);
                    InfoPictureBox.Refresh();
                }
            }
        }

        private void AnT_MouseUp(object sender, MouseEventArgs e)
        {
            // Any release ends all drags and makes the cursors visible. A right-button release
            // instead hides them and sets Cursor to 2.
            CursorDown = true;
            Displase__A_Down = false;
            Displase__B_Down = false;
            crsDisplaseA = false;
            crsDisplaseB = false;
            Displase_Trigger_Level = false;
            TriggerLeveltrackBar_down = false;
            if (e.Button == MouseButtons.Right)
            {
                Measurements.Cursor = 2;
                CursorDown = false;
            }
        }

        /// <summary>
        /// Draws the cursor lines in untranslated world coordinates (y from 0 at the bottom up to
        /// 512). For that reason Draw calls it after glPopMatrix, and Measurements stores yA as 512
        /// − Y × devY. Cursor 1 is always drawn here, and cursor 2 only when Measurements.Cursor is
        /// 2. In FFT mode the label shows the frequency string instead of the A and B X readouts.
        /// </summary>
        private void Cursor_Down()
        {
            Gl.glColor3d(0.5, 0.6, 1d);
            Gl.glLineWidth(1.2f);
            if (!FFT_ON)
            {
                PrintText2D(Measurements.pntCoordCursor1.xA + 5.2, Measurements.pntCoordCursor1.yA + 10.2, "[ Ax: " + Measurements.coord_Cursor1.Xa + "]");
                PrintText2D(Measurements.pntCoordCursor1.xA + 5.2, Measurements.pntCoordCursor1.yA - 10.2, "[ Bx: " + Measurements.coord_Cursor1.Xb + "]");
            }
            else PrintText2D(Measurements.pntCoordCursor1.xA + 5.2, Measurements.pntCoordCursor1.yA + 10.2, "[ " + Measurements.frencuery_A + Measurements.frencuery_time_A + "]");
            Gl.glBegin(Gl.GL_LINES);
            // Segments 6 units long, placed every 12 units, give a dashed vertical line from 0 to
            // 512.
            for (int y = 0; y < 512; y += 12)
            {
                Gl.glVertex2d(Measurements.pntCoordCursor1.xA, y);
                Gl.glVertex2d(Measurements.pntCoordCursor1.xA, y + 6);
            }
            Gl.glEnd();
            if (Measurements.Cursor == 2)
            {
                Gl.glColor3d(1d, 0.6, 0.5);
                if (!FFT_ON)
                {
                    PrintText2D(Measurements.pntCoordCursor2.xA + 5.2, Measurements.pntCoordCursor2.yA + 10.2, "[ Ax: " + Measurements.coord_Cursor2.Xa + "]");
                    PrintText2D(Measurements.pntCoordCursor2.xA + 5.2, Measurements.pntCoordCursor2.yA - 10.2, "[ Bx: " + Measurements.coord_Cursor2.Xb + "]");
                }
                else PrintText2D(Measurements.pntCoordCursor2.xA + 5.2, Measurements.pntCoordCursor2.yA + 10.2, "[ " + Measurements.frencuery_B + Measurements.frencuery_time_B + "]");
                Gl.glBegin(Gl.GL_LINES);
                for (int y = 0; y < 512; y += 12)
                {
                    Gl.glVertex2d(Measurements.pntCoordCursor2.xA, y);
                    Gl.glVertex2d(Measurements.pntCoordCursor2.xA, y + 6);
                }
                Gl.glEnd();
            }
            // Restores the line width the traces use.
            Gl.glLineWidth(2f);
        }

        /// <summary>
        /// Flips the flag on each change event instead of reading Checked.
        /// </summary>
        private void cursors_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!Cursors) Cursors = true;
            else Cursors = false;
        }

        private void ColorA_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                myPen_A.Color = colorDialog1.Color;
                // Converts the 0..255 bytes to the 0..1 range glColor3d uses. The refresh
                // afterwards repaints the channel-coloured label.
                A_COLOR_R = myPen_A.Color.R / 255d;
                A_COLOR_G = myPen_A.Color.G / 255d;
                A_COLOR_B = myPen_A.Color.B / 255d;
            }
            InfoPictureBox.Refresh();
        }

        private void ColorB_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                myPen_B.Color = colorDialog1.Color;
                B_COLOR_R = myPen_B.Color.R / 255d;
                B_COLOR_G = myPen_B.Color.G / 255d;
                B_COLOR_B = myPen_B.Color.B / 255d;
            }
            InfoPictureBox.Refresh();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                grid.Color = colorDialog1.Color;
                GRID_COLOR_R = grid.Color.R / 255d;
                GRID_COLOR_G = grid.Color.G / 255d;
                GRID_COLOR_B = grid.Color.B / 255d;
            }
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            if (Grid_ENDis) Grid_ENDis = false;
            else Grid_ENDis = true;
        }

        private void BackgroundColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Back_Color.Color = colorDialog1.Color;
                BACKGROUND_COLOR_R = colorDialog1.Color.R / 255d;
                BACKGROUND_COLOR_G = colorDialog1.Color.G / 255d;
                BACKGROUND_COLOR_B = colorDialog1.Color.B / 255d;
                // Applied at once as the clear colour used by Draw's glClear, with alpha 1.
                Gl.glClearColor((float)BACKGROUND_COLOR_R, (float)BACKGROUND_COLOR_G, (float)BACKGROUND_COLOR_B, 1f);
            }
        }

        private void enableDisableDisplayInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Display_info) Display_info = false;
            else Display_info = true;
        }

        private void LinePointatoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Line_Point_A) Line_Point_A = false;
            else Line_Point_A = true;
        }

        private void LinePoinrbtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Line_Point_B) Line_Point_B = false;
            else Line_Point_B = true;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                MyFont = fontDialog1.Font;
            }
        }

        private void cToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends a start command for the enabled channels, or drains pending USB data when none
            // is enabled. Then it zeroes samples 0..510 of both buffers.
            if (pressed_A == 1 && pressed_B == 1) Start_Chanels(2);
            else if (pressed_A == 1) Start_Chanels(0);
            else if (pressed_B == 1) Start_Chanels(1);
            else Clear_Bufer();

            for (a = 0; a < 511; a++)
            {
                IOBuf_A[a] = 0;
                IOBuf_B[a] = 0;
            }
        }

        /// <summary>
        /// Recomputes the trace and grid colour fields from the pens. MainWindow_Load calls it
        /// after preference has loaded the pens.
        /// </summary>
        private void Colors()
        {
            A_COLOR_R = myPen_A.Color.R / 255d;
            A_COLOR_G = myPen_A.Color.G / 255d;
            A_COLOR_B = myPen_A.Color.B / 255d;
            B_COLOR_R = myPen_B.Color.R / 255d;
            B_COLOR_G = myPen_B.Color.G / 255d;
            B_COLOR_B = myPen_B.Color.B / 255d;
            GRID_COLOR_R = grid.Color.R / 255d;
            GRID_COLOR_G = grid.Color.G / 255d;
            GRID_COLOR_B = grid.Color.B / 255d;
        }

        /// <summary>
        /// Sets the raster position in the current modelview coordinates and draws each character
        /// with GLUT's 12-point Helvetica bitmap font. Each glutBitmapCharacter call advances the
        /// raster position, so the text runs left to right from (x, y).
        /// </summary>
        public void PrintText2D(double x, double y, string text)
        {
            Gl.glRasterPos2d(x, y);
            foreach (char symbol in text)
                Glut.glutBitmapCharacter(Glut.GLUT_BITMAP_HELVETICA_12, symbol);
        }

        /// <summary>
        /// Plots the channel buffers inside Draw's translated frame, where y = 0 is the middle
        /// line. When either X scaling exceeds 1, the scroll bar becomes a sample offset, and only
        /// 446 − offset samples starting at that offset are drawn.
        /// </summary>
        private void DrawDiagram()
        {
            Gl.glTranslated(0, 0, 0);
            Gl.glShadeModel(Gl.GL_SMOOTH);
            int offset = 0;
            if (FFT_ON) FFT_Scaling = 2; else FFT_Scaling = 1;
            if (Measurements.ScalingAX > 1 || Measurements.ScalingBX > 1)
            {
                float maxScaling;
                if (Measurements.ScalingAX >= Measurements.ScalingBX) maxScaling = Measurements.ScalingAX;
                else maxScaling = Measurements.ScalingBX;
                hScrollBar1.Enabled = true;
                // The scroll range shrinks with zoom: with the larger X scaling at 2, the maximum
                // is 456 − 446 / 2 = 233.
                hScrollBar1.Maximum = (int)(456f - 446f / maxScaling);
                offset = hScrollBar1.Value;
            }
            else
            {
                hScrollBar1.Enabled = false;
                offset = 0;
            }
            Gl.glLineWidth(2f);
            Gl.glColor3d(A_COLOR_R, A_COLOR_G, A_COLOR_B);
            if (A_plus_B)
            {
                // Sums the first 447 samples. The A+B trace uses channel A's colour, scaling and
                // offset.
                for (int i = 0; i < 447; i++) IOBuf_AplusB[i] = IOBuf_A[i] + IOBuf_B[i];
                if (!Line_Point_A)
                {
                    Gl.glBegin(Gl.GL_POINTS);
                    for (a = 0; a < 446 - offset; a++)
                        Gl.glVertex2d(a * Measurements.ScalingAX * FFT_Scaling, IOBuf_AplusB[a + offset] * Measurements.ScalingAY + Displase_A);
                }
                else
                {
                    // In line mode the sum is drawn as separate segments from sample a to a + 1,
                    // so the last segment ends at index 446, the last summed entry.
                    Gl.glBegin(Gl.GL_LINES);
                    for (a = 0; a < 446 - offset; a++)
                    {
                        Gl.glVertex2d(a * Measurements.ScalingAX * FFT_Scaling, IOBuf_AplusB[a + offset] * Measurements.ScalingAY + Displase_A);
                        Gl.glVertex2d((a + 1) * Measurements.ScalingAX * FFT_Scaling, IOBuf_AplusB[a + offset + 1] * Measurements.ScalingAY + Displase_A);
                    }
                }
                Gl.glEnd();
            }
            else
            {
                if (pressed_A == 1)
                {
                    Gl.glColor3d(A_COLOR_R, A_COLOR_G, A_COLOR_B);
                    if (!Line_Point_A)
                    {
                        Gl.glBegin(Gl.GL_POINTS);
                        for (a = 0; a < 446 - offset; a++)
                            Gl.glVertex2d(a * Measurements.ScalingAX * FFT_Scaling, IOBuf_A[a + offset] * Measurements.ScalingAY + Displase_A);
                    }
                    else
                    {
                        // Single channels in line mode are drawn as one connected strip.
                        Gl.glBegin(Gl.GL_LINE_STRIP);
                        for (a = 0; a < 446 - offset; a++)
                            Gl.glVertex2d(a * Measurements.ScalingAX * FFT_Scaling, IOBuf_A[a + offset] * Measurements.ScalingAY + Displase_A);
                    }
                    Gl.glEnd();
                }
                if (pressed_B == 1)
                {
                    Gl.glColor3d(B_COLOR_R, B_COLOR_G, B_COLOR_B);
                    if (!Line_Point_B)
                    {
                        Gl.glBegin(Gl.GL_POINTS);
                        for (a = 0; a < 446 - offset; a++)
                            Gl.glVertex2d(a * Measurements.ScalingBX * FFT_Scaling, IOBuf_B[a + offset] * Measurements.ScalingBY + Displase_B);
                    }
                    else
                    {
                        Gl.glBegin(Gl.GL_LINE_STRIP);
                        for (a = 0; a < 446 - offset; a++)
                            Gl.glVertex2d(a * Measurements.ScalingBX * FFT_Scaling, IOBuf_B[a + offset] * Measurements.ScalingBY + Displase_B);
                    }
                    Gl.glEnd();
                }
            }
            // While the trigger marker is being dragged, a horizontal guide line at Trigger_Level
            // spans x 0 to 456.
            if (TriggerLeveltrackBar_down)
            {
                Gl.glLineWidth(1f);
                Gl.glColor3d(A_COLOR_R + 0.2, A_COLOR_G + 0.2, A_COLOR_B + 0.2);
                Gl.glBegin(Gl.GL_LINE_STRIP);
                for (float x = 0; x < 456; x += 12.5f)
                    Gl.glVertex2d(x, Trigger_Level);
                Gl.glEnd();
            }
            Gl.glLineWidth(2f);
            Gl.glPointSize(1f);
            // The auto-measurement text is printed in this same translated frame, so its y
            // positions are relative to the middle line.
            autoMeas();
        }

        /// <summary>
        /// Redraws the whole scope view. Grid, traces and markers are drawn inside a matrix
        /// translated up by 256 (half of ScreenH); after the pop, the cursors are drawn in
        /// untranslated coordinates. glFlush and AnT.Invalidate make the control repaint, and
        /// because AutoSwapBuffers is set on AnT, that repaint presents the frame.
        /// </summary>
        private void Draw()
        {
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glLoadIdentity();
            Gl.glShadeModel(Gl.GL_SMOOTH);
            Gl.glColor3d(Back_Color.Color.R, Back_Color.Color.G, Back_Color.Color.B);
            Gl.glPushMatrix();
            Gl.glTranslated(0, 256, 0);
            if (Grid_ENDis)
            {
                Gl.glColor3d(GRID_COLOR_R, GRID_COLOR_G, GRID_COLOR_B);
                Gl.glBegin(Gl.GL_LINES);
                // Vertical grid columns every ScreenW / 18 (about 24.8 units), each a column of
                // 8-unit ticks spaced ScreenH / 30 (about 17.1) apart from −256 to 256.
                for (double x = 0; x < ScreenW; x += ScreenW / 18)
                {
                    for (double y = -256; y < 256; y += ScreenH / 30)
                    {
                        Gl.glVertex2d(x, y - 4);
                        Gl.glVertex2d(x, y + 4);
                    }
                }
                // Horizontal grid rows every ScreenH / 10 (51.2 units), made of 4-unit dashes
                // every ScreenW / 54 (about 8.3) up to x 446.
                for (double y = -(ScreenH / 2); y < ScreenH / 2; y += ScreenH / 10)
                {
                    for (double x = 0; x < 446; x += ScreenW / 54)
                    {
                        Gl.glVertex2d(x - 2, y);
                        Gl.glVertex2d(x + 2, y);
                    }
                }
                // Axes a little brighter than the grid: a vertical axis at ScreenW / 2 (223.5) and
                // a horizontal one at y 0 up to x 440. Ticks are placed every ScreenW / 32 and
                // ScreenH / 20 (25.6). These vertices continue the GL_LINES batch begun above.
                Gl.glColor3d(0.05 + GRID_COLOR_R, 0.05 + GRID_COLOR_G, 0.05 + GRID_COLOR_B);
                Gl.glVertex2d(ScreenW / 2, -(ScreenH / 2));
                Gl.glVertex2d(ScreenW / 2, ScreenH / 2);
                Gl.glVertex2d(0, 0);
                Gl.glVertex2d(440, 0);
                for (double x = 0; x < ScreenW; x += ScreenW / 32)
                {
                    Gl.glVertex2d(x, 6);
                    Gl.glVertex2d(x, -6);
                }
                for (double y = -(ScreenH / 2); y < ScreenH / 2; y += ScreenH / 20)
                {
                    Gl.glVertex2d(ScreenW / 2 - 4, y);
                    Gl.glVertex2d(ScreenW / 2 + 5, y);
                }
                Gl.glEnd();
            }
            DrawDiagram();

            // Offset markers at the right edge: an 8 × 12 box from x 438 to 446 with a point
            // reaching x 433, centred on each offset. AnT_MouseDown tests x ≥ 434 to hit them.
            Gl.glColor3d(A_COLOR_R + 0.2, A_COLOR_G + 0.2, A_COLOR_B + 0.2);
            Gl.glBegin(Gl.GL_QUADS);
            Gl.glVertex2d(438, Displase_A + 6);
            Gl.glVertex2d(446, Displase_A + 6);
            Gl.glVertex2d(446, Displase_A - 6);
            Gl.glVertex2d(438, Displase_A - 6);
            Gl.glVertex2d(438, Displase_B + 6);
            Gl.glVertex2d(446, Displase_B + 6);
            Gl.glVertex2d(446, Displase_B - 6);
            Gl.glVertex2d(438, Displase_B - 6);
            Gl.glEnd();

            Gl.glColor3d(A_COLOR_R + 0.2, A_COLOR_G + 0.2, A_COLOR_B + 0.2);
            Gl.glBegin(Gl.GL_TRIANGLES);
            Gl.glVertex2d(438, Displase_A + 6);
            Gl.glVertex2d(433, Displase_A);
            Gl.glVertex2d(438, Displase_A - 6);
            Gl.glVertex2d(438, Displase_B + 6);
            Gl.glVertex2d(433, Displase_B);
            Gl.glVertex2d(438, Displase_B - 6);
            Gl.glEnd();

            // Red trigger marker at the left edge, pointing to x 1 at Trigger_Level, which matches
            // the x ≤ 10 hit zone.
            Gl.glColor3d(1d, 0.2, 0.2);
            Gl.glBegin(Gl.GL_TRIANGLES);
            Gl.glVertex2d(15, Trigger_Level + 5);
            Gl.glVertex2d(1, Trigger_Level);
            Gl.glVertex2d(15, Trigger_Level - 5);
            Gl.glEnd();
            Gl.glPopMatrix();

            if (Cursors)
            {
                if (CursorDown) Cursor_Down();
            }
            Gl.glFlush();
            AnT.Invalidate();
        }

        /// <summary>
        /// When auto measurements are on, prints the first five harmonics of each channel at the
        /// right of the plot. In time mode it first runs Measurements.FFT on each buffer with a
        /// local 1024-entry array as output, so the plotted samples are not overwritten. In FFT
        /// mode Harm_A and Harm_B are used as the timer left them.
        /// </summary>
        private void autoMeas()
        {
            if (auto_measurments)
            {
                string[] frequencyUnits = new string[20];
                string[] valueUnits = new string[20];
                short[] spectrum = new short[1024];
                if (!FFT_ON)
                {
                    Measurements.FFT(ref IOBuf_A, Measurements.BufLength, FFT_DIV, ref spectrum, ref Harm_A);
                    Measurements.FFT(ref IOBuf_B, Measurements.BufLength, FFT_DIV, ref spectrum, ref Harm_B);
                }
                // Only entries 0..8 get a unit; the print loops below use 0..4. Channel B's units
                // sit at offset 10.
                for (int n = 0; n < 9; n++)
                {
                    frequencyUnits[n] = harm_raz(n, 0);
                    valueUnits[n] = harm_raz_value(n, 0);
                    frequencyUnits[n + 10] = harm_raz(n, 1);
                    valueUnits[n + 10] = harm_raz_value(n, 1);
                }

                decimal frequency, value;
                Gl.glColor3d(A_COLOR_R + 0.7, A_COLOR_G + 0.7, A_COLOR_B + 0.7);
                PrintText2D(365, 220, "[ FFT A: ]");
                // Rows are 25 units apart, starting at y 195 for A and −55 for B. The frequency is
                // printed at x 340 and the value at x 390, each rounded to one decimal.
                for (int n = 0; n < 5; n++)
                {
                    frequency = decimal.Round(Convert.ToDecimal(Harm_A1[n].frencury), 1);
                    value = decimal.Round(Convert.ToDecimal(Harm_A1[n].value), 1);
                    PrintText2D(340, 195 - n * 25, frequency.ToString() + frequencyUnits[n]);
                    PrintText2D(390, 195 - n * 25, value.ToString() + valueUnits[n]);
                }
                Gl.glColor3d(B_COLOR_R + 0.7, B_COLOR_G + 0.7, B_COLOR_B + 0.7);
                PrintText2D(365, -30, "[ FFT B: ]");
                for (int n = 0; n < 5; n++)
                {
                    frequency = decimal.Round(Convert.ToDecimal(Harm_B1[n].frencury), 1);
                    value = decimal.Round(Convert.ToDecimal(Harm_B1[n].value), 1);
                    PrintText2D(340, -55 - n * 25, frequency.ToString() + frequencyUnits[n + 10]);
                    PrintText2D(390, -55 - n * 25, value.ToString() + valueUnits[n + 10]);
                }
            }
        }

        /// <summary>
        /// Picks a frequency unit by size and stores the scaled value in Harm_A1 or Harm_B1
        /// (channel 0 is A, any other value is B). For example, 2500 becomes 2.5 with "kHz", and 3
        /// 000 000 becomes 3 with "MHz".
        /// </summary>
        private string harm_raz(int i, byte chanel)
        {
            if (chanel == 0)
            {
                if (Harm_A[i].frencury >= 1000000)
                {
                    Harm_A1[i].frencury = Harm_A[i].frencury / 1000000;
                    return "MHz";
                }
                else if (Harm_A[i].frencury >= 1000)
                {
                    Harm_A1[i].frencury = Harm_A[i].frencury / 1000;
                    return "kHz";
                }
                else
                {
                    Harm_A1[i].frencury = Harm_A[i].frencury;
                    return "Hz";
                }
            }
            else
            {
                if (Harm_B[i].frencury >= 1000000)
                {
                    Harm_B1[i].frencury = Harm_B[i].frencury / 1000000;
                    return "MHz";
                }
                else if (Harm_B[i].frencury >= 1000)
                {
                    Harm_B1[i].frencury = Harm_B[i].frencury / 1000;
                    return "kHz";
                }
                else
                {
                    Harm_B1[i].frencury = Harm_B[i].frencury;
                    return "Hz";
                }
            }
        }

        /// <summary>
        /// Same scaling for amplitudes, whose raw unit is taken as microvolts. For example, 1500
        /// becomes 1.5 with "mV", and 2 000 000 becomes 2 with "V".
        /// </summary>
        private string harm_raz_value(int i, byte chanel)
        {
            if (chanel == 0)
            {
                if (Harm_A[i].value >= 1000000)
                {
                    Harm_A1[i].value = Harm_A[i].value / 1000000d;
                    return "V";
                }
                else if (Harm_A[i].value >= 1000)
                {
                    Harm_A1[i].value = Harm_A[i].value / 1000d;
                    return "mV";
                }
                else
                {
                    Harm_A1[i].value = Harm_A[i].value;
                    return "uV";
                }
            }
            else
            {
                if (Harm_B[i].value >= 1000000)
                {
                    Harm_B1[i].value = Harm_B[i].value / 1000000d;
                    return "V";
                }
                else if (Harm_B[i].value >= 1000)
                {
                    Harm_B1[i].value = Harm_B[i].value / 1000d;
                    return "mV";
                }
                else
                {
                    Harm_B1[i].value = Harm_B[i].value;
                    return "uV";
                }
            }
        }

        /// <summary>
        /// Paints both channels' readouts: timebase and volts per division, then the cursor
        /// coordinates in time mode, and the cursor difference from Measurements. The brushes take
        /// the current pen colours on each paint.
        /// </summary>
        public void InfoPictureBox_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush Brush_A = new SolidBrush(Color.Red),
                       Brush_B = new SolidBrush(Color.Green),
                       Black_Brush_A = new SolidBrush(Color.White),
                       Black_Brush_B = new SolidBrush(Color.White);
            Brush_A.Color = myPen_A.Color;
            Brush_B.Color = myPen_B.Color;
            string T_div_A, T_div_B, V_div_A, V_div_B;
            // The timebase reads Sweep_divisor / ScalingAX / 2 microseconds when Sweep_divisor /
            // ScalingAX × 500 exceeds 1000, that is when the ratio is above 2. Sweep_divisor 25 at
            // scaling 1 gives "12.5 us".
            if (Measurements.Sweep_divisor / Measurements.ScalingAX * 500 > 1000) T_div_A = (Measurements.Sweep_divisor / Measurements.ScalingAX / 2.0f).ToString() + " us";
            else T_div_A = " ns";

            if (Measurements.Sweep_divisor / Measurements.ScalingBX * 500 > 1000) T_div_B = (Measurements.Sweep_divisor / Measurements.ScalingBX / 2.0f).ToString() + " us";
            else T_div_B = " ns";

            // The Y figure is Volt_A_DIV × 250 / ScalingAY in millivolts. Volt_A_DIV 2 at scaling
            // 1 shows 500 and, being at most 1000, gets the " mV" suffix.
            if (Volt_A_DIV * 250 / Measurements.ScalingAY > 1000) V_div_A = (Volt_A_DIV / Measurements.ScalingAY / 4.0f).ToString() + " V";
            else V_div_A = " mV";

            if (Volt_B_DIV * 250 / Measurements.ScalingBY > 1000) V_div_B = (Volt_B_DIV / Measurements.ScalingBY / 4.0f).ToString() + " V";
            else V_div_B = " mV";

            e.Graphics.FillRectangle(Brush_A, 8, 2, 35, 15);
            e.Graphics.FillRectangle(Brush_B, 398, 2, 35, 15);

            e.Graphics.DrawString("Ch_A", MyFont, Black_Brush_A, new PointF(10, 3));
            e.Graphics.DrawString("Ch_B", MyFont, Black_Brush_B, new PointF(400, 3));

            e.Graphics.DrawString("X:  " + T_div_A + "/div  Y: " + (Volt_A_DIV * 250 / Measurements.ScalingAY) + V_div_A, MyFont, Black_Brush_A, new PointF(50, 3));
            // In FFT mode the cursor coordinate values are left out and only the difference string
            // is shown.
            if (FFT_ON)
            {
                e.Graphics.DrawString("CURSOR 1:", MyFont, Brush_A, new PointF(8, 22));
                e.Graphics.DrawString("CURSOR 2:", MyFont, new SolidBrush(Color.LightBlue), new PointF(8, 35));
                e.Graphics.DrawString("FREQUENCY:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(8, 48));
                e.Graphics.DrawString(Measurements.frencuery_A + Measurements.frencuery_time_A, MyFont, Black_Brush_A, new PointF(90, 48));
            }
            else
            {
                e.Graphics.DrawString("CURSOR 1:", MyFont, Brush_A, new PointF(8, 22));
                e.Graphics.DrawString(Measurements.coord_Cursor1.Xa + " " + Measurements.coord_Cursor1.Ya, MyFont, Black_Brush_A, new PointF(90, 22));
                e.Graphics.DrawString("CURSOR 2:", MyFont, new SolidBrush(Color.LightBlue), new PointF(8, 35));
                e.Graphics.DrawString(Measurements.coord_Cursor2.Xa + " " + Measurements.coord_Cursor2.Ya, MyFont, Black_Brush_A, new PointF(90, 35));
                e.Graphics.DrawString("FREQUENCY:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(8, 48));
                e.Graphics.DrawString(Measurements.frencuery_A + Measurements.frencuery_time_A, MyFont, Black_Brush_A, new PointF(90, 48));
            }

            e.Graphics.DrawString("X:  " + T_div_B + "/div  Y: " + (Volt_B_DIV * 250 / Measurements.ScalingBY) + V_div_B, MyFont, Black_Brush_B, new PointF(440, 3));
            if (FFT_ON)
            {
                e.Graphics.DrawString("CURSOR 1:", MyFont, Brush_A, new PointF(398, 22));
                e.Graphics.DrawString("CURSOR 2:", MyFont, new SolidBrush(Color.LightBlue), new PointF(398, 35));
                e.Graphics.DrawString("FREQUENCY:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(398, 48));
                e.Graphics.DrawString(Measurements.frencuery_B + Measurements.frencuery_time_B, MyFont, Black_Brush_A, new PointF(488, 48));
            }
            else 
            {
                e.Graphics.DrawString("CURSOR 1:", MyFont, Brush_A, new PointF(398, 22));
                e.Graphics.DrawString(Measurements.coord_Cursor1.Xb + " " + Measurements.coord_Cursor1.Yb, MyFont, Black_Brush_A, new PointF(488, 22));
                e.Graphics.DrawString("CURSOR 2:", MyFont, new SolidBrush(Color.LightBlue), new PointF(398, 35));
                e.Graphics.DrawString(Measurements.coord_Cursor2.Xb + " " + Measurements.coord_Cursor2.Yb, MyFont, Black_Brush_A, new PointF(488, 35));
                e.Graphics.DrawString("FREQUENCY:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(398, 48));
                e.Graphics.DrawString(Measurements.frencuery_B + Measurements.frencuery_time_B, MyFont, Black_Brush_A, new PointF(488, 48));
            }
        }

        /// <summary>
        /// Paints the trigger banner. It is red when A or B is the source, and dark grey with
        /// "None(OFF)" when neither is; the current Trigger_Level follows.
        /// </summary>
        public void TriggerInfoPictureBox_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush Brush = new SolidBrush(Color.Red),
                       Gren_Brush = new SolidBrush(Color.Green),
                       White_Brush_A = new SolidBrush(Color.White),
                       White_Brush_B = new SolidBrush(Color.White),
                       Red_Brush = new SolidBrush(Color.Red),
                       White_Brush = new SolidBrush(Color.White);
            Red_Brush.Color = myPen_A.Color;
            White_Brush.Color = myPen_B.Color;
            Font MyFont_12 = new Font("Times New Roman", 10);
            float T_Div_A = Measurements.Sweep_divisor / Measurements.ScalingAX,
                  T_Div_B = Measurements.Sweep_divisor / Measurements.ScalingBX,
                  V_Div_A = Volt_A_DIV * 250 / Measurements.ScalingAY,
                  V_Div_B = Volt_B_DIV * 250 / Measurements.ScalingBY;
            string Sync;
            if (Sourse_A)
            {
                Sync = "Chanel A"; White_Brush_B.Color = Color.White;
            }
            else if (Sourse_B)
            {
                Sync = "Chanel B"; White_Brush_B.Color = Color.White;
            }
            else
            {
                Brush.Color = Color.DarkGray; Sync = "None(OFF)";  White_Brush_B.Color = Color.White;
            }

            e.Graphics.FillRectangle(Brush, 8, 2, 114, 16);
            Red_Brush = new SolidBrush(Color.Red);
            White_Brush = new SolidBrush(Color.White);

            e.Graphics.DrawString("TRIGGER  Sourse :", MyFont_12, White_Brush_A, new PointF(10, 2));
            e.Graphics.DrawString(Sync + "     Level: " + Trigger_Level.ToString(), MyFont_12, White_Brush_B, new PointF(124, 2));
        }

        /// <summary>
        /// Recomputes the cursor readouts after a scaling or timebase change. Each stored plot
        /// position is turned back into control pixels, the inverse of Measurements.Cursors: X = xA
        /// / devX and Y = (ScreenH − yA) / devY. The result goes to Measurements.Cursors with
        /// Cursor set to 2. A cursor at yA 312 maps back to 200 / devY pixels.
        /// </summary>
        private void Info_Refresh()
        {
            X_Y coordinates;
            coordinates.X = 0; coordinates.Y = 0; 
            Measurements.Cursor = 2;
            coordinates.X = Measurements.pntCoordCursor1.xA / Measurements.devX;
            coordinates.Y = (ScreenH - Measurements.pntCoordCursor1.yA) / Measurements.devY;
            Measurements.Cursors(coordinates, ref IOBuf_A, ref IOBuf_B);
            coordinates.X = Measurements.pntCoordCursor2.xA / Measurements.devX;
            coordinates.Y = (ScreenH - Measurements.pntCoordCursor2.yA) / Measurements.devY;
            Measurements.Cursors(coordinates, ref IOBuf_A, ref IOBuf_B);
            InfoPictureBox.Refresh();
        }
        
        private void Read_USB_Timer_Tick_1(object sender, EventArgs e)
        {
            // done_A and done_B record whether a frame is ready to draw.
            byte done_A = 0;
            byte done_B = 0;
            int BytesRead = 0;
            int i;
            int x, Ay = 0;

            // Each enabled channel gets its start command before its read. The read length is
            // BufLength + BufLength / 8, which is 576 with BufLength 512. With no channel enabled,
            // the timer stops itself.
            if (pressed_A == 1 && pressed_B == 1)
            {
                Start_Chanels(0);
                DriverInterface.Status = DriverInterface.Read(0, Measurements.BufLength + (Measurements.BufLength / 8), ref BytesRead);
                Start_Chanels(1);
                DriverInterface.Status = DriverInterface.Read(1, Measurements.BufLength + (Measurements.BufLength / 8), ref BytesRead);
            }
            else if (pressed_A == 0 && pressed_B == 1)
            {
                Start_Chanels(1);
                DriverInterface.Status = DriverInterface.Read(1, Measurements.BufLength + (Measurements.BufLength / 8), ref BytesRead);
            }
            else if (pressed_A == 1 && pressed_B == 0)
            {
                Start_Chanels(0);
                DriverInterface.Status = DriverInterface.Read(0, Measurements.BufLength + (Measurements.BufLength / 8), ref BytesRead);
            }
            else
            {
                this.Read_USB_Timer.Enabled = false;
                Read_Counter = 0;
            }

            // Only indices 0..510 are copied from DriverInterface.BufA and BufB;
            // DriverInterface.Status is not checked first.
            for (i = 0; i < 511; i++) IOBuf_A[i] = (Int16)DriverInterface.BufA[i];
            for (i = 0; i < 511; i++) IOBuf_B[i] = (Int16)DriverInterface.BufB[i];

            // Trigger level as a whole number, handed to the synchronization method.
            x = (int)Trigger_Level;

            if (!FFT_ON)
            {
                // With channel A as the source, A is aligned and B is shifted by A's last found
                // shift so both stay in step. A failed search leaves temp_Null_A at its previous
                // successful value. The reads reach index 446 + 62 = 508.
                if (Sourse_A)
                {
                    if (SynchronizationA(x)) done_A = 1; else done_A = 0;
                    for (i = 0; i < 447; i++) IOBuf_B[i] = IOBuf_B[i + temp_Null_A];
                }
                else if (Sourse_B)
                {
                    if (SynchronizationB(x)) done_B = 1; else done_B = 0;
                    for (i = 0; i < 447; i++) IOBuf_A[i] = IOBuf_A[i + temp_Null_B];
                }
                else
                {
                    done_A = 1;
                    done_B = 1;
                }
                // Inversion uses bitwise NOT, so each sample x becomes −x − 1 (100 becomes −101).
                // Only the first 447 samples, the displayed ones, are inverted, and only after
                // alignment.
                if (Invert_B)
                {
                    Ay = 0;
                    for (Ay = 0; Ay < 447; Ay++) IOBuf_B[Ay] = (Int16)(~IOBuf_B[Ay]);
                }
                if (Invert_A)
                {
                    Ay = 0;
                    for (Ay = 0; Ay < 447; Ay++) IOBuf_A[Ay] = (Int16)(~IOBuf_A[Ay]);
                }
            }
            else
            {
                // Each buffer is passed as both input and output. FFT copies its input to a local
                // array first, then writes the spectrum into the same buffer, which DrawDiagram
                // then plots.
                Measurements.FFT(ref IOBuf_A, Measurements.BufLength, FFT_DIV, ref IOBuf_A, ref Harm_A);
                Measurements.FFT(ref IOBuf_B, Measurements.BufLength, FFT_DIV, ref IOBuf_B, ref Harm_B);
                done_A = 1;
                done_B = 1;
            }

            // A frame is drawn whenever either channel is ready.
            if (done_A == 1 || done_B == 1)
            {
                if (Sourse_B) done_A = 0; else done_A = 1; done_B = 0;
                Draw();
            }

            // The status-bar figures update on every 51st tick: the counter is tested before it
            // increments, passes 50 and resets.
            if (this.performance_count++ >= 50)
            {
                decimal sbload = Convert.ToDecimal(performanceCounter1.NextValue());
                sbload = decimal.Round(sbload, 1);
                s1 = sbload.ToString();
                s2 = performanceCounter2.NextValue().ToString();
                sbLoadStripLabel.Text = "CP Load:  " + s1 + " %";
                sbMemoryStripLabel.Text = "Memory Load:  " + s2 + " Мб";
                this.performance_count = 0;
            }

            // The trigger banner repaints on every tick.
            TriggerInfoPictureBox.Refresh();
        }

        /// <summary>
        /// Finds a trigger point in channel A and shifts the buffer so the data starts there. Only
        /// Sync_A 0 (rising) or 1 (falling) searches; other values return true with no shift.
        /// Indices 8..62 are scanned for the first sample strictly within 10 of Null − Displase_A.
        /// That first match alone decides the result, so a wrong slope there returns false without
        /// looking further. A trigger of 150 with an offset of 128 accepts samples from 13 to 31.
        /// </summary>
        public Boolean SynchronizationA(int Null)
        {
            if (Sync_A == 0 || Sync_A == 1)
            {
                for (b = 8; b < 63; b++)
                {
                    // Traces are drawn at sample × ScalingAY + Displase_A, so this band lines up
                    // with the drawn trigger marker only when ScalingAY is 1.
                    if ((IOBuf_A[b] > Null - Displase_A - 10) && (IOBuf_A[b] < Null - Displase_A + 10))
                    {
                        if (Sync_A == 0)
                        {
                            // The slope is judged against the sample four places later.
                            if (IOBuf_A[b] < IOBuf_A[b + 4])
                            {
                                // Shifting 447 samples left by b reads at most index 446 + 62 =
                                // 508. temp_Null_A keeps b so channel B can be shifted to match.
                                for (a = 0; a < 447; a++) IOBuf_A[a] = IOBuf_A[a + b];
                                temp_Null_A = b;
                                return true;
                            }
                            else
                                return false;
                        }

                        if (this.Sync_A == 1)
                        {
                            if (IOBuf_A[b] > IOBuf_A[b + 4])
                            {
                                for (a = 0; a < 447; a++) IOBuf_A[a] = IOBuf_A[a + b];
                                temp_Null_A = b;
                                return true;
                            }
                            else
                                return false;
                        }
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works like SynchronizationA, with the band centred on Null - Displase_B, and the shift
        /// goes to temp_Null_B.
        /// </summary>
        public Boolean SynchronizationB(int Null)
        {
            if (this.Sync_B == 0 || this.Sync_B == 1)
            {
                for (this.b = 8; this.b < 63; this.b++)
                {
                    if (IOBuf_B[b] > Null - Displase_B - 10 && IOBuf_B[b] < Null - Displase_B + 10)
                    {
                        if (this.Sync_B == 0)
                        {
                            if (IOBuf_B[b] < IOBuf_B[b + 4])
                            {
                                for (a = 0; a < 447; a++) IOBuf_B[a] = IOBuf_B[a + b];
                                temp_Null_B = b;
                                return true;
                            }
                            else
                                return false;
                        }

                        if (this.Sync_B == 1)
                        {
                            if (IOBuf_B[b] > IOBuf_B[b + 4])
                            {
                                for (a = 0; a < 447; a++) IOBuf_B[a] = IOBuf_B[a + b];
                                temp_Null_B = b;
                                return true;
                            }
                            else
                                return false;
                        }
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a 16-byte start command: cmd[0] = 1, cmd[3] the channel (callers pass 0 for A, 1
        /// for B, 2 for both), cmd[15] = 13, all other bytes zero. The write result is left in
        /// DriverInterface.Status.
        /// </summary>
        public void Start_Chanels(byte start_chanel)
        {
            byte[] cmd = new byte[16];
            cmd[0] = 1;
            cmd[1] = 0;
            cmd[2] = 0;
            cmd[3] = start_chanel;
            cmd[8] = 0;
            cmd[15] = 13;
            DriverInterface.Status = DriverInterface.Write(ref cmd, 16);
        }

        /// <summary>
        /// Copies all four trackbars into Measurements and into the text boxes. Each box whose text
        /// changes raises TextChanged, which runs text_ScallingChange and refreshes the cursor
        /// readouts.
        /// </summary>
        private void ScallingChange(object sender, EventArgs e)
        {
            Measurements.ScalingAX = ScallingAXtrackBar.Value;
            Measurements.ScalingBX = ScallingBXtrackBar.Value;
            Measurements.ScalingAY = ScallingAYtrackBar.Value;
            Measurements.ScalingBY = ScallingBYtrackBar.Value;
            scalingAXtextBox.Text = Measurements.ScalingAX.ToString();
            scalingBXtextBox.Text = Measurements.ScalingBX.ToString();
            scalingAYtextBox.Text = Measurements.ScalingAY.ToString();
            scalingBYtextBox.Text = Measurements.ScalingBY.ToString();
        }

        private void text_ScallingChange(object sender, EventArgs e)
        {
            // All four boxes are reparsed on any single change, so whatever the other boxes hold
            // at that moment is applied too.
            Measurements.ScalingAX = ScallingTextBoxSplit(scalingAXtextBox.Text);
            Measurements.ScalingBX = ScallingTextBoxSplit(scalingBXtextBox.Text);
            Measurements.ScalingAY = ScallingTextBoxSplit(scalingAYtextBox.Text);
            Measurements.ScalingBY = ScallingTextBoxSplit(scalingBYtextBox.Text);
            // A zero scale, as from an emptied box, is taken as 1: Measurements.Cursors divides by
            // each scale and Convert.ToInt32 throws on the result.
            if (Measurements.ScalingAX <= 0) Measurements.ScalingAX = 1;
            if (Measurements.ScalingBX <= 0) Measurements.ScalingBX = 1;
            if (Measurements.ScalingAY <= 0) Measurements.ScalingAY = 1;
            if (Measurements.ScalingBY <= 0) Measurements.ScalingBY = 1;
            // The cursor readouts depend on the scalings, so they are recomputed at once.
            Info_Refresh();
        }

        /// <summary>
        /// Parses text such as "2.5" into a scaling. The first digit group is the whole part and
        /// the digits of the second follow the decimal point, so "1.25" gives 1.25 and "3" gives 3.
        /// Groups that are not all digits are skipped. An empty group, as in empty text or after a
        /// trailing separator, returns 0.
        /// </summary>
        private float ScallingTextBoxSplit(string scalingText)
        {
            char[] delimiterChars = { ',', ' ', '.' };
            string[] words = scalingText.Split(delimiterChars);
            float wholePart = 0, fractionPart = 0, numbef = 0;
            foreach (string s in words)
            {
                if (s.Length > 0)
                {
                    if (IsAllDigits(s))
                    {
                        // The first group of each pair becomes the whole part.
                        float groupValue = (float)double.Parse(s);
                        if (numbef == 0)
                        {
                            numbef = 1;
                            wholePart = groupValue;
                        }
                        else
                        {
                            numbef = 0;
                            // The fraction is parsed with InvariantCulture, so "0." plus the
                            // digits reads as a decimal whatever the system separator is; "25"
                            // gives 0.25.
                            fractionPart = (float)double.Parse("0." + s, System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                }
                else return 0;
            }
            // numbef is 1 after an odd number of digit groups, and then the last whole part is
            // returned alone: "1.5.3" gives 3. "-2", whose only group is not all digits, gives 0.
            if (numbef == 1) return wholePart;
            else return wholePart + fractionPart;
        }

        private void InvertInterliveChange(object sender, EventArgs e)
        {
            // Toggles inversion of channel A; the button turns orange-red while it is on, and the
            // timer tick applies it before drawing.
            if (!this.Invert_A)
            {
                this.Invert_A = true;
                InvertA.BackColor = Color.OrangeRed;
            }
            else
            {
                this.Invert_A = false;
                InvertA.BackColor = SystemColors.ButtonHighlight;
            }
        }

        private void InvertB_Click(object sender, EventArgs e)
        {
            if (!this.Invert_B)
            {
                this.Invert_B = true;
                InvertB.BackColor = Color.OrangeRed;
            }
            else
            {
                this.Invert_B = false;
                InvertB.BackColor = SystemColors.ButtonHighlight;
            }
        }

        /// <summary>
        /// While this is on, DrawDiagram draws the sum A + B instead of the separate traces.
        /// </summary>
        private void AplusB_Click(object sender, EventArgs e)
        {
            if (!this.A_plus_B)
            {
                this.A_plus_B = true;
                AplusB.BackColor = Color.OrangeRed;
            }
            else
            {
                this.A_plus_B = false;
                AplusB.BackColor = SystemColors.ButtonHighlight;
            }
        }

        /// <summary>
        /// Toggles the packed mode by writing a 16-byte command straight through SLUSBXpressDLL,
        /// with cmd[9] = Interlive_ON_Packed or Interlive_OFF_Packed. The timer is paused during
        /// the write so a tick cannot send or read in between, and it restarts only if it was
        /// running. A short write or a nonzero status shows a message and exits the application.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            bool timerWasEnabled;
            if (!Interlive_ON)
            {
                timerWasEnabled = false;
                if (Read_USB_Timer.Enabled)
                {
                    timerWasEnabled = true;
                    Read_USB_Timer.Enabled = false;
                }
                Interlive_ON = true;
                button1.BackColor = Color.OrangeRed;

                int BytesToWrite = 16;
                int BytesWritten = 0;
                byte[] cmd = new byte[16];
                cmd[0] = 0;
                cmd[1] = 0;
                cmd[2] = 0;
                cmd[9] = Interlive_ON_Packed;
                cmd[15] = 13;
                BytesWritten = 0;
                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Write(SLUSBXpressDLL.hUSBDevice, ref cmd[0], BytesToWrite, ref BytesWritten, 0);
                if ((BytesWritten != BytesToWrite) || (SLUSBXpressDLL.Status != 0))
                {
                    System.Windows.Forms.MessageBox.Show("Error writing to USB. Wrote " + BytesWritten + " of " + BytesToWrite + " bytes. Application is aborting. Reset hardware and try again.");
                    Application.Exit();
                }
                if (timerWasEnabled)
                {
                    Read_USB_Timer.Enabled = true;
                }
            }
            else
            {
                timerWasEnabled = false;
                if (Read_USB_Timer.Enabled)
                {
                    Read_USB_Timer.Enabled = false;
                    timerWasEnabled = true;
                }
                Interlive_ON = false;
                button1.BackColor = SystemColors.ButtonHighlight;

                int BytesToWrite = 16;
                int BytesWritten = 0;
                byte[] cmd = new byte[16];
                cmd[0] = 0;
                cmd[1] = 0;
                cmd[2] = 0;
                cmd[9] = Interlive_OFF_Packed;
                cmd[15] = 13;
                BytesWritten = 0;
                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Write(SLUSBXpressDLL.hUSBDevice, ref cmd[0], BytesToWrite, ref BytesWritten, 0);
                if ((BytesWritten != BytesToWrite) || (SLUSBXpressDLL.Status != 0))
                {
                    System.Windows.Forms.MessageBox.Show("Error writing to USB. Wrote " + BytesWritten + " of " + BytesToWrite + " bytes. Application is aborting. Reset hardware and try again.");
                    Application.Exit();
                }
                Read_USB_Timer.Enabled = timerWasEnabled;
            }
        }

        /// <summary>
        /// Flips the auto-measurement flag on each change event rather than reading Checked.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            auto_measurments = !auto_measurments;
        }

        #region ControlPicture
        /// <summary>
        /// Draws the 90 × 90 timebase dial centred at (45, 45). The parts are a pie outline from
        /// 135 degrees clockwise round to 45 (open at the bottom), grey ticks between radii 40 and
        /// 45 every π/20, a grey ring, a gold knob, and the needle to the current snap point. The
        /// ticks cover the upper half and the 45-degree spans below it on each side. The label is
        /// painted first in SystemColors.Control when idle, and last in orange-red while the mouse
        /// is down.
        /// </summary>
        private void ControlPictureBox_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush Ybrush = new SolidBrush(Color.Gold),
                       Gr_brush = new SolidBrush(Color.Gray),
                       YandR_brush = new SolidBrush(Color.OrangeRed);
            Pen pen = new Pen(Color.Black, 2), epsillin = new Pen(Color.Black, 1);
            Font font = new Font("Times New Roman", 13);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            if (!Control_MouseDown)
            {
                YandR_brush.Color = SystemColors.Control;
                e.Graphics.DrawString(Control_PictureBox_Value, font, YandR_brush, new PointF(5, 68));
            }
            e.Graphics.DrawPie(epsillin, 5, 5, 80, 80, 135, 270);

            float x,x1,y,y1;
            for (double Od_Os = 0; Od_Os < Math.PI; Od_Os += Math.PI / 20)
            {
                x = 45f + 40f * (float)Math.Cos(Od_Os);
                // Upper-half point: y = 45 − √(40² − (x − 45)²), which equals 45 − 40·sin θ for θ
                // in 0..π.
                y = 45f - (float)Math.Sqrt(40*40-(Math.Pow((x - 45f),2f)));
                x1 = 45f + 45f * (float)Math.Cos(Od_Os);
                y1 = (float)(45f - Math.Sqrt(45*45-(Math.Pow((x1 - 45f),2f))));
                e.Graphics.DrawLine(new Pen(Color.Gray, 1), x, y, x1, y1);
            }
            for (double Od_Os = Math.PI; Od_Os <= 5 * Math.PI / 4; Od_Os += Math.PI / 20)
            {
                x = 45f + 40f * (float)Math.Cos(Od_Os);
                y = (float)(45f + Math.Sqrt(40 * 40 - (Math.Pow((x - 45f), 2f))));
                if (Od_Os == 5 * Math.PI / 4)
                {
                    // When the angle equals exactly 5π/4, the tick runs out to radius 46.
                    x1 = 45f + 46f * (float)Math.Cos(Od_Os);
                    y1 = (float)(45 + Math.Sqrt(46 * 46 - (Math.Pow((x1 - 45f), 2f))));
                }
                else
                {
                    x1 = 45f + 45f * (float)Math.Cos(Od_Os);
                    y1 = (float)(45f + Math.Sqrt(45 * 45 - (Math.Pow((x1 - 45f), 2f))));
                }
                e.Graphics.DrawLine(new Pen(Color.Gray, 1), x, y, x1, y1);
            }
            for (double Od_Os = 7 * Math.PI / 4; Od_Os < 2 * Math.PI; Od_Os += Math.PI / 20)
            {
                x = 45f + 40f * (float)Math.Cos(Od_Os);
                y = (float)(45f + Math.Sqrt(40 * 40 - (Math.Pow((x - 45f), 2f))));
                if (Od_Os == 7 * Math.PI / 4)
                {
                   x1 = 45f + 46f * (float)Math.Cos(Od_Os);
                   y1 = (float)(45f + Math.Sqrt(46 * 46 - (Math.Pow((x1 - 45f), 2f))));
                }
                else
                {
                    x1 = 45f + 45f * (float)Math.Cos(Od_Os);
                    y1 = (float)(45f + Math.Sqrt(45 * 45 - (Math.Pow((x1 - 45f), 2f))));
                }
                e.Graphics.DrawLine(new Pen(Color.Gray, 1), x, y, x1, y1);
            }

            e.Graphics.FillEllipse(Gr_brush, 10, 10, 70, 70);
            e.Graphics.DrawEllipse(epsillin, 10, 10, 70, 70);

            e.Graphics.FillEllipse(Ybrush, 20, 20, 50, 50);
            e.Graphics.DrawEllipse(new Pen(Color.Black, 2), 20, 20, 50, 50);
            e.Graphics.DrawLine(new Pen(Color.LightSteelBlue, 3), this.curent_ControlPicture_Cursor_X, this.curent_ControlPicture_Cursor_Y, 45, 45);
            if (Control_MouseDown)
            {
                e.Graphics.DrawString(Control_PictureBox_Value, font, YandR_brush, new PointF(5, 68));
            }
        }

        private void ControlPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // The needle is dragged only while the button is down.
            Control_MouseDown = true;
        }

        /// <summary>
        /// On release, turns the needle's snapped position into a timebase text and assigns
        /// comboBox1.Text, which raises TextChanged and runs Combobox1_Change to reprogram the
        /// device. When the pointer Y is 29 or more, the needle's Y picks the entry: from the
        /// right-hand list if the pointer was right of 45, from the left-hand list otherwise. Above
        /// 29, the needle's X picks from the top list.
        /// </summary>
        private void ControlPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            this.Control_MouseDown = false;
            if (Y_PictureBox_Comtrol >= 29)
            {
                if (X_PictureBox_Comtrol > 45f)
                {
                    // Casting the snap values truncates them to the case labels: 29.44 → 29, 38.2
                    // → 38, 60.55 → 60. A needle whose integer part matches no label leaves the
                    // combo box unchanged.
                    switch ((int)this.curent_ControlPicture_Cursor_Y)
                    {
                        case 29:
                            this.comboBox1.Text = "40.0 us/div";
                            break;
                        case 32:
                            this.comboBox1.Text = "20.0 us/div";
                            break;
                        case 35:
                            this.comboBox1.Text = "15.0 us/div";
                            break;
                        case 38:
                            this.comboBox1.Text = "12.5 us/div";
                            break;
                        case 41:
                            this.comboBox1.Text = "10.0 us/div";
                            break;
                        case 45:
                            this.comboBox1.Text = "5.0 us/div";
                            break;
                        case 48:
                            this.comboBox1.Text = "4.0 us/div";
                            break;
                        case 51:
                            this.comboBox1.Text = "3.0 us/div";
                            break;
                        case 54:
                            this.comboBox1.Text = "2.0 us/div";
                            break;
                        case 57:
                            this.comboBox1.Text = "1.0 us/div";
                            break;
                        case 60:
                            this.comboBox1.Text = "500 ns/div";
                            break;
                    }
                }
                else
                {
                    switch ((int)this.curent_ControlPicture_Cursor_Y)
                    {
                        case 29:
                            this.comboBox1.Text = "150.0 us/div";
                            break;
                        case 32:
                            this.comboBox1.Text = "160.0 us/div";
                            break;
                        case 35:
                            this.comboBox1.Text = "170.0 us/div";
                            break;
                        case 38:
                            this.comboBox1.Text = "180.0 us/div";
                            break;
                        case 41:
                            this.comboBox1.Text = "200.0 us/div";
                            break;
                        case 45:
                            this.comboBox1.Text = "300.0 us/div";
                            break;
                        case 48:
                            this.comboBox1.Text = "400.0 us/div";
                            break;
                        case 51:
                            this.comboBox1.Text = "500.0 us/div";
                            break;
                        case 54:
                            this.comboBox1.Text = "1 ms/div";
                            break;
                        case 57:
                            this.comboBox1.Text = "2 ms/div";
                            break;
                        case 60:
                            this.comboBox1.Text = "4 ms/div";
                            break;
                    }
                }
            }
            else if (Y_PictureBox_Comtrol < 29f)
            {
                switch ((int)this.curent_ControlPicture_Cursor_X)
                {
                    case 29:
                        this.comboBox1.Text = "140.0 us/div";
                        break;
                    case 32:
                        this.comboBox1.Text = "130.0 us/div";
                        break;
                    case 35:
                        this.comboBox1.Text = "120.0 us/div";
                        break;
                    case 38:
                        this.comboBox1.Text = "100.0 us/div";
                        break;
                    case 41:
                        this.comboBox1.Text = "90.0 us/div";
                        break;
                    case 45:
                        this.comboBox1.Text = "80.0 us/div";
                        break;
                    case 48:
                        this.comboBox1.Text = "70.0 us/div";
                        break;
                    case 51:
                        this.comboBox1.Text = "65.0 us/div";
                        break;
                    case 54:
                        this.comboBox1.Text = "60.0 us/div";
                        break;
                    case 57:
                        this.comboBox1.Text = "55.0 us/div";
                        break;
                    case 60:
                        this.comboBox1.Text = "50.0 us/div";
                        break;
                }
            }

            this.ControlPictureBox.Refresh();
        }

        private void ControlPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Control_MouseDown)
            {
                // Bottom zone: the needle sits on the lowest snap row (Y 60.55) at X = 45 ± √(22²
                // − 15.55²), about 29.4 or 60.6, labelled with that side's extreme setting.
                if (e.Y >= 60)
                {
                    curent_ControlPicture_Cursor_Y = 60.55f;
                    if (e.X < 45)
                    {
                        curent_ControlPicture_Cursor_X = (float)(45 - Math.Sqrt(22 * 22 - (Math.Pow((curent_ControlPicture_Cursor_Y - 45f), 2f))));
                        Y_PictureBox_Comtrol = e.Y;
                        X_PictureBox_Comtrol = e.X;
                        Control_PictureBox_Value = "4 ms/div"; 
                    }
                    else
                    {
                        curent_ControlPicture_Cursor_X = (float)(45 + Math.Sqrt(22 * 22 - (Math.Pow((curent_ControlPicture_Cursor_Y - 45f), 2f))));
                        Control_PictureBox_Value = "500 ns/div";
                        Y_PictureBox_Comtrol = e.Y;
                        X_PictureBox_Comtrol = e.X;
                    }
                }
                else if (e.Y < 10 && (e.X < 35 || e.X > 55))
                {
                    curent_ControlPicture_Cursor_X = 45;
                    curent_ControlPicture_Cursor_Y = (float)(45 - Math.Sqrt(22 * 22 - (Math.Pow((curent_ControlPicture_Cursor_X - 45f), 2f))));
                }
                else
                {
                    // On the sides, the needle's Y snaps to a table entry when the pointer is
                    // within one pixel of it (e.Y 29 or 30 gives 29.44); otherwise it keeps its
                    // last value, and X follows on the circle of radius 22. The label comes from
                    // the raw e.Y, so it changes only when the pointer is exactly on 29, 32, …,
                    // 60.
                    if (e.Y >= 29)
                    {
                        int i = 0;
                        for (i = 0; i < 11; i++)
                            if (e.Y <= ControlPicture_Cursor_Y[i] + 1 && e.Y >= ControlPicture_Cursor_Y[i] - 1) this.curent_ControlPicture_Cursor_Y = ControlPicture_Cursor_Y[i];

                        if (e.X < 45)
                        {
                            curent_ControlPicture_Cursor_X = (float)(45f - Math.Sqrt(22 * 22 - (Math.Pow((curent_ControlPicture_Cursor_Y - 45f), 2f))));
                            Y_PictureBox_Comtrol = e.Y;
                            X_PictureBox_Comtrol = e.X;
                            switch (e.Y)
                            {
                                case 29:
                                    this.Control_PictureBox_Value = "150.0 us/div";
                                    break;
                                case 32:
                                    this.Control_PictureBox_Value = "160.0 us/div";
                                    break;
                                case 35:
                                    this.Control_PictureBox_Value = "170.0 us/div";
                                    break;
                                case 38:
                                    this.Control_PictureBox_Value = "180.0 us/div";
                                    break;
                                case 41:
                                    this.Control_PictureBox_Value = "200.0 us/div";
                                    break;
                                case 45:
                                    this.Control_PictureBox_Value = "300.0 us/div";
                                    break;
                                case 48:
                                    this.Control_PictureBox_Value = "400.0 us/div";
                                    break;
                                case 51:
                                    this.Control_PictureBox_Value = "500.0 us/div";
                                    break;
                                case 54:
                                    this.Control_PictureBox_Value = "1 ms/div";
                                    break;
                                case 57:
                                    this.Control_PictureBox_Value = "2 ms/div";
                                    break;
                                case 60:
                                    this.Control_PictureBox_Value = "4 ms/div";
                                    break;
                            }
                        }
                        else
                        {
                            curent_ControlPicture_Cursor_X = (float)(45f + Math.Sqrt(22 * 22 - (Math.Pow((curent_ControlPicture_Cursor_Y - 45f), 2f))));
                            Y_PictureBox_Comtrol = e.Y;
                            X_PictureBox_Comtrol = e.X;
                            switch (e.Y)
                            {
                                case 29:
                                    this.Control_PictureBox_Value = "40.0 us/div";
                                    break;
                                case 32:
                                    this.Control_PictureBox_Value = "20.0 us/div";
                                    break;
                                case 35:
                                    this.Control_PictureBox_Value = "15.0 us/div";
                                    break;
                                case 38:
                                    this.Control_PictureBox_Value = "12.5 us/div";
                                    break;
                                case 41:
                                    this.Control_PictureBox_Value = "10.0 us/div";
                                    break;
                                case 45:
                                    this.Control_PictureBox_Value = "5.0 us/div";
                                    break;
                                case 48:
                                    this.Control_PictureBox_Value = "4.0 us/div";
                                    break;
                                case 51:
                                    this.Control_PictureBox_Value = "3.0 us/div";
                                    break;
                                case 54:
                                    this.Control_PictureBox_Value = "2.0 us/div";
                                    break;
                                case 57:
                                    this.Control_PictureBox_Value = "1.0 us/div";
                                    break;
                                case 60:
                                    this.Control_PictureBox_Value = "500 ns/div";
                                    break;
                            }
                        }
                    }
                    else if (e.Y < 29)
                    {
                        // On the top arc the same snapping runs on X, Y follows on the circle, and
                        // the label follows the raw e.X.
                        for (int i = 0; i < 11; i++)
                            if (e.X <= ControlPicture_Cursor_X[i] + 1 && e.X >= ControlPicture_Cursor_X[i] - 1) this.curent_ControlPicture_Cursor_X = ControlPicture_Cursor_X[i];

                        curent_ControlPicture_Cursor_Y = (float)(45 - Math.Sqrt(22 * 22 - (Math.Pow((curent_ControlPicture_Cursor_X - 45f), 2f))));
                        Y_PictureBox_Comtrol = e.Y;
                        X_PictureBox_Comtrol = e.X;
                        switch (e.X)
                        {
                            case 29:
                                this.Control_PictureBox_Value = "140.0 us/div";
                                break;
                            case 32:
                                this.Control_PictureBox_Value = "130.0 us/div";
                                break;
                            case 35:
                                this.Control_PictureBox_Value = "120.0 us/div";
                                break;
                            case 38:
                                this.Control_PictureBox_Value = "100.0 us/div";
                                break;
                            case 41:
                                this.Control_PictureBox_Value = "90.0 us/div";
                                break;
                            case 45:
                                this.Control_PictureBox_Value = "80.0 us/div";
                                break;
                            case 48:
                                this.Control_PictureBox_Value = "70.0 us/div";
                                break;
                            case 51:
                                this.Control_PictureBox_Value = "65.0 us/div";
                                break;
                            case 54:
                                this.Control_PictureBox_Value = "60.0 us/div";
                                break;
                            case 57:
                                this.Control_PictureBox_Value = "55.0 us/div";
                                break;
                            case 60:
                                this.Control_PictureBox_Value = "50.0 us/div";
                                break;
                        }
                    }
                }

                this.ControlPictureBox.Refresh();
            }
        }

        #endregion

        /// <summary>
        /// Parses the timebase text into Measurements.Sweep_divisor and FFT_DIV, then programs the
        /// device. Digit groups alternate: the first is multiplied by 1000 and the second by 100.
        /// So "12.5 us/div" gives 12000 and 500, Sweep_divisor (12000 + 500) / 500 = 25, and
        /// Change_divider receives 23. A single group is divided back by 1000, so "500 ns/div"
        /// gives 500 / 500 = 1 and a divider of −1. The timer is disabled during the update and
        /// enabled at the end regardless of its earlier state.
        /// </summary>
        private void Combobox1_Change(object sender, EventArgs e)
        {
            char[] delimiterChars = { ',', ' ', '.' };
            string[] words = comboBox1.Text.Split(delimiterChars);
            int NewTime = 0;
            int ovf = 0;
            int mv = 0;
            int mdh = 0;

            Read_USB_Timer.Enabled = false;
            foreach (string s in words)
            {
                if (s.Length > 0)
                {
                    if (IsAllDigits(s))
                    {
                        int i = Int16.Parse(s);
                        if (mdh == 0)
                        {
                            mdh = 1;
                            NewTime = i * 1000;
                        }
                        else
                        {
                            mdh = 0;
                            ovf = i * 100;
                        }
                    }
                }
            }
            // The millisecond settings use the prescaler. "1 ms/div" sets Sweep_divisor 1000 and
            // prescaler 1000 / 500 = 2, giving FFT_DIV 2000. "2 ms/div" and "4 ms/div" use
            // prescalers 4 and 8 and keep the existing Sweep_divisor.
            if (((string)comboBox1.SelectedItem) == "1 ms/div")
            {
                Measurements.Sweep_divisor = 1000; // 1 ms
                FFT_DIV = Measurements.Sweep_divisor * (NewTime / 500);
                Change_Prescaler((byte)(NewTime / 500));
                DIV_M_PRESCALER_ON = true;
            }
            else if (((string)comboBox1.SelectedItem) == "4 ms/div" || ((string)comboBox1.SelectedItem) == "2 ms/div")
            {
                FFT_DIV = Measurements.Sweep_divisor * (NewTime / 500);
                Change_Prescaler((byte)(NewTime / 500));
                DIV_M_PRESCALER_ON = true;
            }
            else
            {
                if (mdh == 1) NewTime /= 1000;
                Measurements.Sweep_divisor = (NewTime + ovf) / 500;
                FFT_DIV = Measurements.Sweep_divisor;
                // The other settings clear the prescaler.
                Change_Prescaler(0);
            }
            // The divider value sent is Sweep_divisor − 2; a negative value takes Change_divider's
            // other path.
            Change_divider((Measurements.Sweep_divisor - 2), mv);
            Info_Refresh();
            Read_USB_Timer.Enabled = true;
        }

        /// <summary>
        /// Parses the V/div text into Volt_A_DIV as millivolts / 250. A single digit group is taken
        /// as millivolts, so "500 mV" gives 2. Two groups are volts plus a fraction counted in tens
        /// of millivolts, so "1.50 V" gives (1000 + 500) / 250 = 6. The timer is paused and then
        /// restored to its earlier state.
        /// </summary>
        private void V_DIV_A_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            char[] delimiterChars = { ',', ' ', '.' };
            string[] words = V_DIV_A_comboBox.Text.Split(delimiterChars);
            float NewVoltage;
            float NewVoltage_v = 0;
            float NewVoltage_mv = 0;
            float mdh = 0;

            bool timerWasEnabled = Read_USB_Timer.Enabled;
            Read_USB_Timer.Enabled = false;
            foreach (string s in words)
            {
                if (s.Length > 0)
                {
                    if (IsAllDigits(s))
                    {
                        int i = Int16.Parse(s);
                        if (mdh == 0)
                        {
                            mdh = 1;
                            NewVoltage_v = i;
                        }
                        else
                        {
                            mdh = 0;
                            NewVoltage_mv = i;
                        }
                    }
                }
            }
            if (mdh == 1) NewVoltage = NewVoltage_v / 250;
            else
            {
                NewVoltage_v = NewVoltage_v * 1000;
                NewVoltage_mv = NewVoltage_mv * 10;
                NewVoltage = (NewVoltage_v + NewVoltage_mv) / 250;
            }
            Volt_A_DIV = NewVoltage;
            InfoPictureBox.Refresh();
            Read_USB_Timer.Enabled = timerWasEnabled;
        }

        /// <summary>
        /// Same parsing for channel B.
        /// </summary>
        private void V_DIV_B_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            char[] delimiterChars = { ',', ' ', '.' };
            string[] words = V_DIV_B_comboBox.Text.Split(delimiterChars);
            float NewVoltage;
            float NewVoltage_v = 0;
            float NewVoltage_mv = 0;
            float mdh = 0;

            bool timerWasEnabled = Read_USB_Timer.Enabled;
            Read_USB_Timer.Enabled = false;
            foreach (string s in words)
            {
                if (s.Length > 0)
                {
                    if (IsAllDigits(s))
                    {
                        int i = Int16.Parse(s);
                        if (mdh == 0)
                        {
                            mdh = 1;
                            NewVoltage_v = i;
                        }
                        else
                        {
                            mdh = 0;
                            NewVoltage_mv = i;
                        }
                    }
                }
            }
            if (mdh == 1) NewVoltage = NewVoltage_v / 250;
            else
            {
                NewVoltage_v = NewVoltage_v * 1000;
                NewVoltage_mv = NewVoltage_mv * 10;
                NewVoltage = (NewVoltage_v + NewVoltage_mv) / 250;
            }
            Volt_B_DIV = NewVoltage;
            InfoPictureBox.Refresh();
            Read_USB_Timer.Enabled = timerWasEnabled;
        }

        /// <summary>
        /// Returns true only when the trimmed text is non-empty and every character is a digit. The
        /// parsers use it to skip unit words and signs before Int16.Parse and double.Parse.
        /// </summary>
        public static Boolean IsAllDigits(string sRaw)
        {
            string s = sRaw.Trim();
            if (s.Length == 0) return false;
            for (int i = 0; i < s.Length; i++)
            {
                if (!char.IsDigit(s[i])) return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a sequence of register writes. An all-zero command (apart from the terminator 13)
        /// goes first; each later write sets cmd[2] = 1 and puts SMB_LSB, SMB_MSB, REGISTER and
        /// ADRESS in cmd[4..7]. A negative DIV writes register 2 with 0x18 and 0x40 and sets
        /// DIV_OFF. The next non-negative DIV outside prescaler mode first writes register 2 back
        /// to 0x18 and 0x00.
        /// </summary>
        public void Change_divider(int DIV, int DIV_chanel)
        {
            int BytesToWrite = 0;
            BytesToWrite = 16;
            int AdrStat = 0;
            byte[] Buf = new byte[512];
            byte[] cmd = new byte[16];
            byte chanel_AB;
            if (pressed_A == 1 && pressed_B == 1)
                chanel_AB = 2;
            else if (pressed_A == 1)
                chanel_AB = 0;
            else
                chanel_AB = 1;

            const byte reg_Divider = 2;
            const byte reg_Mux = 1;

            cmd[0] = 0x00;
            cmd[1] = 0;
            cmd[2] = 0;
            cmd[15] = 13;
            AdrStat = 0;
            DriverInterface.Status = DriverInterface.Write(ref cmd, BytesToWrite);
            ADRESS = ElteMex.Properties.Settings.Default.DS_ADRESS;
            if (DIV < 0)
            {
                DIV_OFF = true;
                REGISTER = reg_Divider;
                SMB_LSB = 0x18;
                SMB_MSB = 0x40;
                cmd[0] = 0x00;
                cmd[1] = 0;
                cmd[2] = 1;
                cmd[4] = SMB_LSB;
                cmd[5] = SMB_MSB;
                cmd[6] = REGISTER;
                cmd[7] = ADRESS;
                cmd[15] = 13;
                AdrStat = 0;
                DriverInterface.Status = DriverInterface.Write(ref cmd, BytesToWrite);
            }
            else
            {
                if (DIV_OFF && !DIV_M_PRESCALER_ON)
                {
                    DIV_OFF = false;
                    REGISTER = reg_Divider;
                    SMB_LSB = 0x18;
                    SMB_MSB = 0x00;
                    cmd[0] = 0x00;
                    cmd[1] = 0;
                    cmd[2] = 1;
                    cmd[4] = SMB_LSB;
                    cmd[5] = SMB_MSB;
                    cmd[6] = REGISTER;
                    cmd[7] = ADRESS;
                    cmd[15] = 13;
                    AdrStat = 0;
                    DriverInterface.Status = DriverInterface.Write(ref cmd, BytesToWrite);
                }

                REGISTER = reg_Mux;
                // Bits 2..9 of DIV go to SMB_LSB and bits 0..1 to the top of SMB_MSB; any higher
                // bits are lost in the byte casts. DIV 23 (binary 10111) gives 5 and 0xC0.
                SMB_LSB = (byte)(DIV >> 2);
                SMB_MSB = (byte)(DIV << 6);
                cmd[0] = 0x00;
                cmd[1] = 0;
                cmd[2] = 1;
                cmd[4] = SMB_LSB;
                cmd[5] = SMB_MSB;
                cmd[6] = REGISTER;
                cmd[7] = ADRESS;
                cmd[15] = 13;
                AdrStat = 0;
                DriverInterface.Status = DriverInterface.Write(ref cmd, BytesToWrite);
            }

            for (AdrStat = 0; AdrStat < 16; AdrStat++)
            {
                cmd[AdrStat] = 0;
            }
        }
        /// <summary>
        /// Writes register 2 with 0x18 plus a low bit, and a top bit in the second byte, both
        /// picked from Prescaler: 0 → 0x18, 0x00; 2 → 0x18, 0x80; 4 → 0x19, 0x00; 8 → 0x19, 0x80.
        /// Any other value is sent like 0.
        /// </summary>
        public void Change_Prescaler(byte Prescaler)
        {
            const byte reg_Divider = 2;

            byte[] cmd = new byte[16];
            byte pr0_pr2 = 0;
            byte comp = 0;

            ADRESS = ElteMex.Properties.Settings.Default.DS_ADRESS;
            REGISTER = reg_Divider;

            switch (Prescaler)
            {
                case 0:
                    pr0_pr2 = 0; comp = 0;
                    break;
                case 2:
                    pr0_pr2 = 0; comp = 0x80;
                    break;
                case 4:
                    pr0_pr2 = 1; comp = 0;
                    break;
                case 8:
                    pr0_pr2 = 1; comp = 0x80;
                    break;
            }

            SMB_LSB = (byte)(pr0_pr2 + 0x18);
            SMB_MSB = comp;
            cmd[0] = 0x00;
            cmd[1] = 0;
            cmd[2] = 1;
            cmd[4] = SMB_LSB;
            cmd[5] = SMB_MSB;
            cmd[6] = REGISTER;
            cmd[7] = ADRESS;
            cmd[15] = 13;
            DriverInterface.Status = DriverInterface.Write(ref cmd, 16);
        }

        private void FFT_button_Click(object sender, EventArgs e)
        {
            // Mode "FFT" switches Measurements.Cursors to the distance-based readouts, and " "
            // switches it back to time differences. The timer tick and DrawDiagram read FFT_ON
            // afresh each time.
            if (!FFT_ON)
            {
                    FFT_ON = true;
                    FFT_button.BackColor = Color.OrangeRed;
                    FFT_Scaling = 2;
                    Measurements.Mode = "FFT";
            }
            else
            {
                    FFT_ON = false;
                    FFT_button.BackColor = SystemColors.ButtonHighlight;
                    FFT_Scaling = 1;
                    Measurements.Mode = " ";
            }
            InfoPictureBox.Refresh();
        }

        private void btnChanel_Click(object sender, EventArgs e)
        {
            // The sender's Name picks the channel. XOR toggles between 0 and 1, and the button
            // text turns the trace colour or grey.
            if (((Button)sender).Name == "ChanelAbutton")
            {
                pressed_A ^= 1;
                switch (pressed_A)
                {
                    case 0:
                        this.ChanelAbutton.ForeColor = Color.Gray;
                        break;
                    case 1:
                        this.ChanelAbutton.ForeColor = myPen_A.Color;
                        break;
                }
            }
            else
            {
                pressed_B ^= 1;
                switch (pressed_B)
                {
                    case 0:
                        this.ChanelBbutton.ForeColor = Color.Gray;
                        break;
                    case 1:
                        this.ChanelBbutton.ForeColor = myPen_B.Color;
                        break;
                }
            }
            // The timer runs while at least one channel is on.
            int sum = (pressed_A + pressed_B);
            if (sum != 0)
            {
                this.Read_USB_Timer.Enabled = true;
            }
            else
            {
                this.Read_USB_Timer.Enabled = false;
            }
        }

        private void toolStripChanelA_Click(object sender, EventArgs e)
        {
            // The channel menu entries set both flags outright instead of toggling them.
            pressed_A = 1; pressed_B = 0;
            ChanelAbutton.ForeColor = myPen_A.Color;
            ChanelBbutton.ForeColor = Color.Gray;
            Read_USB_Timer.Enabled = true;
            
        }

        private void toolStripChanelB_Click(object sender, EventArgs e)
        {
            pressed_B = 1; pressed_A = 0;
            ChanelBbutton.ForeColor = myPen_B.Color;
            ChanelAbutton.ForeColor = Color.Gray;
            Read_USB_Timer.Enabled = true;
        }

        private void toolStripBothChanel_Click(object sender, EventArgs e)
        {
            pressed_A = 1; pressed_B = 1;
            ChanelBbutton.ForeColor = myPen_B.Color;
            ChanelAbutton.ForeColor = myPen_A.Color;
            Read_USB_Timer.Enabled = true;
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            pressed_A = 0; pressed_B = 0;
            ChanelBbutton.ForeColor = Color.Gray;
            ChanelAbutton.ForeColor = Color.Gray;
            Read_USB_Timer.Enabled = false;
        }

        /// <summary>
        /// Checked selects a rising edge (0) and unchecked a falling one (1), applied to the
        /// current trigger source only. With no source, both modes are set to 4, which turns
        /// alignment off.
        /// </summary>
        private void trigger_rise_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox trigger = (CheckBox)sender;
            if (trigger.Checked)
            {
                if (Sourse_A) Sync_A = 0;
                else if (Sourse_B) Sync_B = 0;
                else if (Sourse_AB)
                {
                    Sync_A = 0;
                    Sync_B = 0;
                }
                else
                {
                    Sync_A = 4;
                    Sync_B = 4;
                }
                trigger_rise.Text = "RISE TRIGGER ";
                trigger_rise.ForeColor = Color.Red;
            }
            else
            {
                if (Sourse_A) Sync_A = 1;
                else if (Sourse_B) Sync_B = 1;
                else if (Sourse_AB)
                {
                    Sync_A = 1;
                    Sync_B = 1;
                }
                else
                {
                    Sync_A = 4;
                    Sync_B = 4;
                }
                trigger_rise.Text = "FALL TRIGGER ";
                trigger_rise.ForeColor = Color.Green;
            }
        }

        /// <summary>
        /// Checking makes A the source and moves the trigger level to A's offset; it clears
        /// Sourse_B without unchecking the B box. Checking does not touch Sync_A, so if an earlier
        /// uncheck left it at 4, no alignment happens until the edge box changes. Unchecking with
        /// no source left sets both modes to 4.
        /// </summary>
        private void CH_A_trg_sourse_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox trigger = (CheckBox)sender;
            if (trigger.Checked)
            {
                Trigger_Level = Displase_A;
                Sourse_A = true; Sourse_B = false;
                CH_A_trg_sourse.BackColor = myPen_A.Color;
            }
            else
            {
                Sourse_A = false;
                if (!Sourse_B && !Sourse_AB)
                {
                    Sync_A = 4;
                    Sync_B = 4;
                }
                CH_A_trg_sourse.BackColor = SystemColors.ControlLight;
            }
        }

        /// <summary>
        /// Mirror of the channel A handler.
        /// </summary>
        private void CH_B_trg_sourse_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox trigger = (CheckBox)sender;
            if (trigger.Checked)
            {
                Trigger_Level = Displase_B;
                Sourse_A = false; Sourse_B = true;
                CH_B_trg_sourse.BackColor = myPen_B.Color;
            }
            else
            {
                Sourse_B = false;
                if (!Sourse_A && !Sourse_AB)
                {
                    Sync_A = 4;
                    Sync_B = 4;
                }
                CH_B_trg_sourse.BackColor = SystemColors.ControlLight;
            }
        }

        private void Sourse_refresh()
        {
            if (!RiseFall)
            {
                if (Sourse_A) Sync_A = 0;
                else if (Sourse_B) Sync_B = 0;
            }
            else
            {
                if (Sourse_A) Sync_A = 1;
                else if (Sourse_B) Sync_B = 1;
            }
            TriggerInfoPictureBox.Refresh();
        }

        private void toolStripAboutButton_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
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
        /// Closes the USB device handle before exiting. The toolbar button, the exit menu entry and
        /// FormClosing all come here.
        /// </summary>
        public void Exit()
        {
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Close(SLUSBXpressDLL.hUSBDevice);
            Application.Exit();
        }

        /// <summary>
        /// Drains pending input. With 50 ms timeouts it reads 512-byte blocks and discards them
        /// until a read returns fewer than 512 bytes, then restores 100 ms timeouts.
        /// </summary>
        public void Clear_Bufer()
        {
            int BytesRead = 0;
            byte[] Buf = new byte[512];
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(50, 50);
            do
            {
                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref Buf[0], 512, ref BytesRead, 0);
            } while (BytesRead == 512);
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(100, 100);
        }

        private void Export_to_Gif_toolStripMenu_Click_1(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            
            saveFileDialog1.Filter = "gif files (*.gif)|*.gif|All files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                String fileName = saveFileDialog1.FileName;
                FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Close();
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color temp_A, temp_B;
            temp_A = new Color();
            temp_B = new Color();
           
            // Printing stops acquisition first and switches both channels off.
            if (pressed_A == 1 || pressed_B == 1)
            {
                pressed_A = 0; pressed_B = 0;
                ChanelBbutton.ForeColor = Color.Gray;
                ChanelAbutton.ForeColor = Color.Gray;
                Read_USB_Timer.Enabled = false;
            }

            temp_A = myPen_A.Color;
            temp_B = myPen_B.Color;
            myPen_A.Color = temp_A;
            myPen_B.Color = temp_B;

            PrintDialog printDialog1 = new PrintDialog();
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK)
                printDocument1.Print();
        }

        private void printDocument1_PrintPage_1(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            float leftMargin = e.MarginBounds.Left;
            float rightMargin = e.MarginBounds.Right;
            float topMargin = e.MarginBounds.Top;
            float bottomMargin = e.MarginBounds.Bottom;
            float widthOfDrawArea = e.MarginBounds.Width;
            float heightOfDrawArea = e.MarginBounds.Height;
            Graphics g = e.Graphics;

            float quadrantWidth;
            float quadrantHeight;
            float smallerWidthHeight;
            float scaleFactor = 3;

            quadrantWidth = widthOfDrawArea / scaleFactor;
            smallerWidthHeight = widthOfDrawArea;
            quadrantHeight = quadrantWidth;
            Rectangle rect2Origin = new Rectangle((int)leftMargin, (int)topMargin, (int)smallerWidthHeight, (int)quadrantHeight);
        }

        /// <summary>
        /// Start-up order matters. The performance counters are bound to this machine, then the
        /// driver is selected. Select_Status_Driver 4 shows a message and continues (preference
        /// checks the same value later), while any other nonzero Status aborts. Glut_Init must
        /// precede preference: the saved texts preference applies fire handlers that reach
        /// Measurements.Cursors, and with devX still 0 its Convert.ToInt32 calls would throw.
        /// Load_PWM and Colors come last because they use the duties and pens preference loads.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            performanceCounter1.MachineName = Environment.MachineName;
            performanceCounter2.MachineName = Environment.MachineName;

            DriverInterface.Select_Driver();

            if (DriverInterface.Select_Status_Driver == 4) MessageBox.Show("Драйвера устройства или устройство не обнаружены, программа запустится в демо режиме.");
            else if (DriverInterface.Status != 0)
            {
                MessageBox.Show("Error opening device: Application is aborting.");
                Application.Exit();
                return;
            }

            Glut_Init();
            preference();
            Load_PWM(PWM_DUTY_A, PWM_DUTY_B);
            Colors();
        }

        /// <summary>
        /// Copies the current pens, font, timebase text, edge modes, scalings, V/div texts and PWM
        /// duties into the user settings and saves them.
        /// </summary>
        private void savePreferenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ElteMex.Properties.Settings.Default.MyColor_CH_A = this.myPen_A.Color;
            ElteMex.Properties.Settings.Default.MyColor_CH_B = this.myPen_B.Color;
            ElteMex.Properties.Settings.Default.MyColor_Grid = this.grid.Color;
            ElteMex.Properties.Settings.Default.MyColor_Background = this.Back_Color.Color;
            ElteMex.Properties.Settings.Default.My_Display_Info_Font = this.MyFont;
            ElteMex.Properties.Settings.Default.My_Time_Div_A = this.comboBox1.Text;
            ElteMex.Properties.Settings.Default.My_Thickness_A = (byte)this.myPen_A.Width;
            ElteMex.Properties.Settings.Default.My_Thickness_B = (byte)this.myPen_B.Width;
            ElteMex.Properties.Settings.Default.My_Sync_A = this.Sync_A;
            ElteMex.Properties.Settings.Default.My_Sync_B = this.Sync_B;
            ElteMex.Properties.Settings.Default.My_ScalingAX = Measurements.ScalingAX;
            ElteMex.Properties.Settings.Default.My_ScalingBX = Measurements.ScalingBX;
            ElteMex.Properties.Settings.Default.My_ScalingAY = Measurements.ScalingAY;
            ElteMex.Properties.Settings.Default.My_ScalingBY = Measurements.ScalingBY;
            ElteMex.Properties.Settings.Default.DIV_C_A = this.V_DIV_A_comboBox.Text;
            ElteMex.Properties.Settings.Default.DIV_C_B = this.V_DIV_B_comboBox.Text;
            ElteMex.Properties.Settings.Default.PWM_A = this.PWM_DUTY_A;
            ElteMex.Properties.Settings.Default.PWM_B = this.PWM_DUTY_B;
            ElteMex.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// On Yes, copies each stored default into its user setting, applies the result through
        /// preference and saves. The V/div texts and PWM duties keep their user values.
        /// </summary>
        private void DefaultSettings_Click(object sender, EventArgs e)
        {
            switch (MessageBox.Show("Reset Settings to Default?", "Settings", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
            {
                case DialogResult.Yes:
                    ElteMex.Properties.Settings.Default.MyColor_CH_A = ElteMex.Properties.Settings.Default.Color_CH_A;
                    ElteMex.Properties.Settings.Default.MyColor_CH_B = ElteMex.Properties.Settings.Default.Color_CH_B;
                    ElteMex.Properties.Settings.Default.MyColor_Grid = ElteMex.Properties.Settings.Default.Color_Grid;
                    ElteMex.Properties.Settings.Default.MyColor_Background = ElteMex.Properties.Settings.Default.Color_Background;
                    ElteMex.Properties.Settings.Default.My_Display_Info_Font = ElteMex.Properties.Settings.Default.Display_Info_Font;
                    ElteMex.Properties.Settings.Default.My_Time_Div_A = ElteMex.Properties.Settings.Default.Time_Div_A;
                    ElteMex.Properties.Settings.Default.My_Time_Div_B = ElteMex.Properties.Settings.Default.Time_Div_B;
                    ElteMex.Properties.Settings.Default.My_Thickness_A = ElteMex.Properties.Settings.Default.Thickness_A;
                    ElteMex.Properties.Settings.Default.My_Thickness_B = ElteMex.Properties.Settings.Default.Thickness_B;
                    ElteMex.Properties.Settings.Default.My_Sync_A = ElteMex.Properties.Settings.Default.Sync_A;
                    ElteMex.Properties.Settings.Default.My_Sync_B = ElteMex.Properties.Settings.Default.Sync_B;
                    ElteMex.Properties.Settings.Default.My_ScalingAX = ElteMex.Properties.Settings.Default.ScalingAX;
                    ElteMex.Properties.Settings.Default.My_ScalingBX = ElteMex.Properties.Settings.Default.ScalingBX;
                    ElteMex.Properties.Settings.Default.My_ScalingAY = ElteMex.Properties.Settings.Default.ScalingAY;
                    ElteMex.Properties.Settings.Default.My_ScalingBY = ElteMex.Properties.Settings.Default.ScalingBY;
                    preference();
                    ElteMex.Properties.Settings.Default.Save();
                    break;
                case DialogResult.No:
                    break;
            }
        }

        /// <summary>
        /// Applies the user settings to the form. Assigning the combo box and scaling texts raises
        /// their change handlers, so this also reprograms the timebase and refreshes the cursors.
        /// PWM duties are sent for both channels: register 3 for A and 2 for B. OFFSET is taken
        /// only when OFFSET_CORRECT is set; otherwise a prompt appears unless Select_Status_Driver
        /// is 4.
        /// </summary>
        public void preference()
        {
            myPen_A.Color = ElteMex.Properties.Settings.Default.MyColor_CH_A;//Цвет 1 канала
            myPen_B.Color = ElteMex.Properties.Settings.Default.MyColor_CH_B;
            grid.Color = ElteMex.Properties.Settings.Default.MyColor_Grid;//Цвет сетки/курсора
            Back_Color.Color = ElteMex.Properties.Settings.Default.MyColor_Background;//Цвет задников/осей
            MyFont = ElteMex.Properties.Settings.Default.My_Display_Info_Font;
            comboBox1.Text = ElteMex.Properties.Settings.Default.My_Time_Div_A;
            myPen_A.Width = ElteMex.Properties.Settings.Default.My_Thickness_A;
            myPen_B.Width = ElteMex.Properties.Settings.Default.My_Thickness_B;
            Sync_A = ElteMex.Properties.Settings.Default.My_Sync_A;
            Sync_B =  ElteMex.Properties.Settings.Default.My_Sync_B;
            Measurements.ScalingAX = ElteMex.Properties.Settings.Default.My_ScalingAX;
            Measurements.ScalingBX = ElteMex.Properties.Settings.Default.My_ScalingBX;
            Measurements.ScalingAY = ElteMex.Properties.Settings.Default.My_ScalingAY;
            Measurements.ScalingBY = ElteMex.Properties.Settings.Default.My_ScalingBY;
            scalingAXtextBox.Text = Measurements.ScalingAX.ToString();
            scalingBXtextBox.Text = Measurements.ScalingBX.ToString();
            scalingAYtextBox.Text = Measurements.ScalingAY.ToString();
            scalingBYtextBox.Text = Measurements.ScalingBY.ToString();
            V_DIV_A_comboBox.Text = ElteMex.Properties.Settings.Default.DIV_C_A;
            V_DIV_B_comboBox.Text = ElteMex.Properties.Settings.Default.DIV_C_B;
            this.InvertA.BackColor = SystemColors.ButtonHighlight;
            this.InvertB.BackColor = SystemColors.ButtonHighlight;
            this.AplusB.BackColor = SystemColors.ButtonHighlight;
            this.DAC_ADRESS = ElteMex.Properties.Settings.Default.DAC_ADRESS;
            this.SAVE_DATA_A = ElteMex.Properties.Settings.Default.DAC_DATA_A;
            this.SAVE_DATA_B = ElteMex.Properties.Settings.Default.DAC_DATA_B;
            this.PWM_DUTY_A = ElteMex.Properties.Settings.Default.PWM_A;
            this.PWM_DUTY_B = ElteMex.Properties.Settings.Default.PWM_B;
            Change_PWM_DUTY(3, PWM_DUTY_A);
            Change_PWM_DUTY(2, PWM_DUTY_B);
            hScrollBar1.Enabled = false;
            if (ElteMex.Properties.Settings.Default.OFFSET_CORRECT)
                this.OFFSET = ElteMex.Properties.Settings.Default.OFFSET;
            else
            {
                if (DriverInterface.Select_Status_Driver != 4)
                    MessageBox.Show("Pleas go to <DS1085 Frequency correction> and adjust DS1085 Frequency");
            }
        }

        /// <summary>
        /// Sets up GLUT and a 2D orthographic projection of 447 × 512 world units over the whole
        /// control, with (0, 0) at the bottom left. devX and devY are world units per pixel, so a
        /// 447-pixel-wide control gives devX = 1. The viewport and both factors use the control's
        /// size at the moment this runs.
        /// </summary>
        private void Glut_Init()
        {
            Glut.glutInit();
            Glut.glutInitDisplayMode(Glut.GLUT_RGB | Glut.GLUT_DOUBLE | Glut.GLUT_DEPTH);

            #region OpenGl_Back

            Gl.glClearColor(0, 0, 0, 1);

            Gl.glViewport(0, 0, AnT.Width, AnT.Height);

            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();
            ScreenW = 200 * 2.235;
            ScreenH = 200 * 2.56;
            Glu.gluOrtho2D(0, 200 * 2.235, 0, 200 * 2.56);
            Measurements.devX = ScreenW / AnT.Width;
            Measurements.devY = ScreenH / AnT.Height;
            Gl.glMatrixMode(Gl.GL_MODELVIEW);

            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glLoadIdentity();

            #endregion
        }

        /// <summary>
        /// Sends both PWM duties without clamping: cmd[0] holds register 3 for A or 2 for B, and
        /// cmd[8] holds the duty. The second command reuses the array and overwrites only the bytes
        /// the first one set.
        /// </summary>
        public void Load_PWM(byte PWM_A, byte PWM_B)
        {
            int BytesToWrite = 0;
            int AdrStat = 0;
            byte[] cmd = new byte[16];

            const byte reg_PWM_A = 3;
            const byte reg_PWM_B = 2;

            BytesToWrite = 16;
            cmd[0] = reg_PWM_A;
            cmd[1] = 0;
            cmd[2] = 0;
            cmd[8] = PWM_A;
            cmd[15] = 13;
            AdrStat = 0;
            DriverInterface.Status = DriverInterface.Write(ref cmd, BytesToWrite);

            cmd[0] = reg_PWM_B;
            cmd[1] = 0;
            cmd[2] = 0;
            cmd[8] = PWM_B;
            cmd[15] = 13;
            AdrStat = 0;
            DriverInterface.Status = DriverInterface.Write(ref cmd, BytesToWrite);
        }

        /// <summary>
        /// Stops acquisition before opening the dialog; nothing here restarts it afterwards.
        /// </summary>
        private void hardwareVersionSelectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Read_USB_Timer.Enabled = false;
            HardWare_Select selec = new HardWare_Select();
            selec.ShowDialog();
        }

        /// <summary>
        /// Stops acquisition and switches both channels off before the modal dialog, so no tick
        /// uses the device while the dialog is open.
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

        /// <summary>
        /// Stops acquisition, drains pending USB input and switches both channels off before the
        /// modal dialog.
        /// </summary>
        private void correctionZeroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Read_USB_Timer.Enabled = false;
            this.Clear_Bufer();
            this.pressed_A = 0; this.pressed_B = 0;
            ChanelAbutton.ForeColor = Color.Gray;
            ChanelBbutton.ForeColor = Color.Gray;
            Input_Correction_Zero correc = new Input_Correction_Zero();
            correc.ShowDialog();
        }

        private void Correction_A_UP_button_Click(object sender, EventArgs e)
        {
            // The stored duty stops at 254 and 1, the range Change_PWM_DUTY sends, so byte
            // arithmetic does not wrap.
            if (PWM_DUTY_A < 254) PWM_DUTY_A += 1;
            Change_PWM_DUTY(3, PWM_DUTY_A);
        }

        private void Correction_A_DOWN_button_Click(object sender, EventArgs e)
        {
            if (PWM_DUTY_A > 1) PWM_DUTY_A -= 1;
            Change_PWM_DUTY(3, PWM_DUTY_A);
        }

        private void Correction_B_UP_button_Click(object sender, EventArgs e)
        {
            if (PWM_DUTY_B < 254) PWM_DUTY_B += 1;
            Change_PWM_DUTY(2, PWM_DUTY_B);
        }

        private void Correction_B_DOWN_button_Click(object sender, EventArgs e)
        {
            if (PWM_DUTY_B > 1) PWM_DUTY_B -= 1;
            Change_PWM_DUTY(2, PWM_DUTY_B);
        }

        /// <summary>
        /// The register number goes in cmd[0] (3 for A and 2 for B from the callers) and the
        /// clamped duty in cmd[8].
        /// </summary>
        private void Change_PWM_DUTY(byte Chanel_PWM, byte Correction_PWM_DUTY)
        {
            int BytesToWrite = 0;
            int AdrStat = 0;
            byte[] cmd = new byte[16];

            if (Correction_PWM_DUTY >= 254) Correction_PWM_DUTY = 254;
            else if (Correction_PWM_DUTY <= 1) Correction_PWM_DUTY = 1;

            BytesToWrite = 16;
            cmd[0] = Chanel_PWM;
            cmd[1] = 0;
            cmd[2] = 0;
            cmd[8] = Correction_PWM_DUTY;
            cmd[15] = 13;
            AdrStat = 0;
            DriverInterface.Status = DriverInterface.Write(ref cmd, BytesToWrite);
        }

        private void Smooth_Disable_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Smoothing) Smoothing = false;
            else Smoothing = true;
        }

        #region CreateDesign

        /// <summary>
        /// Standard disposal of the designer's components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, loads their text and positions from the form's
        /// resources, and binds most event handlers. Read_USB_Timer gets a 10 ms interval, the
        /// scaling trackbars a minimum of 1, and comboBox1 its timebase entries from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.Read_USB_Timer = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Export_to_Gif_toolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.DefaultSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.savePreferenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.ColorA = new System.Windows.Forms.ToolStripMenuItem();
            this.ColorB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.BackgroundColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.LinePointatoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LinePoinrbtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.enableDisableDisplayInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripChanelA = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripChanelB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBothChanel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenGL_Smooth = new System.Windows.Forms.ToolStripDropDownButton();
            this.Smooth_Disable_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HardwaretoolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.hardwareVersionSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.correctionZeroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dS1085FrequencyCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripAboutButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cursors_checkBox = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.FFT_button = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.ControlPictureBox = new System.Windows.Forms.PictureBox();
            this.V_DIV_B_comboBox = new System.Windows.Forms.ComboBox();
            this.V_DIV_A_comboBox = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.AplusB = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.InvertB = new System.Windows.Forms.Button();
            this.InvertA = new System.Windows.Forms.Button();
            this.ChanelAbutton = new System.Windows.Forms.Button();
            this.ChanelBbutton = new System.Windows.Forms.Button();
            this.AnT = new Tao.Platform.Windows.SimpleOpenGlControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CH_B_trg_sourse = new System.Windows.Forms.CheckBox();
            this.CH_A_trg_sourse = new System.Windows.Forms.CheckBox();
            this.trigger_rise = new System.Windows.Forms.CheckBox();
            this.TriggerSourseLabel = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.ScallingBYtrackBar = new System.Windows.Forms.TrackBar();
            this.ScallingBXtrackBar = new System.Windows.Forms.TrackBar();
            this.ScallingAYtrackBar = new System.Windows.Forms.TrackBar();
            this.ScallingAXtrackBar = new System.Windows.Forms.TrackBar();
            this.scalingBYtextBox = new System.Windows.Forms.TextBox();
            this.scalingBXtextBox = new System.Windows.Forms.TextBox();
            this.scalingAYtextBox = new System.Windows.Forms.TextBox();
            this.scalingAXtextBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.InfoPictureBox = new System.Windows.Forms.PictureBox();
            this.TriggerInfoPictureBox = new System.Windows.Forms.PictureBox();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbLoadStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbMemoryStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.performanceCounter1 = new System.Diagnostics.PerformanceCounter();
            this.performanceCounter2 = new System.Diagnostics.PerformanceCounter();
            this.Correction_A_UP_button = new System.Windows.Forms.Button();
            this.Correction_A_DOWN_button = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.Correction_B_DOWN_button = new System.Windows.Forms.Button();
            this.Correction_B_UP_button = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ControlPictureBox)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingBYtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingBXtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingAYtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingAXtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerInfoPictureBox)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.performanceCounter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.performanceCounter2)).BeginInit();
            this.SuspendLayout();
            // 
            // Read_USB_Timer
            // 
            this.Read_USB_Timer.Interval = 10;
            this.Read_USB_Timer.Tick += new System.EventHandler(this.Read_USB_Timer_Tick_1);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton3,
            this.toolStripDropDownButton4,
            this.OpenGL_Smooth,
            this.HardwaretoolStripDropDownButton,
            this.toolStripAboutButton,
            this.toolStripButton1});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Stretch = true;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoToolTip = false;
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem,
            this.Export_to_Gif_toolStripMenu,
            this.toolStripSeparator4,
            this.DefaultSettings,
            this.savePreferenceToolStripMenuItem,
            this.toolStripSeparator5,
            this.toolStripMenuItem14});
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ShowDropDownArrow = false;
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // Export_to_Gif_toolStripMenu
            // 
            this.Export_to_Gif_toolStripMenu.ForeColor = System.Drawing.Color.Black;
            this.Export_to_Gif_toolStripMenu.Name = "Export_to_Gif_toolStripMenu";
            resources.ApplyResources(this.Export_to_Gif_toolStripMenu, "Export_to_Gif_toolStripMenu");
            this.Export_to_Gif_toolStripMenu.Click += new System.EventHandler(this.Export_to_Gif_toolStripMenu_Click_1);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // DefaultSettings
            // 
            this.DefaultSettings.ForeColor = System.Drawing.Color.Black;
            this.DefaultSettings.Name = "DefaultSettings";
            resources.ApplyResources(this.DefaultSettings, "DefaultSettings");
            this.DefaultSettings.Click += new System.EventHandler(this.DefaultSettings_Click);
            // 
            // savePreferenceToolStripMenuItem
            // 
            resources.ApplyResources(this.savePreferenceToolStripMenuItem, "savePreferenceToolStripMenuItem");
            this.savePreferenceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.savePreferenceToolStripMenuItem.Name = "savePreferenceToolStripMenuItem";
            this.savePreferenceToolStripMenuItem.Click += new System.EventHandler(this.savePreferenceToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            resources.ApplyResources(this.toolStripMenuItem14, "toolStripMenuItem14");
            this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.AutoToolTip = false;
            this.toolStripDropDownButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ColorA,
            this.ColorB,
            this.toolStripMenuItem8,
            this.BackgroundColor,
            this.toolStripSeparator1,
            this.LinePointatoolStripMenuItem,
            this.LinePoinrbtoolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItem13,
            this.enableDisableDisplayInfoToolStripMenuItem,
            this.toolStripSeparator6,
            this.cToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButton3, "toolStripDropDownButton3");
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.ShowDropDownArrow = false;
            // 
            // ColorA
            // 
            this.ColorA.ForeColor = System.Drawing.Color.Black;
            this.ColorA.Name = "ColorA";
            resources.ApplyResources(this.ColorA, "ColorA");
            this.ColorA.Click += new System.EventHandler(this.ColorA_Click);
            // 
            // ColorB
            // 
            this.ColorB.ForeColor = System.Drawing.Color.Black;
            this.ColorB.Name = "ColorB";
            resources.ApplyResources(this.ColorB, "ColorB");
            this.ColorB.Click += new System.EventHandler(this.ColorB_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // BackgroundColor
            // 
            this.BackgroundColor.ForeColor = System.Drawing.Color.Black;
            this.BackgroundColor.Name = "BackgroundColor";
            resources.ApplyResources(this.BackgroundColor, "BackgroundColor");
            this.BackgroundColor.Click += new System.EventHandler(this.BackgroundColor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // LinePointatoolStripMenuItem
            // 
            this.LinePointatoolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.LinePointatoolStripMenuItem.Name = "LinePointatoolStripMenuItem";
            resources.ApplyResources(this.LinePointatoolStripMenuItem, "LinePointatoolStripMenuItem");
            this.LinePointatoolStripMenuItem.Click += new System.EventHandler(this.LinePointatoolStripMenuItem_Click);
            // 
            // LinePoinrbtoolStripMenuItem
            // 
            this.LinePoinrbtoolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.LinePoinrbtoolStripMenuItem.Name = "LinePoinrbtoolStripMenuItem";
            resources.ApplyResources(this.LinePoinrbtoolStripMenuItem, "LinePoinrbtoolStripMenuItem");
            this.LinePoinrbtoolStripMenuItem.Click += new System.EventHandler(this.LinePoinrbtoolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            resources.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // enableDisableDisplayInfoToolStripMenuItem
            // 
            this.enableDisableDisplayInfoToolStripMenuItem.Name = "enableDisableDisplayInfoToolStripMenuItem";
            resources.ApplyResources(this.enableDisableDisplayInfoToolStripMenuItem, "enableDisableDisplayInfoToolStripMenuItem");
            this.enableDisableDisplayInfoToolStripMenuItem.Click += new System.EventHandler(this.enableDisableDisplayInfoToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // cToolStripMenuItem
            // 
            this.cToolStripMenuItem.Name = "cToolStripMenuItem";
            resources.ApplyResources(this.cToolStripMenuItem, "cToolStripMenuItem");
            this.cToolStripMenuItem.Click += new System.EventHandler(this.cToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton4
            // 
            this.toolStripDropDownButton4.AutoToolTip = false;
            this.toolStripDropDownButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripChanelA,
            this.toolStripChanelB,
            this.toolStripBothChanel,
            this.toolStripMenuItem4});
            resources.ApplyResources(this.toolStripDropDownButton4, "toolStripDropDownButton4");
            this.toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            this.toolStripDropDownButton4.ShowDropDownArrow = false;
            // 
            // toolStripChanelA
            // 
            this.toolStripChanelA.ForeColor = System.Drawing.Color.Brown;
            this.toolStripChanelA.Name = "toolStripChanelA";
            resources.ApplyResources(this.toolStripChanelA, "toolStripChanelA");
            this.toolStripChanelA.Click += new System.EventHandler(this.toolStripChanelA_Click);
            // 
            // toolStripChanelB
            // 
            this.toolStripChanelB.ForeColor = System.Drawing.Color.DarkGreen;
            this.toolStripChanelB.Name = "toolStripChanelB";
            resources.ApplyResources(this.toolStripChanelB, "toolStripChanelB");
            this.toolStripChanelB.Click += new System.EventHandler(this.toolStripChanelB_Click);
            // 
            // toolStripBothChanel
            // 
            resources.ApplyResources(this.toolStripBothChanel, "toolStripBothChanel");
            this.toolStripBothChanel.ForeColor = System.Drawing.Color.Black;
            this.toolStripBothChanel.Name = "toolStripBothChanel";
            this.toolStripBothChanel.Click += new System.EventHandler(this.toolStripBothChanel_Click);
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.ForeColor = System.Drawing.Color.Gray;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // OpenGL_Smooth
            // 
            this.OpenGL_Smooth.AutoToolTip = false;
            this.OpenGL_Smooth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.OpenGL_Smooth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Smooth_Disable_ToolStripMenuItem});
            resources.ApplyResources(this.OpenGL_Smooth, "OpenGL_Smooth");
            this.OpenGL_Smooth.Name = "OpenGL_Smooth";
            this.OpenGL_Smooth.ShowDropDownArrow = false;
            // 
            // Smooth_Disable_ToolStripMenuItem
            // 
            this.Smooth_Disable_ToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.Smooth_Disable_ToolStripMenuItem.Name = "Smooth_Disable_ToolStripMenuItem";
            resources.ApplyResources(this.Smooth_Disable_ToolStripMenuItem, "Smooth_Disable_ToolStripMenuItem");
            this.Smooth_Disable_ToolStripMenuItem.Click += new System.EventHandler(this.Smooth_Disable_ToolStripMenuItem_Click);
            // 
            // HardwaretoolStripDropDownButton
            // 
            this.HardwaretoolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.HardwaretoolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hardwareVersionSelectToolStripMenuItem,
            this.correctionZeroToolStripMenuItem,
            this.dS1085FrequencyCorrectionToolStripMenuItem});
            resources.ApplyResources(this.HardwaretoolStripDropDownButton, "HardwaretoolStripDropDownButton");
            this.HardwaretoolStripDropDownButton.Name = "HardwaretoolStripDropDownButton";
            this.HardwaretoolStripDropDownButton.ShowDropDownArrow = false;
            // 
            // hardwareVersionSelectToolStripMenuItem
            // 
            this.hardwareVersionSelectToolStripMenuItem.Name = "hardwareVersionSelectToolStripMenuItem";
            resources.ApplyResources(this.hardwareVersionSelectToolStripMenuItem, "hardwareVersionSelectToolStripMenuItem");
            this.hardwareVersionSelectToolStripMenuItem.Click += new System.EventHandler(this.hardwareVersionSelectToolStripMenuItem_Click);
            // 
            // correctionZeroToolStripMenuItem
            // 
            this.correctionZeroToolStripMenuItem.Name = "correctionZeroToolStripMenuItem";
            resources.ApplyResources(this.correctionZeroToolStripMenuItem, "correctionZeroToolStripMenuItem");
            this.correctionZeroToolStripMenuItem.Click += new System.EventHandler(this.correctionZeroToolStripMenuItem_Click);
            // 
            // dS1085FrequencyCorrectionToolStripMenuItem
            // 
            this.dS1085FrequencyCorrectionToolStripMenuItem.Name = "dS1085FrequencyCorrectionToolStripMenuItem";
            resources.ApplyResources(this.dS1085FrequencyCorrectionToolStripMenuItem, "dS1085FrequencyCorrectionToolStripMenuItem");
            this.dS1085FrequencyCorrectionToolStripMenuItem.Click += new System.EventHandler(this.dS1085FrequencyCorrectionToolStripMenuItem_Click);
            // 
            // toolStripAboutButton
            // 
            this.toolStripAboutButton.AutoToolTip = false;
            this.toolStripAboutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripAboutButton, "toolStripAboutButton");
            this.toolStripAboutButton.Name = "toolStripAboutButton";
            this.toolStripAboutButton.ShowDropDownArrow = false;
            this.toolStripAboutButton.Click += new System.EventHandler(this.toolStripAboutButton_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoToolTip = false;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownHeight = 306;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.DropDownWidth = 104;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.ForeColor = System.Drawing.Color.DarkRed;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1"),
            resources.GetString("comboBox1.Items2"),
            resources.GetString("comboBox1.Items3"),
            resources.GetString("comboBox1.Items4"),
            resources.GetString("comboBox1.Items5"),
            resources.GetString("comboBox1.Items6"),
            resources.GetString("comboBox1.Items7"),
            resources.GetString("comboBox1.Items8"),
            resources.GetString("comboBox1.Items9"),
            resources.GetString("comboBox1.Items10"),
            resources.GetString("comboBox1.Items11"),
            resources.GetString("comboBox1.Items12"),
            resources.GetString("comboBox1.Items13"),
            resources.GetString("comboBox1.Items14"),
            resources.GetString("comboBox1.Items15"),
            resources.GetString("comboBox1.Items16"),
            resources.GetString("comboBox1.Items17"),
            resources.GetString("comboBox1.Items18"),
            resources.GetString("comboBox1.Items19"),
            resources.GetString("comboBox1.Items20"),
            resources.GetString("comboBox1.Items21"),
            resources.GetString("comboBox1.Items22"),
            resources.GetString("comboBox1.Items23"),
            resources.GetString("comboBox1.Items24"),
            resources.GetString("comboBox1.Items25"),
            resources.GetString("comboBox1.Items26"),
            resources.GetString("comboBox1.Items27"),
            resources.GetString("comboBox1.Items28"),
            resources.GetString("comboBox1.Items29"),
            resources.GetString("comboBox1.Items30"),
            resources.GetString("comboBox1.Items31"),
            resources.GetString("comboBox1.Items32"),
            resources.GetString("comboBox1.Items33"),
            resources.GetString("comboBox1.Items34"),
            resources.GetString("comboBox1.Items35"),
            resources.GetString("comboBox1.Items36"),
            resources.GetString("comboBox1.Items37"),
            resources.GetString("comboBox1.Items38"),
            resources.GetString("comboBox1.Items39"),
            resources.GetString("comboBox1.Items40"),
            resources.GetString("comboBox1.Items41"),
            resources.GetString("comboBox1.Items42"),
            resources.GetString("comboBox1.Items43"),
            resources.GetString("comboBox1.Items44"),
            resources.GetString("comboBox1.Items45"),
            resources.GetString("comboBox1.Items46"),
            resources.GetString("comboBox1.Items47"),
            resources.GetString("comboBox1.Items48"),
            resources.GetString("comboBox1.Items49"),
            resources.GetString("comboBox1.Items50"),
            resources.GetString("comboBox1.Items51"),
            resources.GetString("comboBox1.Items52"),
            resources.GetString("comboBox1.Items53"),
            resources.GetString("comboBox1.Items54"),
            resources.GetString("comboBox1.Items55"),
            resources.GetString("comboBox1.Items56"),
            resources.GetString("comboBox1.Items57"),
            resources.GetString("comboBox1.Items58"),
            resources.GetString("comboBox1.Items59"),
            resources.GetString("comboBox1.Items60"),
            resources.GetString("comboBox1.Items61"),
            resources.GetString("comboBox1.Items62"),
            resources.GetString("comboBox1.Items63"),
            resources.GetString("comboBox1.Items64"),
            resources.GetString("comboBox1.Items65"),
            resources.GetString("comboBox1.Items66"),
            resources.GetString("comboBox1.Items67"),
            resources.GetString("comboBox1.Items68"),
            resources.GetString("comboBox1.Items69"),
            resources.GetString("comboBox1.Items70"),
            resources.GetString("comboBox1.Items71"),
            resources.GetString("comboBox1.Items72"),
            resources.GetString("comboBox1.Items73"),
            resources.GetString("comboBox1.Items74"),
            resources.GetString("comboBox1.Items75"),
            resources.GetString("comboBox1.Items76"),
            resources.GetString("comboBox1.Items77"),
            resources.GetString("comboBox1.Items78"),
            resources.GetString("comboBox1.Items79"),
            resources.GetString("comboBox1.Items80"),
            resources.GetString("comboBox1.Items81"),
            resources.GetString("comboBox1.Items82"),
            resources.GetString("comboBox1.Items83"),
            resources.GetString("comboBox1.Items84"),
            resources.GetString("comboBox1.Items85"),
            resources.GetString("comboBox1.Items86"),
            resources.GetString("comboBox1.Items87"),
            resources.GetString("comboBox1.Items88"),
            resources.GetString("comboBox1.Items89"),
            resources.GetString("comboBox1.Items90"),
            resources.GetString("comboBox1.Items91"),
            resources.GetString("comboBox1.Items92"),
            resources.GetString("comboBox1.Items93"),
            resources.GetString("comboBox1.Items94"),
            resources.GetString("comboBox1.Items95"),
            resources.GetString("comboBox1.Items96"),
            resources.GetString("comboBox1.Items97"),
            resources.GetString("comboBox1.Items98"),
            resources.GetString("comboBox1.Items99"),
            resources.GetString("comboBox1.Items100"),
            resources.GetString("comboBox1.Items101"),
            resources.GetString("comboBox1.Items102"),
            resources.GetString("comboBox1.Items103"),
            resources.GetString("comboBox1.Items104"),
            resources.GetString("comboBox1.Items105"),
            resources.GetString("comboBox1.Items106"),
            resources.GetString("comboBox1.Items107"),
            resources.GetString("comboBox1.Items108"),
            resources.GetString("comboBox1.Items109"),
            resources.GetString("comboBox1.Items110"),
            resources.GetString("comboBox1.Items111"),
            resources.GetString("comboBox1.Items112"),
            resources.GetString("comboBox1.Items113"),
            resources.GetString("comboBox1.Items114"),
            resources.GetString("comboBox1.Items115"),
            resources.GetString("comboBox1.Items116"),
            resources.GetString("comboBox1.Items117"),
            resources.GetString("comboBox1.Items118"),
            resources.GetString("comboBox1.Items119"),
            resources.GetString("comboBox1.Items120"),
            resources.GetString("comboBox1.Items121"),
            resources.GetString("comboBox1.Items122"),
            resources.GetString("comboBox1.Items123"),
            resources.GetString("comboBox1.Items124"),
            resources.GetString("comboBox1.Items125"),
            resources.GetString("comboBox1.Items126"),
            resources.GetString("comboBox1.Items127"),
            resources.GetString("comboBox1.Items128"),
            resources.GetString("comboBox1.Items129"),
            resources.GetString("comboBox1.Items130"),
            resources.GetString("comboBox1.Items131"),
            resources.GetString("comboBox1.Items132"),
            resources.GetString("comboBox1.Items133"),
            resources.GetString("comboBox1.Items134"),
            resources.GetString("comboBox1.Items135"),
            resources.GetString("comboBox1.Items136"),
            resources.GetString("comboBox1.Items137"),
            resources.GetString("comboBox1.Items138"),
            resources.GetString("comboBox1.Items139"),
            resources.GetString("comboBox1.Items140"),
            resources.GetString("comboBox1.Items141"),
            resources.GetString("comboBox1.Items142"),
            resources.GetString("comboBox1.Items143"),
            resources.GetString("comboBox1.Items144"),
            resources.GetString("comboBox1.Items145"),
            resources.GetString("comboBox1.Items146"),
            resources.GetString("comboBox1.Items147"),
            resources.GetString("comboBox1.Items148"),
            resources.GetString("comboBox1.Items149"),
            resources.GetString("comboBox1.Items150"),
            resources.GetString("comboBox1.Items151"),
            resources.GetString("comboBox1.Items152"),
            resources.GetString("comboBox1.Items153"),
            resources.GetString("comboBox1.Items154"),
            resources.GetString("comboBox1.Items155"),
            resources.GetString("comboBox1.Items156"),
            resources.GetString("comboBox1.Items157"),
            resources.GetString("comboBox1.Items158"),
            resources.GetString("comboBox1.Items159"),
            resources.GetString("comboBox1.Items160"),
            resources.GetString("comboBox1.Items161"),
            resources.GetString("comboBox1.Items162"),
            resources.GetString("comboBox1.Items163"),
            resources.GetString("comboBox1.Items164"),
            resources.GetString("comboBox1.Items165"),
            resources.GetString("comboBox1.Items166"),
            resources.GetString("comboBox1.Items167"),
            resources.GetString("comboBox1.Items168"),
            resources.GetString("comboBox1.Items169"),
            resources.GetString("comboBox1.Items170"),
            resources.GetString("comboBox1.Items171"),
            resources.GetString("comboBox1.Items172"),
            resources.GetString("comboBox1.Items173"),
            resources.GetString("comboBox1.Items174"),
            resources.GetString("comboBox1.Items175"),
            resources.GetString("comboBox1.Items176"),
            resources.GetString("comboBox1.Items177"),
            resources.GetString("comboBox1.Items178"),
            resources.GetString("comboBox1.Items179"),
            resources.GetString("comboBox1.Items180"),
            resources.GetString("comboBox1.Items181"),
            resources.GetString("comboBox1.Items182"),
            resources.GetString("comboBox1.Items183"),
            resources.GetString("comboBox1.Items184"),
            resources.GetString("comboBox1.Items185"),
            resources.GetString("comboBox1.Items186"),
            resources.GetString("comboBox1.Items187"),
            resources.GetString("comboBox1.Items188"),
            resources.GetString("comboBox1.Items189"),
            resources.GetString("comboBox1.Items190"),
            resources.GetString("comboBox1.Items191"),
            resources.GetString("comboBox1.Items192"),
            resources.GetString("comboBox1.Items193"),
            resources.GetString("comboBox1.Items194"),
            resources.GetString("comboBox1.Items195"),
            resources.GetString("comboBox1.Items196"),
            resources.GetString("comboBox1.Items197"),
            resources.GetString("comboBox1.Items198"),
            resources.GetString("comboBox1.Items199"),
            resources.GetString("comboBox1.Items200"),
            resources.GetString("comboBox1.Items201"),
            resources.GetString("comboBox1.Items202"),
            resources.GetString("comboBox1.Items203"),
            resources.GetString("comboBox1.Items204"),
            resources.GetString("comboBox1.Items205"),
            resources.GetString("comboBox1.Items206"),
            resources.GetString("comboBox1.Items207"),
            resources.GetString("comboBox1.Items208"),
            resources.GetString("comboBox1.Items209"),
            resources.GetString("comboBox1.Items210"),
            resources.GetString("comboBox1.Items211"),
            resources.GetString("comboBox1.Items212"),
            resources.GetString("comboBox1.Items213"),
            resources.GetString("comboBox1.Items214"),
            resources.GetString("comboBox1.Items215"),
            resources.GetString("comboBox1.Items216"),
            resources.GetString("comboBox1.Items217"),
            resources.GetString("comboBox1.Items218"),
            resources.GetString("comboBox1.Items219"),
            resources.GetString("comboBox1.Items220"),
            resources.GetString("comboBox1.Items221"),
            resources.GetString("comboBox1.Items222"),
            resources.GetString("comboBox1.Items223"),
            resources.GetString("comboBox1.Items224"),
            resources.GetString("comboBox1.Items225"),
            resources.GetString("comboBox1.Items226"),
            resources.GetString("comboBox1.Items227"),
            resources.GetString("comboBox1.Items228"),
            resources.GetString("comboBox1.Items229"),
            resources.GetString("comboBox1.Items230"),
            resources.GetString("comboBox1.Items231"),
            resources.GetString("comboBox1.Items232"),
            resources.GetString("comboBox1.Items233"),
            resources.GetString("comboBox1.Items234"),
            resources.GetString("comboBox1.Items235"),
            resources.GetString("comboBox1.Items236"),
            resources.GetString("comboBox1.Items237"),
            resources.GetString("comboBox1.Items238"),
            resources.GetString("comboBox1.Items239"),
            resources.GetString("comboBox1.Items240"),
            resources.GetString("comboBox1.Items241"),
            resources.GetString("comboBox1.Items242"),
            resources.GetString("comboBox1.Items243"),
            resources.GetString("comboBox1.Items244"),
            resources.GetString("comboBox1.Items245"),
            resources.GetString("comboBox1.Items246"),
            resources.GetString("comboBox1.Items247"),
            resources.GetString("comboBox1.Items248"),
            resources.GetString("comboBox1.Items249"),
            resources.GetString("comboBox1.Items250"),
            resources.GetString("comboBox1.Items251"),
            resources.GetString("comboBox1.Items252"),
            resources.GetString("comboBox1.Items253"),
            resources.GetString("comboBox1.Items254"),
            resources.GetString("comboBox1.Items255"),
            resources.GetString("comboBox1.Items256"),
            resources.GetString("comboBox1.Items257"),
            resources.GetString("comboBox1.Items258"),
            resources.GetString("comboBox1.Items259"),
            resources.GetString("comboBox1.Items260"),
            resources.GetString("comboBox1.Items261"),
            resources.GetString("comboBox1.Items262"),
            resources.GetString("comboBox1.Items263"),
            resources.GetString("comboBox1.Items264"),
            resources.GetString("comboBox1.Items265"),
            resources.GetString("comboBox1.Items266"),
            resources.GetString("comboBox1.Items267"),
            resources.GetString("comboBox1.Items268"),
            resources.GetString("comboBox1.Items269"),
            resources.GetString("comboBox1.Items270"),
            resources.GetString("comboBox1.Items271"),
            resources.GetString("comboBox1.Items272"),
            resources.GetString("comboBox1.Items273"),
            resources.GetString("comboBox1.Items274"),
            resources.GetString("comboBox1.Items275"),
            resources.GetString("comboBox1.Items276"),
            resources.GetString("comboBox1.Items277"),
            resources.GetString("comboBox1.Items278"),
            resources.GetString("comboBox1.Items279"),
            resources.GetString("comboBox1.Items280"),
            resources.GetString("comboBox1.Items281"),
            resources.GetString("comboBox1.Items282"),
            resources.GetString("comboBox1.Items283"),
            resources.GetString("comboBox1.Items284"),
            resources.GetString("comboBox1.Items285"),
            resources.GetString("comboBox1.Items286"),
            resources.GetString("comboBox1.Items287"),
            resources.GetString("comboBox1.Items288"),
            resources.GetString("comboBox1.Items289"),
            resources.GetString("comboBox1.Items290"),
            resources.GetString("comboBox1.Items291"),
            resources.GetString("comboBox1.Items292"),
            resources.GetString("comboBox1.Items293"),
            resources.GetString("comboBox1.Items294"),
            resources.GetString("comboBox1.Items295"),
            resources.GetString("comboBox1.Items296"),
            resources.GetString("comboBox1.Items297"),
            resources.GetString("comboBox1.Items298"),
            resources.GetString("comboBox1.Items299"),
            resources.GetString("comboBox1.Items300"),
            resources.GetString("comboBox1.Items301"),
            resources.GetString("comboBox1.Items302"),
            resources.GetString("comboBox1.Items303"),
            resources.GetString("comboBox1.Items304"),
            resources.GetString("comboBox1.Items305"),
            resources.GetString("comboBox1.Items306"),
            resources.GetString("comboBox1.Items307"),
            resources.GetString("comboBox1.Items308"),
            resources.GetString("comboBox1.Items309"),
            resources.GetString("comboBox1.Items310"),
            resources.GetString("comboBox1.Items311"),
            resources.GetString("comboBox1.Items312"),
            resources.GetString("comboBox1.Items313"),
            resources.GetString("comboBox1.Items314"),
            resources.GetString("comboBox1.Items315"),
            resources.GetString("comboBox1.Items316"),
            resources.GetString("comboBox1.Items317"),
            resources.GetString("comboBox1.Items318"),
            resources.GetString("comboBox1.Items319"),
            resources.GetString("comboBox1.Items320"),
            resources.GetString("comboBox1.Items321"),
            resources.GetString("comboBox1.Items322"),
            resources.GetString("comboBox1.Items323"),
            resources.GetString("comboBox1.Items324"),
            resources.GetString("comboBox1.Items325"),
            resources.GetString("comboBox1.Items326"),
            resources.GetString("comboBox1.Items327"),
            resources.GetString("comboBox1.Items328"),
            resources.GetString("comboBox1.Items329"),
            resources.GetString("comboBox1.Items330"),
            resources.GetString("comboBox1.Items331"),
            resources.GetString("comboBox1.Items332"),
            resources.GetString("comboBox1.Items333"),
            resources.GetString("comboBox1.Items334"),
            resources.GetString("comboBox1.Items335"),
            resources.GetString("comboBox1.Items336"),
            resources.GetString("comboBox1.Items337"),
            resources.GetString("comboBox1.Items338"),
            resources.GetString("comboBox1.Items339"),
            resources.GetString("comboBox1.Items340"),
            resources.GetString("comboBox1.Items341"),
            resources.GetString("comboBox1.Items342"),
            resources.GetString("comboBox1.Items343"),
            resources.GetString("comboBox1.Items344"),
            resources.GetString("comboBox1.Items345"),
            resources.GetString("comboBox1.Items346"),
            resources.GetString("comboBox1.Items347"),
            resources.GetString("comboBox1.Items348"),
            resources.GetString("comboBox1.Items349"),
            resources.GetString("comboBox1.Items350"),
            resources.GetString("comboBox1.Items351"),
            resources.GetString("comboBox1.Items352"),
            resources.GetString("comboBox1.Items353"),
            resources.GetString("comboBox1.Items354"),
            resources.GetString("comboBox1.Items355"),
            resources.GetString("comboBox1.Items356"),
            resources.GetString("comboBox1.Items357"),
            resources.GetString("comboBox1.Items358"),
            resources.GetString("comboBox1.Items359"),
            resources.GetString("comboBox1.Items360"),
            resources.GetString("comboBox1.Items361"),
            resources.GetString("comboBox1.Items362"),
            resources.GetString("comboBox1.Items363"),
            resources.GetString("comboBox1.Items364"),
            resources.GetString("comboBox1.Items365"),
            resources.GetString("comboBox1.Items366"),
            resources.GetString("comboBox1.Items367"),
            resources.GetString("comboBox1.Items368"),
            resources.GetString("comboBox1.Items369"),
            resources.GetString("comboBox1.Items370"),
            resources.GetString("comboBox1.Items371"),
            resources.GetString("comboBox1.Items372"),
            resources.GetString("comboBox1.Items373"),
            resources.GetString("comboBox1.Items374"),
            resources.GetString("comboBox1.Items375"),
            resources.GetString("comboBox1.Items376"),
            resources.GetString("comboBox1.Items377"),
            resources.GetString("comboBox1.Items378"),
            resources.GetString("comboBox1.Items379"),
            resources.GetString("comboBox1.Items380"),
            resources.GetString("comboBox1.Items381"),
            resources.GetString("comboBox1.Items382"),
            resources.GetString("comboBox1.Items383"),
            resources.GetString("comboBox1.Items384"),
            resources.GetString("comboBox1.Items385"),
            resources.GetString("comboBox1.Items386"),
            resources.GetString("comboBox1.Items387"),
            resources.GetString("comboBox1.Items388"),
            resources.GetString("comboBox1.Items389"),
            resources.GetString("comboBox1.Items390"),
            resources.GetString("comboBox1.Items391"),
            resources.GetString("comboBox1.Items392"),
            resources.GetString("comboBox1.Items393"),
            resources.GetString("comboBox1.Items394"),
            resources.GetString("comboBox1.Items395"),
            resources.GetString("comboBox1.Items396"),
            resources.GetString("comboBox1.Items397"),
            resources.GetString("comboBox1.Items398"),
            resources.GetString("comboBox1.Items399"),
            resources.GetString("comboBox1.Items400"),
            resources.GetString("comboBox1.Items401"),
            resources.GetString("comboBox1.Items402"),
            resources.GetString("comboBox1.Items403"),
            resources.GetString("comboBox1.Items404"),
            resources.GetString("comboBox1.Items405"),
            resources.GetString("comboBox1.Items406"),
            resources.GetString("comboBox1.Items407"),
            resources.GetString("comboBox1.Items408"),
            resources.GetString("comboBox1.Items409"),
            resources.GetString("comboBox1.Items410"),
            resources.GetString("comboBox1.Items411"),
            resources.GetString("comboBox1.Items412"),
            resources.GetString("comboBox1.Items413"),
            resources.GetString("comboBox1.Items414"),
            resources.GetString("comboBox1.Items415"),
            resources.GetString("comboBox1.Items416"),
            resources.GetString("comboBox1.Items417"),
            resources.GetString("comboBox1.Items418"),
            resources.GetString("comboBox1.Items419"),
            resources.GetString("comboBox1.Items420"),
            resources.GetString("comboBox1.Items421"),
            resources.GetString("comboBox1.Items422"),
            resources.GetString("comboBox1.Items423"),
            resources.GetString("comboBox1.Items424"),
            resources.GetString("comboBox1.Items425"),
            resources.GetString("comboBox1.Items426"),
            resources.GetString("comboBox1.Items427"),
            resources.GetString("comboBox1.Items428"),
            resources.GetString("comboBox1.Items429"),
            resources.GetString("comboBox1.Items430"),
            resources.GetString("comboBox1.Items431"),
            resources.GetString("comboBox1.Items432"),
            resources.GetString("comboBox1.Items433"),
            resources.GetString("comboBox1.Items434"),
            resources.GetString("comboBox1.Items435"),
            resources.GetString("comboBox1.Items436"),
            resources.GetString("comboBox1.Items437"),
            resources.GetString("comboBox1.Items438"),
            resources.GetString("comboBox1.Items439"),
            resources.GetString("comboBox1.Items440"),
            resources.GetString("comboBox1.Items441"),
            resources.GetString("comboBox1.Items442"),
            resources.GetString("comboBox1.Items443"),
            resources.GetString("comboBox1.Items444"),
            resources.GetString("comboBox1.Items445"),
            resources.GetString("comboBox1.Items446"),
            resources.GetString("comboBox1.Items447"),
            resources.GetString("comboBox1.Items448"),
            resources.GetString("comboBox1.Items449"),
            resources.GetString("comboBox1.Items450"),
            resources.GetString("comboBox1.Items451"),
            resources.GetString("comboBox1.Items452"),
            resources.GetString("comboBox1.Items453"),
            resources.GetString("comboBox1.Items454"),
            resources.GetString("comboBox1.Items455"),
            resources.GetString("comboBox1.Items456"),
            resources.GetString("comboBox1.Items457"),
            resources.GetString("comboBox1.Items458"),
            resources.GetString("comboBox1.Items459"),
            resources.GetString("comboBox1.Items460"),
            resources.GetString("comboBox1.Items461"),
            resources.GetString("comboBox1.Items462"),
            resources.GetString("comboBox1.Items463"),
            resources.GetString("comboBox1.Items464"),
            resources.GetString("comboBox1.Items465"),
            resources.GetString("comboBox1.Items466"),
            resources.GetString("comboBox1.Items467"),
            resources.GetString("comboBox1.Items468"),
            resources.GetString("comboBox1.Items469"),
            resources.GetString("comboBox1.Items470"),
            resources.GetString("comboBox1.Items471"),
            resources.GetString("comboBox1.Items472"),
            resources.GetString("comboBox1.Items473"),
            resources.GetString("comboBox1.Items474"),
            resources.GetString("comboBox1.Items475"),
            resources.GetString("comboBox1.Items476"),
            resources.GetString("comboBox1.Items477"),
            resources.GetString("comboBox1.Items478"),
            resources.GetString("comboBox1.Items479"),
            resources.GetString("comboBox1.Items480"),
            resources.GetString("comboBox1.Items481"),
            resources.GetString("comboBox1.Items482"),
            resources.GetString("comboBox1.Items483"),
            resources.GetString("comboBox1.Items484"),
            resources.GetString("comboBox1.Items485"),
            resources.GetString("comboBox1.Items486"),
            resources.GetString("comboBox1.Items487"),
            resources.GetString("comboBox1.Items488"),
            resources.GetString("comboBox1.Items489"),
            resources.GetString("comboBox1.Items490"),
            resources.GetString("comboBox1.Items491"),
            resources.GetString("comboBox1.Items492"),
            resources.GetString("comboBox1.Items493"),
            resources.GetString("comboBox1.Items494"),
            resources.GetString("comboBox1.Items495"),
            resources.GetString("comboBox1.Items496"),
            resources.GetString("comboBox1.Items497"),
            resources.GetString("comboBox1.Items498"),
            resources.GetString("comboBox1.Items499"),
            resources.GetString("comboBox1.Items500"),
            resources.GetString("comboBox1.Items501"),
            resources.GetString("comboBox1.Items502"),
            resources.GetString("comboBox1.Items503"),
            resources.GetString("comboBox1.Items504"),
            resources.GetString("comboBox1.Items505"),
            resources.GetString("comboBox1.Items506"),
            resources.GetString("comboBox1.Items507")});
            this.comboBox1.Name = "comboBox1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cursors_checkBox);
            this.groupBox2.Controls.Add(this.checkBox3);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.FFT_button);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.ControlPictureBox);
            this.groupBox2.Controls.Add(this.V_DIV_B_comboBox);
            this.groupBox2.Controls.Add(this.V_DIV_A_comboBox);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.AplusB);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.InvertB);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.InvertA);
            this.groupBox2.Controls.Add(this.ChanelAbutton);
            this.groupBox2.Controls.Add(this.ChanelBbutton);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cursors_checkBox
            // 
            resources.ApplyResources(this.cursors_checkBox, "cursors_checkBox");
            this.cursors_checkBox.Name = "cursors_checkBox";
            this.cursors_checkBox.UseVisualStyleBackColor = true;
            this.cursors_checkBox.CheckedChanged += new System.EventHandler(this.cursors_checkBox_CheckedChanged);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // FFT_button
            // 
            resources.ApplyResources(this.FFT_button, "FFT_button");
            this.FFT_button.Name = "FFT_button";
            this.FFT_button.UseVisualStyleBackColor = true;
            this.FFT_button.Click += new System.EventHandler(this.FFT_button_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ControlPictureBox
            // 
            resources.ApplyResources(this.ControlPictureBox, "ControlPictureBox");
            this.ControlPictureBox.Name = "ControlPictureBox";
            this.ControlPictureBox.TabStop = false;
            this.ControlPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlPictureBox_Paint);
            this.ControlPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPictureBox_MouseDown);
            this.ControlPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ControlPictureBox_MouseMove);
            this.ControlPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlPictureBox_MouseUp);
            // 
            // V_DIV_B_comboBox
            // 
            this.V_DIV_B_comboBox.DropDownHeight = 156;
            this.V_DIV_B_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.V_DIV_B_comboBox, "V_DIV_B_comboBox");
            this.V_DIV_B_comboBox.FormattingEnabled = true;
            this.V_DIV_B_comboBox.Items.AddRange(new object[] {
            resources.GetString("V_DIV_B_comboBox.Items"),
            resources.GetString("V_DIV_B_comboBox.Items1"),
            resources.GetString("V_DIV_B_comboBox.Items2"),
            resources.GetString("V_DIV_B_comboBox.Items3"),
            resources.GetString("V_DIV_B_comboBox.Items4"),
            resources.GetString("V_DIV_B_comboBox.Items5"),
            resources.GetString("V_DIV_B_comboBox.Items6"),
            resources.GetString("V_DIV_B_comboBox.Items7"),
            resources.GetString("V_DIV_B_comboBox.Items8"),
            resources.GetString("V_DIV_B_comboBox.Items9")});
            this.V_DIV_B_comboBox.Name = "V_DIV_B_comboBox";
            this.V_DIV_B_comboBox.SelectedIndexChanged += new System.EventHandler(this.V_DIV_B_comboBox_SelectedIndexChanged);
            // 
            // V_DIV_A_comboBox
            // 
            this.V_DIV_A_comboBox.DropDownHeight = 156;
            this.V_DIV_A_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.V_DIV_A_comboBox, "V_DIV_A_comboBox");
            this.V_DIV_A_comboBox.FormattingEnabled = true;
            this.V_DIV_A_comboBox.Items.AddRange(new object[] {
            resources.GetString("V_DIV_A_comboBox.Items"),
            resources.GetString("V_DIV_A_comboBox.Items1"),
            resources.GetString("V_DIV_A_comboBox.Items2"),
            resources.GetString("V_DIV_A_comboBox.Items3"),
            resources.GetString("V_DIV_A_comboBox.Items4"),
            resources.GetString("V_DIV_A_comboBox.Items5"),
            resources.GetString("V_DIV_A_comboBox.Items6"),
            resources.GetString("V_DIV_A_comboBox.Items7"),
            resources.GetString("V_DIV_A_comboBox.Items8"),
            resources.GetString("V_DIV_A_comboBox.Items9")});
            this.V_DIV_A_comboBox.Name = "V_DIV_A_comboBox";
            this.V_DIV_A_comboBox.SelectedIndexChanged += new System.EventHandler(this.V_DIV_A_comboBox_SelectedIndexChanged);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // AplusB
            // 
            resources.ApplyResources(this.AplusB, "AplusB");
            this.AplusB.Name = "AplusB";
            this.AplusB.UseVisualStyleBackColor = true;
            this.AplusB.Click += new System.EventHandler(this.AplusB_Click);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // InvertB
            // 
            resources.ApplyResources(this.InvertB, "InvertB");
            this.InvertB.Name = "InvertB";
            this.InvertB.UseVisualStyleBackColor = true;
            this.InvertB.Click += new System.EventHandler(this.InvertB_Click);
            // 
            // InvertA
            // 
            resources.ApplyResources(this.InvertA, "InvertA");
            this.InvertA.Name = "InvertA";
            this.InvertA.UseVisualStyleBackColor = true;
            // 
            // ChanelAbutton
            // 
            resources.ApplyResources(this.ChanelAbutton, "ChanelAbutton");
            this.ChanelAbutton.ForeColor = System.Drawing.Color.Gray;
            this.ChanelAbutton.Name = "ChanelAbutton";
            this.ChanelAbutton.UseVisualStyleBackColor = true;
            // 
            // ChanelBbutton
            // 
            resources.ApplyResources(this.ChanelBbutton, "ChanelBbutton");
            this.ChanelBbutton.ForeColor = System.Drawing.Color.Gray;
            this.ChanelBbutton.Name = "ChanelBbutton";
            this.ChanelBbutton.UseVisualStyleBackColor = true;
            // 
            // AnT
            // 
            this.AnT.AccumBits = ((byte)(0));
            this.AnT.AutoCheckErrors = false;
            this.AnT.AutoFinish = false;
            this.AnT.AutoMakeCurrent = true;
            this.AnT.AutoSwapBuffers = true;
            this.AnT.BackColor = System.Drawing.Color.Black;
            this.AnT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AnT.ColorBits = ((byte)(32));
            this.AnT.Cursor = System.Windows.Forms.Cursors.Default;
            this.AnT.DepthBits = ((byte)(16));
            resources.ApplyResources(this.AnT, "AnT");
            this.AnT.Name = "AnT";
            this.AnT.StencilBits = ((byte)(0));
            this.AnT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnT_MouseDown);
            this.AnT.MouseEnter += new System.EventHandler(this.AnT_MouseEnter);
            this.AnT.MouseLeave += new System.EventHandler(this.AnT_MouseLeave);
            this.AnT.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AnT_MouseMove_1);
            this.AnT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AnT_MouseUp);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CH_B_trg_sourse);
            this.groupBox3.Controls.Add(this.CH_A_trg_sourse);
            this.groupBox3.Controls.Add(this.trigger_rise);
            this.groupBox3.Controls.Add(this.TriggerSourseLabel);
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // CH_B_trg_sourse
            // 
            resources.ApplyResources(this.CH_B_trg_sourse, "CH_B_trg_sourse");
            this.CH_B_trg_sourse.Name = "CH_B_trg_sourse";
            this.CH_B_trg_sourse.UseVisualStyleBackColor = true;
            this.CH_B_trg_sourse.CheckedChanged += new System.EventHandler(this.CH_B_trg_sourse_CheckedChanged);
            // 
            // CH_A_trg_sourse
            // 
            resources.ApplyResources(this.CH_A_trg_sourse, "CH_A_trg_sourse");
            this.CH_A_trg_sourse.Name = "CH_A_trg_sourse";
            this.CH_A_trg_sourse.UseVisualStyleBackColor = true;
            this.CH_A_trg_sourse.CheckedChanged += new System.EventHandler(this.CH_A_trg_sourse_CheckedChanged);
            // 
            // trigger_rise
            // 
            resources.ApplyResources(this.trigger_rise, "trigger_rise");
            this.trigger_rise.Name = "trigger_rise";
            this.trigger_rise.UseVisualStyleBackColor = true;
            this.trigger_rise.CheckedChanged += new System.EventHandler(this.trigger_rise_CheckedChanged);
            // 
            // TriggerSourseLabel
            // 
            resources.ApplyResources(this.TriggerSourseLabel, "TriggerSourseLabel");
            this.TriggerSourseLabel.Name = "TriggerSourseLabel";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.ScallingBYtrackBar);
            this.groupBox6.Controls.Add(this.ScallingBXtrackBar);
            this.groupBox6.Controls.Add(this.ScallingAYtrackBar);
            this.groupBox6.Controls.Add(this.ScallingAXtrackBar);
            this.groupBox6.Controls.Add(this.scalingBYtextBox);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.scalingBXtextBox);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.scalingAYtextBox);
            this.groupBox6.Controls.Add(this.scalingAXtextBox);
            this.groupBox6.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // ScallingBYtrackBar
            // 
            resources.ApplyResources(this.ScallingBYtrackBar, "ScallingBYtrackBar");
            this.ScallingBYtrackBar.Minimum = 1;
            this.ScallingBYtrackBar.Name = "ScallingBYtrackBar";
            this.ScallingBYtrackBar.Value = 1;
            // 
            // ScallingBXtrackBar
            // 
            resources.ApplyResources(this.ScallingBXtrackBar, "ScallingBXtrackBar");
            this.ScallingBXtrackBar.Minimum = 1;
            this.ScallingBXtrackBar.Name = "ScallingBXtrackBar";
            this.ScallingBXtrackBar.Value = 1;
            // 
            // ScallingAYtrackBar
            // 
            resources.ApplyResources(this.ScallingAYtrackBar, "ScallingAYtrackBar");
            this.ScallingAYtrackBar.Minimum = 1;
            this.ScallingAYtrackBar.Name = "ScallingAYtrackBar";
            this.ScallingAYtrackBar.Value = 1;
            // 
            // ScallingAXtrackBar
            // 
            resources.ApplyResources(this.ScallingAXtrackBar, "ScallingAXtrackBar");
            this.ScallingAXtrackBar.Minimum = 1;
            this.ScallingAXtrackBar.Name = "ScallingAXtrackBar";
            this.ScallingAXtrackBar.Value = 1;
            // 
            // scalingBYtextBox
            // 
            resources.ApplyResources(this.scalingBYtextBox, "scalingBYtextBox");
            this.scalingBYtextBox.Name = "scalingBYtextBox";
            // 
            // scalingBXtextBox
            // 
            resources.ApplyResources(this.scalingBXtextBox, "scalingBXtextBox");
            this.scalingBXtextBox.Name = "scalingBXtextBox";
            // 
            // scalingAYtextBox
            // 
            resources.ApplyResources(this.scalingAYtextBox, "scalingAYtextBox");
            this.scalingAYtextBox.Name = "scalingAYtextBox";
            // 
            // scalingAXtextBox
            // 
            resources.ApplyResources(this.scalingAXtextBox, "scalingAXtextBox");
            this.scalingAXtextBox.Name = "scalingAXtextBox";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // notifyIcon1
            // 
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage_1);
            // 
            // printPreviewDialog1
            // 
            resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1");
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // printDialog1
            // 
            this.printDialog1.AllowSelection = true;
            this.printDialog1.AllowSomePages = true;
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // InfoPictureBox
            // 
            this.InfoPictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.InfoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.InfoPictureBox, "InfoPictureBox");
            this.InfoPictureBox.Name = "InfoPictureBox";
            this.InfoPictureBox.TabStop = false;
            this.InfoPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.InfoPictureBox_Paint);
            // 
            // TriggerInfoPictureBox
            // 
            this.TriggerInfoPictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TriggerInfoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.TriggerInfoPictureBox, "TriggerInfoPictureBox");
            this.TriggerInfoPictureBox.Name = "TriggerInfoPictureBox";
            this.TriggerInfoPictureBox.TabStop = false;
            this.TriggerInfoPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.TriggerInfoPictureBox_Paint);
            // 
            // hScrollBar1
            // 
            resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
            this.hScrollBar1.Name = "hScrollBar1";
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.sbLoadStripLabel,
            this.sbMemoryStripLabel});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // sbLoadStripLabel
            // 
            resources.ApplyResources(this.sbLoadStripLabel, "sbLoadStripLabel");
            this.sbLoadStripLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbLoadStripLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sbLoadStripLabel.ForeColor = System.Drawing.Color.SlateGray;
            this.sbLoadStripLabel.Name = "sbLoadStripLabel";
            // 
            // sbMemoryStripLabel
            // 
            resources.ApplyResources(this.sbMemoryStripLabel, "sbMemoryStripLabel");
            this.sbMemoryStripLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbMemoryStripLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sbMemoryStripLabel.ForeColor = System.Drawing.Color.SlateGray;
            this.sbMemoryStripLabel.Name = "sbMemoryStripLabel";
            // 
            // performanceCounter1
            // 
            this.performanceCounter1.CategoryName = "Процессор";
            this.performanceCounter1.CounterName = "% загруженности процессора";
            this.performanceCounter1.InstanceName = "_Total";
            // 
            // performanceCounter2
            // 
            this.performanceCounter2.CategoryName = "Память";
            this.performanceCounter2.CounterName = "% использования выделенной памяти";
            // 
            // Correction_A_UP_button
            // 
            resources.ApplyResources(this.Correction_A_UP_button, "Correction_A_UP_button");
            this.Correction_A_UP_button.ForeColor = System.Drawing.Color.Red;
            this.Correction_A_UP_button.Name = "Correction_A_UP_button";
            this.Correction_A_UP_button.UseVisualStyleBackColor = true;
            this.Correction_A_UP_button.Click += new System.EventHandler(this.Correction_A_UP_button_Click);
            // 
            // Correction_A_DOWN_button
            // 
            resources.ApplyResources(this.Correction_A_DOWN_button, "Correction_A_DOWN_button");
            this.Correction_A_DOWN_button.ForeColor = System.Drawing.Color.Red;
            this.Correction_A_DOWN_button.Name = "Correction_A_DOWN_button";
            this.Correction_A_DOWN_button.UseVisualStyleBackColor = true;
            this.Correction_A_DOWN_button.Click += new System.EventHandler(this.Correction_A_DOWN_button_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.label4.Name = "label4";
            // 
            // Correction_B_DOWN_button
            // 
            resources.ApplyResources(this.Correction_B_DOWN_button, "Correction_B_DOWN_button");
            this.Correction_B_DOWN_button.ForeColor = System.Drawing.Color.DarkGreen;
            this.Correction_B_DOWN_button.Name = "Correction_B_DOWN_button";
            this.Correction_B_DOWN_button.UseVisualStyleBackColor = true;
            this.Correction_B_DOWN_button.Click += new System.EventHandler(this.Correction_B_DOWN_button_Click);
            // 
            // Correction_B_UP_button
            // 
            resources.ApplyResources(this.Correction_B_UP_button, "Correction_B_UP_button");
            this.Correction_B_UP_button.ForeColor = System.Drawing.Color.DarkGreen;
            this.Correction_B_UP_button.Name = "Correction_B_UP_button";
            this.Correction_B_UP_button.UseVisualStyleBackColor = true;
            this.Correction_B_UP_button.Click += new System.EventHandler(this.Correction_B_UP_button_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            // 
            // MainWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.Correction_B_DOWN_button);
            this.Controls.Add(this.Correction_B_UP_button);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Correction_A_DOWN_button);
            this.Controls.Add(this.Correction_A_UP_button);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.TriggerInfoPictureBox);
            this.Controls.Add(this.InfoPictureBox);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.AnT);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ControlPictureBox)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingBYtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingBXtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingAYtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingAXtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerInfoPictureBox)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.performanceCounter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.performanceCounter2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Acquisition clock; its Tick runs Read_USB_Timer_Tick_1.
        /// </summary>
        private System.Windows.Forms.Timer Read_USB_Timer;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem Export_to_Gif_toolStripMenu;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton4;
        private System.Windows.Forms.ToolStripDropDownButton toolStripAboutButton;
        /// <summary>
        /// Timebase selector parsed by Combobox1_Change; the dial writes its Text.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button ChanelBbutton;
        private System.Windows.Forms.Button ChanelAbutton;
        private System.Windows.Forms.ToolStripMenuItem toolStripChanelA;
        private System.Windows.Forms.ToolStripMenuItem toolStripChanelB;
        private System.Windows.Forms.ToolStripMenuItem toolStripBothChanel;
        private System.Windows.Forms.ToolStripMenuItem ColorA;
        private System.Windows.Forms.ToolStripMenuItem ColorB;
        private System.Windows.Forms.ToolStripMenuItem BackgroundColor;
        private System.Windows.Forms.TextBox scalingAXtextBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox scalingBYtextBox;
        private System.Windows.Forms.TextBox scalingBXtextBox;
        private System.Windows.Forms.TextBox scalingAYtextBox;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem LinePointatoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LinePoinrbtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.ToolStripMenuItem cToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem savePreferenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem DefaultSettings;
        private System.Windows.Forms.ToolStripMenuItem enableDisableDisplayInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripDropDownButton OpenGL_Smooth;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripMenuItem Smooth_Disable_ToolStripMenuItem;
        /// <summary>
        /// Sample offset read by DrawDiagram while either X scaling exceeds 1.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar1;
        /// <summary>
        /// OpenGL control that receives all scope drawing; its mouse events drive the markers and
        /// cursors.
        /// </summary>
        private Tao.Platform.Windows.SimpleOpenGlControl AnT;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button AplusB;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button InvertA;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button InvertB;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TrackBar ScallingBYtrackBar;
        private System.Windows.Forms.TrackBar ScallingBXtrackBar;
        private System.Windows.Forms.TrackBar ScallingAYtrackBar;
        private System.Windows.Forms.TrackBar ScallingAXtrackBar;
        private System.Windows.Forms.Label TriggerSourseLabel;
        private System.Windows.Forms.ToolStripDropDownButton HardwaretoolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem hardwareVersionSelectToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem correctionZeroToolStripMenuItem;
        private System.Windows.Forms.ComboBox V_DIV_B_comboBox;
        private System.Windows.Forms.ComboBox V_DIV_A_comboBox;
        private System.Windows.Forms.PictureBox InfoPictureBox;
        private System.Windows.Forms.PictureBox TriggerInfoPictureBox;
        private System.Windows.Forms.PictureBox ControlPictureBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Diagnostics.PerformanceCounter performanceCounter1;
        private System.Windows.Forms.ToolStripStatusLabel sbLoadStripLabel;
        private System.Windows.Forms.ToolStripStatusLabel sbMemoryStripLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Diagnostics.PerformanceCounter performanceCounter2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Correction_A_UP_button;
        private System.Windows.Forms.Button Correction_A_DOWN_button;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button Correction_B_DOWN_button;
        private System.Windows.Forms.Button Correction_B_UP_button;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button FFT_button;
        private System.Windows.Forms.ToolStripMenuItem dS1085FrequencyCorrectionToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.CheckBox CH_B_trg_sourse;
        private System.Windows.Forms.CheckBox CH_A_trg_sourse;
        private System.Windows.Forms.CheckBox trigger_rise;
        private System.Windows.Forms.CheckBox cursors_checkBox;
        private System.Windows.Forms.CheckBox checkBox3;

        #endregion-End CreateDesign

    }
}
