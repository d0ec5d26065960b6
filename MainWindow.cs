/*
 * Handles mouse dragging and menu commands for the AnT OpenGL canvas, which shows two sampled
 * channels, and redraws that canvas. AnT_MouseDown picks a drag target from where the click lands:
 * near the right edge it is the A or B offset marker, near the left edge the trigger-level marker,
 * and elsewhere a measurement cursor. AnT_MouseMove_1 then updates the chosen value within clamped
 * bounds, and AnT_MouseUp clears every drag flag. Menu handlers store colors, widths and display
 * modes in fields and Properties.Settings. Draw clears the scene, draws the grid, then draws
 * traces, markers and the trigger mark under the vertical-scroll translation, and then draws
 * auto-measurements, cursors and info text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tao.OpenGl;
using Tao.FreeGlut;
using Tao.Platform.Windows;
using AP;

namespace ElteMex
{
    public partial class MainWindow : Form
    {
        //*****************************************     DATA_TABLE
        short[] Buf_FFT = new short[512];
        double[] Out_Buf_FFT = new double[256];
        AP.Complex[] Out = new AP.Complex[256];

        /// <summary>
        /// Sample buffers for channels A and B. They are passed by ref to Measurements.Cursors and
        /// Measurements.MATH and drawn by DrawDiagram.
        /// </summary>
        short[] IOBuf_A = new short[2048];
        short[] IOBuf_B = new short[2048];
        byte[] Temp_IOBuf_A = new byte[2048];
        byte[] Temp_IOBuf_B = new byte[2048];

        Harmonic[] Harm_A = new Harmonic[10];
        Harmonic[] Harm_B = new Harmonic[10];

        Harmonic[] Harm_A1 = new Harmonic[10];
        Harmonic[] Harm_B1 = new Harmonic[10];
        bool[] Measure_param = new bool[10];

        /// <summary>
        /// Receives the math result. It is sized twice BufLength so that the doubled count
        /// DrawDiagram copies when Interlive_ON is set still fits.
        /// </summary>
        short[] IOBuf_AplusB = new short[Measurements.BufLength * 2];

        float[] ControlPicture_Cursor_X = { 29.44f, 32.07f, 35.01f, 38.20f, 41.56f, 45.0f, 48.44f, 51.80f, 54.99f, 57.93f, 60.55f };
        float[] ControlPicture_Cursor_Y = { 29.44f, 32.07f, 35.01f, 38.20f, 41.56f, 45.0f, 48.44f, 51.80f, 54.99f, 57.93f, 60.55f };

        float[] ControlPicture_points_X = new float[30];
        float[] ControlPicture_points_Y = new float[30];
        bool auto_measurments = false;


        //Interface
        byte pressed_A = 0;
        /// <summary>
        /// Trace B and its offset marker are drawn only when this equals 1, and pressed_A works the
        /// same way for A.
        /// </summary>
        byte pressed_B = 0;
        byte SpareByte = 0;
        byte Sync_A = 0;
        byte Sync_B = 0;
        byte done_A = 0;
        byte done_B = 0;

        float Volt_A_DIV = 1.0f;
        float Volt_B_DIV = 1.0f;
        float curent_ControlPicture_Cursor_X = 30.6f;
        float curent_ControlPicture_Cursor_Y = 60.6f;

        /// <summary>
        /// Vertical trace offsets in scene units, added to every scaled sample and used as the y of
        /// the right-edge markers. The start values put A 128 above zero and B 128 below it.
        /// </summary>
        float Displase_A = 128;
        float Displase_B = -128;
        /// <summary>
        /// Y of the trigger mark and of the trigger line. Dragging an offset marker also moves it
        /// when that channel is the selected source.
        /// </summary>
        float Trigger_Level = 0;
        /// <summary>
        /// Set to 1 or 2 by the grid-width menu items and saved to settings.
        /// </summary>
        float Grid_wdth = 2.0f;

        float Text_scall_FS = 1.0f;
        float Text_scroll_FS = 1.0f;
        /// <summary>
        /// Divisor for marker sizes in Draw. At 1 the offset marker is 8 wide and 12 tall; at 2 it
        /// is half that size.
        /// </summary>
        float Graf_scroll_FS = 1.0f;
        float waveforms_width = 1.0f;

        /// <summary>
        /// Written together with Trigger_Level when the trigger marker is dragged.
        /// </summary>
        int Vis_Val = 0;


        int Displase_autoMeas_A_X = 0;
        int Displase_autoMeas_B_X = 450;
        int above_the_cursor = 0;

        decimal PWM_A_numericUpDown_Value = 0; //prescaler init value
        decimal PWM_B_numericUpDown_Value = 0; //prescaler init value


        //Menu rule
        bool Grid_ENDis = true;

        //cursor text width
        bool info_cursor_text_width = false;

        //Grid rule
        bool Grid_points = true;
        bool Invert_A = false; //if invert is enable
        bool Invert_B = false;

        //mathematic mode
        bool A_plus_B = false;
        bool RiseFall = true; // true - Rising, false - Peading

        //Select source A
        bool Sourse_A = false;
        /// <summary>
        /// Passed to Measurements.MATH to choose the operation when MATH_Enable is set.
        /// </summary>
        int Math_Operation = 0;

        //Select source B
        bool Sourse_B = false;

        //Select source A+B
        bool Sourse_AB = false;

        //if enable cursors
        bool Cursors = false;

        //Menu -> Line and Points selected function
        bool Line_Point_A = true;
        /// <summary>
        /// True draws the trace as a connected line strip, false as separate points. The Line and
        /// None menu items set it.
        /// </summary>
        bool Line_Point_B = true;

        /// <summary>
        /// Set true by any mouse-button release and false by a right-button release. Draw shows the
        /// cursors only while it is true, and the move handler shows the SizeWE pointer over a
        /// cursor only while it is true.
        /// </summary>
        bool CursorDown = false;


        //Mouse control

        bool Control_MouseDown = false;
        bool Control_MouseUp = true;
        bool Control_Mouse_change = false;

        //FFT Diagram CONTROL
        bool FFT_ON = false;

        //Interlive
        bool Interlive_ON = false;
        bool Chanel_A_B = true;  // true - A+B, false - B-A

        /// <summary>
        /// Drag flags set in AnT_MouseDown, read in AnT_MouseMove_1 and all cleared in AnT_MouseUp.
        /// The move handler tests A, then B, then the trigger, so at most one of these three is
        /// applied per move.
        /// </summary>
        bool Displase__A_Down = false;
        bool Displase__B_Down = false;
        bool crsDisplaseA = false;
        bool crsDisplaseB = false;
        bool Displase_Trigger_Level = false;

        bool DIV_OFF = true;
        /// <summary>
        /// While true, DrawDiagram draws a horizontal line at Trigger_Level.
        /// </summary>
        bool TriggerLeveltrackBar_down = false;
        bool DIV_M_PRESCALER_ON = false;

        bool info_view = true;

        //Menu colors
        System.Drawing.Pen myPen_A = new System.Drawing.Pen(Brushes.Black, 2);
        /// <summary>
        /// The pens hold the chosen colors. Their RGB bytes are copied into the *_COLOR_* doubles
        /// on each color change and in Colors().
        /// </summary>
        System.Drawing.Pen myPen_B = new System.Drawing.Pen(Brushes.Black, 2);
        System.Drawing.Pen grid = new System.Drawing.Pen(Brushes.Black, 2);
        /// <summary>
        /// Draw reads this color on every frame for glClearColor.
        /// </summary>
        System.Drawing.Pen Back_Color = new System.Drawing.Pen(Brushes.Black, 2);

        //Menu
        bool MATH_Enable = false;

        Font MyFont = new Font("Times New Roman", 40);

        Bitmap scr_bmp = new Bitmap(596, 360);

        /// <summary>
        /// Copied from hScrollBar1 on every DrawDiagram and shared with Measurements. It is the
        /// first sample index drawn.
        /// </summary>
        int HorizontalScrollOffset = 0;

        /// <summary>
        /// Added to the y of the offset markers and the trigger mark in Draw.
        /// </summary>
        int VerticalScrollOffset = 0;

        /// <summary>
        /// Chooses a cursor line width of 2 (true) or 1 (false). It is saved to settings by the
        /// cursor-height menu handler.
        /// </summary>
        bool Cursor_heigth_large = true;

        bool exit = false;

        //Scaling for FFT
        double FFT_Scaling = 1;

        /// <summary>
        /// AnT is created by InitializeComponent, so its OpenGL context can be initialized only
        /// after that call. Every later Gl call in Draw needs that context.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            AnT.InitializeContexts();
        }

        private void AnT_MouseLeave(object sender, EventArgs e)
        {
            Mouse_Cursor_Leave = true;
        }

        private void AnT_MouseEnter(object sender, EventArgs e)
        {
            Mouse_Cursor_Leave = false;
        }

        /// <summary>
        /// Converts the pointer to scene units, applies the active drag, moves a measurement cursor
        /// when one is held, picks the pointer shape for the zone under the mouse and redraws.
        /// </summary>
        private void AnT_MouseMove_1(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Scroll-bar value relative to the middle of its range, computed in integers. For
            // example, with Maximum 200 and Value 130 it gives 30.
            double scrollOffset = vScrollBar1.Value - vScrollBar1.Maximum / 2;

            // Pixel Y scaled by devY to scene units, plus the scroll offset. Because pixel Y grows
            // downward, half_MAX_POS - mouseY is the height above the screen center.
            double mouseY = Measurements.devY * e.Y + scrollOffset;

            double half_MAX_POS = Measurements.ScreenH / 2.0;

            if (Displase__A_Down)
            {
                /*  Dragging ScrPrn A diagramm Bottom Right  */
                double BufValD = half_MAX_POS - mouseY;
                // Clamps the offset to 5 units inside the visible band at the current scroll. For
                // example, with half_MAX_POS 256 and scrollOffset 0 it stays within -251..251.
                if (BufValD > half_MAX_POS - scrollOffset - 5) BufValD = half_MAX_POS - scrollOffset - 5;
                if (BufValD < (-1.0 * half_MAX_POS - scrollOffset + 5)) BufValD = -1.0 * half_MAX_POS - scrollOffset + 5;
                Displase_A = (float)BufValD;
                // When A is the selected source, the trigger level is kept equal to A's offset, so
                // both move together.
                if (Sourse_A) Trigger_Level = Displase_A;
            }
            else if (Displase__B_Down)
            {
                /*  Dragging ScrPrn B diagramm Bottom Right  */
                double BufValD = half_MAX_POS - mouseY;
                if (BufValD > half_MAX_POS - scrollOffset - 5) BufValD = half_MAX_POS - scrollOffset - 5;
                if (BufValD < (-1.0 * half_MAX_POS - scrollOffset + 5)) BufValD = -1.0 * half_MAX_POS -scrollOffset + 5;
                Displase_B = (float)BufValD;
                // Same coupling for channel B.
                if (Sourse_B) Trigger_Level = Displase_B;
            }
            else if (Displase_Trigger_Level)
            {
                /*  Dragging Trigger Level diagramm Top Left  */
                double BufValD = (float)(half_MAX_POS - mouseY);
                if (BufValD > half_MAX_POS - scrollOffset - 5) BufValD = half_MAX_POS - scrollOffset - 5;
                if (BufValD < (-1.0 * half_MAX_POS - scrollOffset + 5)) BufValD = -1.0 * half_MAX_POS - scrollOffset + 5;
                // The clamped value is truncated to an int, so the trigger level moves in whole
                // units and Vis_Val holds the same number.
                Trigger_Level = Vis_Val = (int)BufValD;
            }
            // Dragging a measurement cursor. Measurements.Cursor is set to 0 for the first cursor
            // or 1 for the second, so Measurements.Cursors knows which one to place from the
            // sample buffers. It is then reset to 2, which Cursor_Down reads as "draw both
            // cursors".
            if (crsDisplaseA || crsDisplaseB)
            {
                Point2D Buff_xy_Crs = new Point2D();

                Buff_xy_Crs.X = e.X;
                Buff_xy_Crs.Y = e.Y;

                // Keeps the pixel position at least 3 from the top and left edges, 7 from the
                // right and 5 from the bottom. For example, with ScreenW / devX equal to 456, X
                // stays within 3..449.
                if (Buff_xy_Crs.X < 3) Buff_xy_Crs.X = 3;
                if (Buff_xy_Crs.Y < 3) Buff_xy_Crs.Y = 3;
                if (Buff_xy_Crs.X > (Measurements.ScreenW / Measurements.devX - 7)) Buff_xy_Crs.X = (Measurements.ScreenW / Measurements.devX - 7);
                if (Buff_xy_Crs.Y > (Measurements.ScreenH / Measurements.devY - 5)) Buff_xy_Crs.Y = (Measurements.ScreenH / Measurements.devY - 5);

                Measurements.Cursor = 0;
                if (crsDisplaseB) Measurements.Cursor = 1;

                Measurements.Cursors(Buff_xy_Crs, ref IOBuf_A, ref IOBuf_B);

                Measurements.Cursor = 2;

                // Repaints the info panel at once so it follows the dragged cursor.
                InfoPictureBox.Refresh();

            }
            // Pointer zones. The first 10 scene units on the left belong to the trigger marker and
            // x from 430 belongs to the offset markers. A marker is hit when the height is from 4
            // below to 10 above its level.
            if (e.X * Measurements.devX <= 10)
            {
                if (half_MAX_POS - mouseY >= (Trigger_Level - 4) && half_MAX_POS - mouseY <= (Trigger_Level + 10))
                {
                    AnT.Cursor = System.Windows.Forms.Cursors.SizeNS;
                }
                else
                {
                    if (Cursors) { AnT.Cursor = System.Windows.Forms.Cursors.IBeam; }
                    else AnT.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            else if (e.X * Measurements.devX >= 430)
            {
                if ((half_MAX_POS - mouseY >= (Displase_A - 4)) && (half_MAX_POS - mouseY <= (Displase_A + 10)))
                {
                    AnT.Cursor = System.Windows.Forms.Cursors.SizeNS;
                }
                else if ((half_MAX_POS - mouseY >= (Displase_B - 4)) && (half_MAX_POS - mouseY <= (Displase_B + 10)))
                {
                    AnT.Cursor = System.Windows.Forms.Cursors.SizeNS;
                }
                else
                {
                    if (Cursors) { AnT.Cursor = System.Windows.Forms.Cursors.IBeam; }
                    else AnT.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            else
            {
                if (Cursors)
                {
                    // Within 10 units of either cursor, SizeWE is shown only while cursors are
                    // displayed; otherwise the pointer shape is left as it was.
                    if (((Measurements.devX * e.X) >= (Measurements.pntCoordCursor1.xA - 10)) && ((Measurements.devX * e.X) <= (Measurements.pntCoordCursor1.xA + 10)))
                    {
                        if (CursorDown) AnT.Cursor = System.Windows.Forms.Cursors.SizeWE;
                    }
                    else if (((Measurements.devX * e.X) >= (Measurements.pntCoordCursor2.xA - 10)) && ((Measurements.devX * e.X) <= (Measurements.pntCoordCursor2.xA + 10)))
                    {
                        if (CursorDown) AnT.Cursor = System.Windows.Forms.Cursors.SizeWE;
                    }
                    else
                    {
                        AnT.Cursor = System.Windows.Forms.Cursors.IBeam;
                    }
                }
                else AnT.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // Redraws here only while Read_USB_Timer is stopped, so dragging still updates the
            // picture when acquisition is off.
            if (!Read_USB_Timer.Enabled) Draw();
        }

        /// <summary>
        /// Chooses what the following mouse moves will drag, using the same scene-unit height as
        /// the move handler.
        /// </summary>
        private void AnT_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // As in the move handler, mouseY is the mouse Y in scene units, already including
            // the scroll offset.
            double mouseY = Measurements.devY * e.Y + (vScrollBar1.Value - vScrollBar1.Maximum / 2);

            // Right zone from 434, with any button. A is tested before B, so where the two markers
            // overlap, A is taken.
            if (Measurements.devX * e.X >= 434)
            {
                if (Measurements.ScreenH / 2.0 - mouseY >= (Displase_A - 4) && (Measurements.ScreenH / 2.0) - mouseY <= (Displase_A + 10))
                {
                    Displase__A_Down = true;
                }
                else if (Measurements.ScreenH / 2.0 - mouseY >= (Displase_B - 4) && (Measurements.ScreenH / 2.0) - mouseY <= (Displase_B + 10))
                {
                    Displase__B_Down = true;
                }
            }
            else if ((Measurements.devX * e.X <= 10) && (e.Button == MouseButtons.Left))
            {
                if ((Measurements.ScreenH / 2.0) - mouseY >= (Trigger_Level - 4) && (Measurements.ScreenH / 2.0) - mouseY <= (Trigger_Level + 12))
                {
                    Displase_Trigger_Level = true;
                    TriggerLeveltrackBar_down = true;
                }
            }
            else if ((Measurements.devX * e.X <= 434) && (e.Button == MouseButtons.Left))
            {
                if (((Measurements.devX * e.X) >= (Measurements.pntCoordCursor1.xA - 10)) && ((Measurements.devX * e.X) <= (Measurements.pntCoordCursor1.xA + 10)))
                {
                    crsDisplaseA = true;
                }
                else if (((Measurements.devX * e.X) >= (Measurements.pntCoordCursor2.xA - 10)) && ((Measurements.devX * e.X) <= (Measurements.pntCoordCursor2.xA + 10)))
                {
                    crsDisplaseB = true;
                }
                else
                {
                    Point2D Buff_xy_Crs = new Point2D();

                    Buff_xy_Crs.X = e.X;
                    Buff_xy_Crs.Y = e.Y;

                    Measurements.Cursors(Buff_xy_Crs, ref IOBuf_A, ref IOBuf_B);

                    InfoPictureBox.Refresh();
                }
            }
        }

        /// <summary>
        /// Ends every drag on button release, whichever button it was.
        /// </summary>
        private void AnT_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any release turns cursor display on. A right-button release then turns it off again
            // below and selects both cursors.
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
        /// Draws the first measurement cursor as a dashed vertical line with a label, and the
        /// second only when Measurements.Cursor is 2. It runs inside Draw's pushed matrix, so its
        /// translation is discarded by the glPopMatrix there.
        /// </summary>
        private void Cursor_Down()
        {
            Gl.glColor3d(0.5, 0.6, 1);
            if (Cursor_heigth_large) Gl.glLineWidth(2.0f);
            else Gl.glLineWidth(1.0f);
            // Cancels the +256 shift applied in Draw, so the dashes start at y 0.
            Gl.glTranslated(0, -256, 0);

            float temp;

            if (!FFT_ON)
            {
                temp = 10.2f;
                // Labels sit 10.2 units above and below the cursor point, or 15.2 when the large
                // text font is chosen and FS is false, so the larger glyphs don't overlap.
                if (info_cursor_text_width && !FS) temp = 15.2f;
                // Outside FFT mode, cursor 1 shows the A value above its point and the B value
                // below it; in FFT mode it shows one frequency label instead.
                PrintText2D(Measurements.pntCoordCursor1.xA + 5.2, Measurements.pntCoordCursor1.yA + temp, "[ Ax: " + Measurements.coord_Cursor1.Xa + " ]");
                PrintText2D(Measurements.pntCoordCursor1.xA + 5.2, Measurements.pntCoordCursor1.yA - temp , "[ Bx: " + Measurements.coord_Cursor1.Xb + " ]");
            }
            else
            {
                PrintText2D(Measurements.pntCoordCursor1.xA + 5.2, Measurements.pntCoordCursor1.yA + 10.2, "[ " + Measurements.frencuery_A + Measurements.frencuery_time_A + " ]");
            }
            
            Gl.glBegin(Gl.GL_LINES);
            // Dashes 6 long, one every 12 units. i runs 0, 12, ..., 504, giving 43 dashes, the
            // last from 504 to 510.
            for (int i = 0; i < 512; i += 12)
            {
                Gl.glVertex2d(Measurements.pntCoordCursor1.xA, i);
                Gl.glVertex2d(Measurements.pntCoordCursor1.xA, i + 6);
            }
            Gl.glEnd();
            // The second cursor is drawn in a different color with the same label layout.
            if (Measurements.Cursor == 2)
            {
                Gl.glColor3d(1, 0.6, 0.5);
                Gl.glPointSize(2);
                if (!FFT_ON)
                {
                    temp = 10.2f;
                    if (info_cursor_text_width && !FS) temp = 15.2f;
                    PrintText2D(Measurements.pntCoordCursor2.xA + 5.2, Measurements.pntCoordCursor2.yA + temp, "[ Ax: " + Measurements.coord_Cursor2.Xa + " ]");
                    PrintText2D(Measurements.pntCoordCursor2.xA + 5.2, Measurements.pntCoordCursor2.yA - temp, "[ Bx: " + Measurements.coord_Cursor2.Xb + " ]");
                }
                else
                {
                    PrintText2D(Measurements.pntCoordCursor2.xA + 5.2, Measurements.pntCoordCursor2.yA + 10.2, "[ " + Measurements.frencuery_B + Measurements.frencuery_time_B + " ]");
                }
                  
                Gl.glBegin(Gl.GL_LINES);
                for (int i = 0; i < 512; i += 12)
                {
                    Gl.glVertex2d(Measurements.pntCoordCursor2.xA, i);
                    Gl.glVertex2d(Measurements.pntCoordCursor2.xA, i + 6);
                }
                Gl.glEnd();
            }
            // Restores the 2.0 line width that the rest of Draw uses.
            Gl.glLineWidth(2.0f);
        }
       
        /// <summary>
        /// Flips Cursors rather than reading the checkbox state, then redraws.
        /// </summary>
        private void cursors_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!Cursors) Cursors = true;
            else Cursors = false;

            Draw();
        }

        private void CursorstoolStripButton_Click(object sender, EventArgs e)
        {
            // The button shows white while cursors are on and the control color while they are
            // off.
            if (!Cursors)
            {
                Cursors = true;
                CursorstoolStripButton.BackColor = Color.White;
            }
            else
            {
                Cursors = false;
                CursorstoolStripButton.BackColor = SystemColors.ControlLight;
            }
            Draw();
        }

        private void ColorA_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                myPen_A.Color = colorDialog1.Color;
                // Color bytes are divided by 255 to get the 0..1 doubles glColor3d uses; for
                // example, 128 becomes about 0.502.
                A_COLOR_R = myPen_A.Color.R / 255.0;
                A_COLOR_G = myPen_A.Color.G / 255.0;
                A_COLOR_B = myPen_A.Color.B / 255.0;
            }
            // Repaints the info panel even when the dialog is cancelled.
            InfoPictureBox.Refresh();
        }

        private void ColorB_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                myPen_B.Color = colorDialog1.Color;
                B_COLOR_R = myPen_B.Color.R / 255.0;
                B_COLOR_G = myPen_B.Color.G / 255.0;
                B_COLOR_B = myPen_B.Color.B / 255.0;
            }
            InfoPictureBox.Refresh();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                grid.Color = colorDialog1.Color;
                GRID_COLOR_R = grid.Color.R / 255.0;
                GRID_COLOR_G = grid.Color.G / 255.0;
                GRID_COLOR_B = grid.Color.B / 255.0;
            }
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            if (Grid_ENDis)
            {
                Grid_ENDis = false;
            }
            else Grid_ENDis = true;
        }


        /// <summary>
        /// The chosen background is applied to the GL clear color at once and saved to settings.
        /// Draw also resets the clear color from Back_Color on every frame.
        /// </summary>
        private void BackgroundColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Back_Color.Color = colorDialog1.Color;
                BACKGROUND_COLOR_R = colorDialog1.Color.R / 255.0;
                BACKGROUND_COLOR_G = colorDialog1.Color.G / 255.0;
                BACKGROUND_COLOR_B = colorDialog1.Color.B / 255.0;
                Gl.glClearColor((float)BACKGROUND_COLOR_R, (float)BACKGROUND_COLOR_G, (float)BACKGROUND_COLOR_B, 1.0f);
                Properties.Settings.Default.MyColor_Background = Back_Color.Color;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Each channel has three drawing-mode items: None (points), Line and sinX/X. Each handler
        /// unchecks the channel's three items and then checks its own, so they act as a radio
        /// group.
        /// </summary>
        private void nonePointsToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Line_Point_A = false;
            Interpolation_StripMenu_A();
            nonePointsToolStripMenuItem2.Checked = true;
        }

        private void lineToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Line_Point_A = true;
            Interpolation_StripMenu_A();
            lineToolStripMenuItem2.Checked = true;
        }

        /// <summary>
        /// Only changes the check marks; Line_Point_A keeps its previous value.
        /// </summary>
        private void sinXXToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Interpolation_StripMenu_A();
            sinXXToolStripMenuItem2.Checked = true;
        }

        private void nonePointsToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Line_Point_B = false;
            Interpolation_StripMenu_B();
            nonePointsToolStripMenuItem3.Checked = true;
        }

        private void lineToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Line_Point_B = true;
            Interpolation_StripMenu_B();
            lineToolStripMenuItem3.Checked = true;
        }

        /// <summary>
        /// Only changes the check marks; Line_Point_B keeps its previous value.
        /// </summary>
        private void sinXXToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Interpolation_StripMenu_B();
            sinXXToolStripMenuItem3.Checked = true;
        }

        private void Interpolation_StripMenu_A()
        {
            nonePointsToolStripMenuItem2.Checked = false;
            lineToolStripMenuItem2.Checked = false;
            sinXXToolStripMenuItem2.Checked = false;
        }
        private void Interpolation_StripMenu_B()
        {
            nonePointsToolStripMenuItem3.Checked = false;
            lineToolStripMenuItem3.Checked = false;
            sinXXToolStripMenuItem3.Checked = false;
        }

        /// <summary>
        /// Grid width of 1 px, saved to settings, then redrawn.
        /// </summary>
        private void pxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pxToolStripMenuItem.Checked = true;
            pxToolStripMenuItem1.Checked = false;
            Grid_wdth = 1.0f;
            Properties.Settings.Default.Grid_Defoult_width = Grid_wdth;
            Properties.Settings.Default.Save();
            Draw();
        }

        /// <summary>
        /// Grid width of 2 px, saved to settings, then redrawn.
        /// </summary>
        private void pxToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            pxToolStripMenuItem.Checked = false;
            pxToolStripMenuItem1.Checked = true;
            Grid_wdth = 2.0f;
            Properties.Settings.Default.Grid_Defoult_width = Grid_wdth;
            Properties.Settings.Default.Save();
            Draw();
        }

        /// <summary>
        /// Waveform width is stored only in settings. DrawDiagram reads it on every frame for both
        /// line width and point size, so it takes effect on the next draw.
        /// </summary>
        private void pxToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            reset_chck();
            Properties.Settings.Default.waveforms_width = 1;
            Properties.Settings.Default.Save();
            pxToolStripMenuItem2.Checked = true;
        }

        private void pxToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            reset_chck();
            Properties.Settings.Default.waveforms_width = 2;
            Properties.Settings.Default.Save();
            pxToolStripMenuItem3.Checked = true;
        }

        private void pxToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            reset_chck();
            Properties.Settings.Default.waveforms_width = 3;
            Properties.Settings.Default.Save();
            pxToolStripMenuItem4.Checked = true;
        }

        private void reset_chck()
        {
            pxToolStripMenuItem2.Checked = false;
            pxToolStripMenuItem3.Checked = false;
            pxToolStripMenuItem4.Checked = false;
        }

        /// <summary>
        /// Shared handler for the small and large text items. Any sender not named
        /// smallToolStripMenuItem counts as large. The choice affects PrintText2D's font and the
        /// cursor label offset, and is not saved.
        /// </summary>
        private void cursorsTextWidthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (((ToolStripMenuItem)sender).Name == "smallToolStripMenuItem")
            {
                smallToolStripMenuItem.Checked = true;
                largeToolStripMenuItem.Checked = false;
                info_cursor_text_width = false;
            }
            else
            {
                smallToolStripMenuItem.Checked = false;
                largeToolStripMenuItem.Checked = true;
                info_cursor_text_width = true;
            }
        }

        /// <summary>
        /// Shared handler for the two cursor-height items: toolStripMenuItem1 selects thin lines
        /// and any other sender thick lines. The choice is saved to settings.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (((ToolStripMenuItem)sender).Name == "toolStripMenuItem1")
            {
                toolStripMenuItem1.Checked = true;
                toolStripMenuItem2.Checked = false;
                Cursor_heigth_large = false;
                
            }
            else
            {
                toolStripMenuItem1.Checked = false;
                toolStripMenuItem2.Checked = true;
                Cursor_heigth_large = true;
            }
            Properties.Settings.Default.Cursor_heigth = Cursor_heigth_large;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Recomputes the GL color doubles for A, B and the grid from their pens. The background is
        /// not included here.
        /// </summary>
        private void Colors()
        {
            A_COLOR_R = myPen_A.Color.R / 255.0;
            A_COLOR_G = myPen_A.Color.G / 255.0;
            A_COLOR_B = myPen_A.Color.B / 255.0;
            B_COLOR_R = myPen_B.Color.R / 255.0;
            B_COLOR_G = myPen_B.Color.G / 255.0;
            B_COLOR_B = myPen_B.Color.B / 255.0;
            GRID_COLOR_R = grid.Color.R / 255.0;
            GRID_COLOR_G = grid.Color.G / 255.0;
            GRID_COLOR_B = grid.Color.B / 255.0;
        }

        /// <summary>
        /// Places the raster position at (x, y) under the current modelview matrix and draws each
        /// character as a GLUT bitmap. Each character advances the raster position, so the text
        /// runs left to right from x. The 12- or 18-point Helvetica font follows
        /// info_cursor_text_width.
        /// </summary>
        public void PrintText2D( double x, double y, string text)
        {
            Gl.glRasterPos3d(x, y, 0);
            foreach (char symbol in text)
            {
                if (!info_cursor_text_width) Glut.glutBitmapCharacter(Glut.GLUT_BITMAP_HELVETICA_12, symbol);
                else Glut.glutBitmapCharacter(Glut.GLUT_BITMAP_HELVETICA_18, symbol);
            }
        }

        // .. DrawDiagramm
        private void DrawDiagram()
        {
            // The scroll offset is shared with Measurements so that its cursor calculations start
            // from the same first sample as the drawing.
            HorizontalScrollOffset = hScrollBar1.Value;
            Measurements.HorizontalScrollOffset = HorizontalScrollOffset;
            Gl.glTranslated(0, 0, 0);
            Gl.glShadeModel(Gl.GL_SMOOTH);
            Gl.glLineWidth(Properties.Settings.Default.waveforms_width);
            Gl.glPointSize(Properties.Settings.Default.waveforms_width);
            // Math mode replaces both traces with one. MATH fills IOBuf_AplusB, and BufLength
            // samples are copied from it, or twice that when interleaved (for example 1024 becomes
            // 2048). The result is drawn with A's offset, scaling and line mode, in the sum of the
            // A and B colors.
            if (MATH_Enable)
            {
                Measurements.MATH(ref IOBuf_A, ref IOBuf_B, Measurements.BufLength, Math_Operation, ref IOBuf_AplusB);

                int MathBufLengt = Measurements.BufLength;

                if (Interlive_ON) MathBufLengt *= 2;

                short[] BufToDraw = new short[MathBufLengt + 1];

                for (int i = 0; i < MathBufLengt; i++)
                    BufToDraw[i] = IOBuf_AplusB[i];

                Gl.glColor3d((A_COLOR_R + B_COLOR_R), (A_COLOR_G + B_COLOR_G), (A_COLOR_B + B_COLOR_B));

                if (!Line_Point_A) Draw_Diagram_Points(ref BufToDraw, Displase_A, Measurements.ScalingAX , Measurements.ScalingAY);
                else Draw_Diagram_Lines(ref BufToDraw, Displase_A, Measurements.ScalingAX , Measurements.ScalingAY);
            }
            else
            {
                if (pressed_A == 1)
                {
                    Gl.glColor3d(A_COLOR_R, A_COLOR_G, A_COLOR_B);

                    if (!Line_Point_A) Draw_Diagram_Points(ref IOBuf_A, Displase_A, Measurements.ScalingAX, Measurements.ScalingAY);
                    else Draw_Diagram_Lines(ref IOBuf_A, Displase_A, Measurements.ScalingAX, Measurements.ScalingAY);
                }
                if (pressed_B == 1)
                {
                    Gl.glColor3d(B_COLOR_R, B_COLOR_G, B_COLOR_B);

                    if (!Line_Point_B) Draw_Diagram_Points(ref IOBuf_B, Displase_B, Measurements.ScalingBX, Measurements.ScalingBY);
                    else Draw_Diagram_Lines(ref IOBuf_B, Displase_B, Measurements.ScalingBX, Measurements.ScalingBY);
                }
            }

            // While the trigger marker is being dragged, a 1-px line is drawn at Trigger_Level
            // through 37 vertices, from x 0 to 450 in steps of 12.5.
            if (TriggerLeveltrackBar_down)
            {
                Gl.glLineWidth(1.0f);
                Gl.glColor3d(A_COLOR_R + 0.2, A_COLOR_G + 0.2, A_COLOR_B + 0.2);

                Gl.glBegin(Gl.GL_LINE_STRIP);
                for (float i = 0; i < 456; i += 12.5f)
                    Gl.glVertex2d(i, Trigger_Level);
                Gl.glEnd();
            }
            // Resets the widths other drawing expects.
            Gl.glLineWidth(2.0f);
            Gl.glPointSize(1.0f);
        }

        /// <summary>
        /// Draws samples from HorizontalScrollOffset up to index 445, at x = i * Scall_x *
        /// FFT_Scaling and y = sample * Scall_y + Displ. For example, an offset of 100 draws 346
        /// points, from sample 100 to 445.
        /// </summary>
        private void Draw_Diagram_Points(ref short[] Draw_Buffer, float Displ, float Scall_x, float Scall_y)
        {
            Gl.glBegin(Gl.GL_POINTS);
                for (SpareInt = 0; SpareInt < 446 - HorizontalScrollOffset; SpareInt++) 
                    Gl.glVertex2d( SpareInt * Scall_x * Measurements.FFT_Scaling, Draw_Buffer[SpareInt + HorizontalScrollOffset] * Scall_y + Displ);
            Gl.glEnd();
        }

        /// <summary>
        /// Same mapping as Draw_Diagram_Points, joined into a line strip.
        /// </summary>
        private void Draw_Diagram_Lines(ref short[] Draw_Buffer, float Displ, float Scall_x, float Scall_y)
        {

            Gl.glBegin(Gl.GL_LINE_STRIP);
                for (SpareInt = 0; SpareInt < 446 - HorizontalScrollOffset; SpareInt++) 
                    Gl.glVertex2d( SpareInt * Scall_x * Measurements.FFT_Scaling, Draw_Buffer[SpareInt + HorizontalScrollOffset] * Scall_y + Displ);
            Gl.glEnd();
        }

        /// <summary>
        /// Redraws the whole canvas in a fixed order: optional auto-measurement area, grid,
        /// scrolled traces and markers, unscrolled auto-measurements, cursors and full-screen info.
        /// Callers call it after changing any display state.
        /// </summary>
        private void Draw()
        {
            double backRed = Back_Color.Color.R / 255.0;
            double backGreen = Back_Color.Color.G / 255.0;
            double backBlue = Back_Color.Color.B / 255.0;

            Gl.glClearColor((float)backRed, (float)backGreen, (float)backBlue, 1.0f);
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glLoadIdentity();
            // Shifts everything drawn after it up by 256; Cursor_Down subtracts it again. The
            // matrix pushed next is restored by glPopMatrix at the end.
            Gl.glTranslated(0, +(256), 0);
            Gl.glPushMatrix();

            if (auto_measurments) Draw_automeasurments_area();

            Grid_Draw();

            // The vertical scroll is applied after the grid, so the grid stays fixed while the
            // traces, offset markers and trigger mark move. The translation is undone after them,
            // before the auto-measurement and cursor drawing.
            Gl.glTranslated(0, (vScrollBar1.Value - vScrollBar1.Maximum / 2), 0);
            DrawDiagram();
            // The A offset marker is an 8×12 quad ending at x 446, with a triangle tip reaching x
            // 433, all scaled by 1/Graf_scroll_FS. When interleaved it uses the summed color and
            // the B marker is skipped.
            if (pressed_A == 1)
            {
                if(Interlive_ON) Gl.glColor3d((A_COLOR_R + B_COLOR_R), (A_COLOR_G + B_COLOR_G), (A_COLOR_B + B_COLOR_B));
                else Gl.glColor3d(A_COLOR_R, A_COLOR_G, A_COLOR_B);
                
                Gl.glBegin(Gl.GL_QUADS);
                Gl.glVertex2d(446 - (8.0 / Graf_scroll_FS), (Displase_A + (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glVertex2d(446, (Displase_A + (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glVertex2d(446, (Displase_A - (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glVertex2d(446 - (8.0 / Graf_scroll_FS), (Displase_A - (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glEnd();

                Gl.glBegin(Gl.GL_TRIANGLES);
                Gl.glVertex2d(446 - (8.0 / Graf_scroll_FS), (Displase_A + (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glVertex2d(446 - (13.0 / Graf_scroll_FS), Displase_A + VerticalScrollOffset);
                Gl.glVertex2d(446 - (8.0 / Graf_scroll_FS), (Displase_A - (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glEnd();
            }

            if ((pressed_B == 1) && !Interlive_ON)
            {
                Gl.glColor3d(B_COLOR_R, B_COLOR_G, B_COLOR_B);

                Gl.glBegin(Gl.GL_QUADS);
                Gl.glVertex2d(446 - (8.0 / Graf_scroll_FS), (Displase_B + (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glVertex2d(446, (Displase_B + (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glVertex2d(446, (Displase_B - (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glVertex2d(446 - (8.0 / Graf_scroll_FS), (Displase_B - (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glEnd();

                Gl.glBegin(Gl.GL_TRIANGLES);
                Gl.glColor3d(B_COLOR_R, B_COLOR_G, B_COLOR_B);
                Gl.glVertex2d(446 - (8.0 / Graf_scroll_FS), (Displase_B + (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glVertex2d(446 - (13.0 / Graf_scroll_FS), (Displase_B + VerticalScrollOffset));
                Gl.glVertex2d(446 - (8.0 / Graf_scroll_FS), (Displase_B - (6.0 / Graf_scroll_FS) + VerticalScrollOffset));
                Gl.glEnd();
            }

            // Trigger mark: a triangle whose tip is at x 1, with its base at x 15 and ±5 high. It
            // is hidden in FFT mode.
            if (!FFT_ON)
            {
                //Trigger mark curent position
                Gl.glColor3d(1.0d, 0.2d, 0.2d);
                Gl.glBegin(Gl.GL_TRIANGLES);
                Gl.glVertex2d((15 / Graf_scroll_FS), Trigger_Level + (5 / Graf_scroll_FS) + VerticalScrollOffset);
                Gl.glVertex2d(1, Trigger_Level + VerticalScrollOffset);
                Gl.glVertex2d((15 / Graf_scroll_FS), Trigger_Level - (5 / Graf_scroll_FS) + VerticalScrollOffset);
                Gl.glEnd();
            }
            // Undoes the vertical scroll, so auto-measurements and cursors are drawn fixed to the
            // screen.
            Gl.glTranslated(0, -(vScrollBar1.Value - vScrollBar1.Maximum / 2), 0);

            if (auto_measurments)
            {
                autoMeas_draw();
            }

            if (Cursors)
            {
                if (CursorDown) Cursor_Down();
            }

            // Full-screen info text is drawn only when both FS and info_view are set.
            if ( FS && info_view ) Info_Paint_FS();

            Gl.glPopMatrix();
            // Flushes the GL commands and asks AnT to repaint so the new frame appears.
            Gl.glFlush();
            AnT.Invalidate();
        }
    }
}
