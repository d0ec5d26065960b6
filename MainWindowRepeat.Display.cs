/*
 * Renders a two-channel signal display for MainWindow with OpenGL and fills the text panels around
 * it. Draw clears the frame, draws the grid, shifts the view by the vertical scroll bar, and plots
 * the A and B sample buffers, or their MATH combination, through DrawDiagram. It then adds the
 * channel and trigger markers, and optionally the auto measurements, the cursors and the
 * full-screen text. The GDI+ paint handlers draw the windowed info and trigger panels, and times()
 * first rebuilds the per-division strings timeA, timeB, Volt_A and Volt_B for them. ScreenMode
 * switches between full-screen and windowed layout and sets info_cursor_text_width, which
 * PrintText2D reads to pick its font size.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Tao.OpenGl;
using Tao.FreeGlut;

namespace ElteMex
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Sets the raster position at (x, y) in the current modelview and draws each character as
        /// a GLUT bitmap, which moves the raster position on so the characters line up. It uses
        /// Helvetica 12 unless info_cursor_text_width is set, and then Helvetica 18.
        /// </summary>
        public void PrintText2D(double x, double y, String text)
        {   
            Gl.glRasterPos3d(x, y, 0);
            foreach (char c in text)
            {
                if (!info_cursor_text_width)
                Glut.glutBitmapCharacter(Glut.GLUT_BITMAP_HELVETICA_12, c);
                else Glut.glutBitmapCharacter(Glut.GLUT_BITMAP_HELVETICA_18, c);
            }
        }
        void DrawDiagram()
        {
            // Read once per frame, before either plotting helper runs, because both index the
            // buffers from this offset.
            HorizontalScrollOffset = hScrollBar1.Value;

            //Block of diagram draving.--------------------------------------------------
            Gl.glTranslated(0, 0, 0);
            Gl.glShadeModel(Gl.GL_SMOOTH);
            Gl.glLineWidth(2.0f);
            if (MATH_Enable)
            {
                // Measurements.MATH is given both channel buffers, the buffer length and
                // Math_Operation, and writes its result into IOBuf_AplusB, which is plotted here
                // in place of the separate channels.
                Measurements.MATH(ref IOBuf_A, ref IOBuf_B, Measurements.BufLength, Math_Operation, ref IOBuf_AplusB);
                // Interleaving doubles the sample count: a BufLength of 512 copies 1024 samples.
                // The copy has n + 1 entries, so its last entry stays 0. The plotting helpers read
                // up to index 445, so n + 1 must be at least 446.
                int n = Measurements.BufLength; if (Interlive_ON) n *= 2;
                short[] IOBuf_BD = new short[n + 1];
                for (int idx = 0; idx < n; idx++)
                    IOBuf_BD[idx] = IOBuf_AplusB[idx];
                // The combined trace uses the sum of the A and B colours and channel A's
                // displacement and scaling.
                Gl.glColor3d(A_COLOR_R + B_COLOR_R, A_COLOR_G + B_COLOR_G, A_COLOR_B + B_COLOR_B);
                if (!Line_Point_A) Draw_Diagram_Points(ref IOBuf_BD, Displase_A, Measurements.ScalingAX, Measurements.ScalingAY);
                else Draw_Diagram_Lines(ref IOBuf_BD, Displase_A, Measurements.ScalingAX, Measurements.ScalingAY);
            }
            else
            {
                // Without MATH, each channel that is switched on is drawn with its own colour,
                // displacement, scaling and points-or-lines style. Channel B is drawn after A, so
                // B lies on top where they overlap.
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
            //count limit level line.-------------------------
            if (TriggerLeveltrackBar_down)
            {
                // While the trigger level trackbar is held, a thin horizontal line at
                // Trigger_Level is drawn in a lighter channel A colour. Its 37 vertices run from x
                // 0 to 450 in steps of 12.5.
                Gl.glLineWidth(1.0f);
                Gl.glColor3d(A_COLOR_R + 0.2, A_COLOR_G + 0.2, A_COLOR_B + 0.2);
                Gl.glBegin(Gl.GL_LINE_STRIP);
                for (float i = 0; i < 456; i += 12.5f)
                    Gl.glVertex2d(i, Trigger_Level);
                Gl.glEnd();
            }
            // Width and point size are reset so the markers drawn next in Draw do not take on the
            // trigger line's width.
            Gl.glLineWidth(2.0f);
            Gl.glPointSize(1.0f);
        }
        void Draw_Diagram_Points(ref short [] Draw_Buffer, float Displ, float Scall_x, float Scall_y)
        {
            // Each sample becomes one point. Between samples the trace has gaps, where
            // Draw_Diagram_Lines joins them.
            Gl.glBegin(Gl.GL_POINTS);
            // This draws 446 - HorizontalScrollOffset samples starting at HorizontalScrollOffset,
            // so the last index read is always 445 and the buffer needs at least 446 entries at any
            // scroll position. With HorizontalScrollOffset 100 it plots indices 100..445 at x from
            // 0 to 345 * Scall_x * FFT_Scaling. SpareInt is a field, so this loop counter is shared with
            // anything else that uses it.
            for (SpareInt = 0; SpareInt < 446 - HorizontalScrollOffset; SpareInt++)
                Gl.glVertex2d(SpareInt * Scall_x*Measurements.FFT_Scaling, (Draw_Buffer[SpareInt+HorizontalScrollOffset] * Scall_y + Displ));
            Gl.glEnd();
        }
        void Draw_Diagram_Lines(ref short[] Draw_Buffer, float Displ, float Scall_x, float Scall_y)
        {
            // Same indexing and scaling as Draw_Diagram_Points, but the vertices are joined as one
            // connected strip.
            Gl.glBegin(Gl.GL_LINE_STRIP);
            for (SpareInt = 0; SpareInt < 446 - HorizontalScrollOffset; SpareInt++)
                Gl.glVertex2d(SpareInt * Scall_x * Measurements.FFT_Scaling, (Draw_Buffer[SpareInt + HorizontalScrollOffset] * Scall_y + Displ));
            Gl.glEnd();
        }

        void Draw()
        {
            // Each frame starts from a black clear and an identity modelview, so no transform from
            // the previous frame remains.
            Gl.glClearColor(0, 0, 0, 0);
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);     // Очистка экрана и буфера глубины   
            Gl.glLoadIdentity();                                             // Сброс просмотра    
            // Lifts the origin by 256 units. The grid's -256..256 range and the signed samples are
            // centred on it, and Info_Paint_FS can undo the shift with -256.
            Gl.glTranslated(0, 256, 0);

            double R, G, B;
            R = Back_Color.Color.R;
            G = Back_Color.Color.G;
            B = Back_Color.Color.B;
            // Back_Color components are byte values from 0 to 255. When the grid is on, Grid_Draw
            // replaces this colour at once.
            Gl.glColor3d(R, G , B);
            // Paired with the glPopMatrix at the end of Draw, so translations made by the helpers
            // in between do not reach the next frame.
            Gl.glPushMatrix();
            Grid_Draw();
            // Shifts traces and markers by the scroll bar's distance from its midpoint. With
            // Maximum 200, Value 100 gives no shift and Value 150 moves everything up 50 units.
            // The grid is drawn before this shift and stays fixed.
            Gl.glTranslated(0, vScrollBar1.Value - (vScrollBar1.Maximum / 2), 0);
            DrawDiagram();
            //control lines
            if (pressed_A == 1)
            {
                // With interleaving on, only the A marker is drawn, in the combined colour, and
                // the B marker below is suppressed.
                if (Interlive_ON) Gl.glColor3d(A_COLOR_R + B_COLOR_R, A_COLOR_G + B_COLOR_G, A_COLOR_B + B_COLOR_B);
                else Gl.glColor3d(A_COLOR_R, A_COLOR_G, A_COLOR_B);
                // The marker is an 8-wide, 12-high box from x 438 to 446, centred on the channel's
                // displacement plus VerticalScrollOffset, with a triangle pointing left to x 433.
                Gl.glBegin(Gl.GL_QUADS);
                Gl.glVertex2d(438, Displase_A + 6+VerticalScrollOffset);
                Gl.glVertex2d(446, Displase_A + 6+VerticalScrollOffset);
                Gl.glVertex2d(446, Displase_A - 6+VerticalScrollOffset);
                Gl.glVertex2d(438, Displase_A - 6+VerticalScrollOffset);
                Gl.glEnd();

                Gl.glBegin(Gl.GL_TRIANGLES);
                Gl.glVertex2d(438, Displase_A + 6 + VerticalScrollOffset);
                Gl.glVertex2d(433, Displase_A+VerticalScrollOffset);
                Gl.glVertex2d(438, Displase_A - 6 + VerticalScrollOffset);
                Gl.glEnd();
            }
            if (pressed_B == 1 && !Interlive_ON)
            {
                Gl.glColor3d(B_COLOR_R, B_COLOR_G, B_COLOR_B);
                Gl.glBegin(Gl.GL_QUADS);
                Gl.glVertex2d(438, Displase_B + 6 + VerticalScrollOffset);
                Gl.glVertex2d(446, Displase_B + 6 + VerticalScrollOffset);
                Gl.glVertex2d(446, Displase_B - 6 + VerticalScrollOffset);
                Gl.glVertex2d(438, Displase_B - 6 + VerticalScrollOffset);
                Gl.glEnd();
                Gl.glBegin(Gl.GL_TRIANGLES);
                Gl.glColor3d(B_COLOR_R, B_COLOR_G, B_COLOR_B);
                Gl.glVertex2d(438, Displase_B + 6 + VerticalScrollOffset);
                Gl.glVertex2d(433, Displase_B + VerticalScrollOffset);
                Gl.glVertex2d(438, Displase_B - 6 + VerticalScrollOffset);
                Gl.glEnd();
            }

            // The trigger arrow at the left edge marks Trigger_Level and is hidden in FFT mode.
            if (!FFT_ON)
            {
                Gl.glColor3d(1, 0.2, 0.2);
                Gl.glBegin(Gl.GL_TRIANGLES);
                Gl.glVertex2d(15, Trigger_Level + 5 + VerticalScrollOffset);
                Gl.glVertex2d(1, Trigger_Level + VerticalScrollOffset);
                Gl.glVertex2d(15, Trigger_Level - 5 + VerticalScrollOffset);
                Gl.glEnd();
            }
            // Undoes the scroll shift, so auto measurements, cursors and full-screen text are
            // drawn in unscrolled coordinates.
            Gl.glTranslated(0, -(vScrollBar1.Value - (vScrollBar1.Maximum / 2)), 0);
            if (auto_measurments)
            {
                autoMeas_draw();
            }
            if (Cursors)
            {
                if (CursorDown) Cursor_Down();
            }
            if (FullScreenMode && info_view)
                Info_Paint_FS();
            Gl.glPopMatrix();
            // glFlush pushes the frame's commands out, and invalidating AnT makes the GL control
            // repaint.
            Gl.glFlush();                                                     //информация о кадре передается в буфер для прорисовки
            AnT.Invalidate();
        }
        /// <summary>
        /// Draws the grid only when Grid_ENDis is set, as tick lines or as dots, and then the
        /// centre axes with their finer ticks, in a colour 0.05 brighter.
        /// </summary>
        void Grid_Draw()
        {
            if (Grid_ENDis)
            {
                Gl.glColor3d(0 + GRID_COLOR_R, 0 + GRID_COLOR_G, 0 + GRID_COLOR_B);
                Gl.glLineWidth(Grid_wdth);
                // ScreenH is lowered by 6 only while the minor grid is drawn, and it is raised
                // again below. Both steps must stay paired, or ScreenH would shrink by 6 on every
                // frame.
                Measurements.ScreenH -= 6.0f;
                float x_plus = 1, y_plus = 1;
                // In full screen the ticks are shorter: the vertical half-length becomes 4 / 2 = 2
                // and the horizontal half-length 2 / 1.5.
                if (FullScreenMode) { x_plus = 2.0f; y_plus = 1.5f; }
                if (!Grid_points)
                {
                    Gl.glBegin(Gl.GL_LINES);
                    // Columns are ScreenW / 18 apart, so ScreenW 450 would give columns 25 units
                    // apart. Along each column there is a short vertical tick every ScreenH / 30
                    // between y -256 and 256.
                    for (double i = 0; i < Measurements.ScreenW; i += Measurements.ScreenW / 18)
                    {
                        for (double j = -256; j < 256; j += Measurements.ScreenH / 30)
                        {
                            Gl.glVertex2d(i, j - 4.0f / x_plus);
                            Gl.glVertex2d(i, j + 4.0f / x_plus);
                        }
                    }
                    // Rows are ScreenH / 10 apart, with a short horizontal tick every ScreenW / 54
                    // up to x 446.
                    for (double j = -(Measurements.ScreenH / 2); j < Measurements.ScreenH / 2; j += Measurements.ScreenH / 10)
                    {
                        for (double i = 0; i < 446; i += Measurements.ScreenW / 54)
                        {
                            Gl.glVertex2d(i - 2.0f / y_plus, j);
                            Gl.glVertex2d(i + 2.0f / y_plus, j);
                        }
                    }
                    Gl.glEnd();
                }
                else
                {
                    // In dot mode, the column loops stop before ScreenW / 2 and resume one step
                    // past it. The row loops skip the band around y 0. The centre axes drawn below
                    // fill those places.
                    Gl.glPointSize(Grid_wdth);
                    Gl.glBegin(Gl.GL_POINTS);
                    for (double i = 0; i < Measurements.ScreenW / 2; i += Measurements.ScreenW / 18)
                        for (double j = -256; j < 256; j += Measurements.ScreenH / 40)
                        {
                            Gl.glVertex2d(i, j);
                        }

                    for (double i = Measurements.ScreenW / 2 + Measurements.ScreenW / 18; i <= Measurements.ScreenW; i += Measurements.ScreenW / 18)
                        for (double j = -256; j < 256; j += Measurements.ScreenH / 40)
                        {
                            Gl.glVertex2d(i, j);
                        }

                    for (double j = -(Measurements.ScreenH / 2); j < -(Measurements.ScreenH / 20); j += Measurements.ScreenH / 10)
                    {
                        for (double i = 0; i < 446; i += Measurements.ScreenW / (18 * 4))
                        {
                            Gl.glVertex2d(i, j);
                        }
                    }
                    for (double j = Measurements.ScreenH / 10; j <= Measurements.ScreenH / 2; j += Measurements.ScreenH / 10)
                    {
                        for (double i = 0; i < 446; i += Measurements.ScreenW / (18 * 4))
                        {
                            Gl.glVertex2d(i, j);
                        }
                    }
                    Gl.glEnd();
                }
                Measurements.ScreenH += 6.0f;
                Gl.glColor3d(0.05 + GRID_COLOR_R, 0.05 + GRID_COLOR_G, 0.05 + GRID_COLOR_B);
                Gl.glLineWidth(Grid_wdth);
                Gl.glBegin(Gl.GL_LINES);
                // The centre axes are a vertical line at ScreenW / 2 over the full height and a
                // horizontal line at y 0 from x 0 to 440. Ticks cross them every ScreenW / 36 (±8
                // units) and every ScreenH / 20 (±3 units).
                Gl.glVertex2d(Measurements.ScreenW / 2, -(Measurements.ScreenH / 2)); Gl.glVertex2d(Measurements.ScreenW / 2, (Measurements.ScreenH / 2));
                Gl.glVertex2d(0, 0); Gl.glVertex2d(440, 0);
                for (double i = 0; i < Measurements.ScreenW; i += Measurements.ScreenW / 36)
                {
                    Gl.glVertex2d(i, 8); Gl.glVertex2d(i, -8);
                }
                for (double j = -(Measurements.ScreenH / 2); j < Measurements.ScreenH / 2; j += Measurements.ScreenH / 20)
                {
                    Gl.glVertex2d(Measurements.ScreenW / 2 - 3, j); Gl.glVertex2d(Measurements.ScreenW / 2 + 3, j);
                }
                Gl.glEnd();
            }
        }
        /// <summary>
        /// The grid width is parsed from the combo text, split at commas, spaces and dots. Empty
        /// pieces and groups that fail IsAllDigits are skipped, and each accepted group alternately
        /// fills val1 and val2. Either count of groups gives val1 + val2 / 10, so a lone "3" gives
        /// 3.0 and "1.5" gives 1.5. A group outside the short range makes short.Parse throw.
        /// </summary>
        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Dots and commas both count as separators, so "1.5" and "1,5" give the same width.
            char[] delimiterChars = { ',', ' ', '.' };
            string[] words = toolStripComboBox1.Text.Split(delimiterChars);
            int val1 = 0, val2 = 0;
            int no = 0;
            int number;
            foreach (string s in words)
                if (s.Length > 0)
                    if (IsAllDigits(s))
                    {
                        number = short.Parse(s);
                        if (no == 0)
                        {
                            no = 1; val1 = number;
                        }
                        else
                        {
                            no = 0; val2 = number;
                        }
                    }
            if (no == 1) Grid_wdth = (float)val1 + val2 / 10.0f;
            else Grid_wdth = (float)val1 + val2 / 10.0f;
            // The parsed width is saved to user settings and the scene is redrawn at once, so the
            // new grid shows without waiting for another redraw.
            Properties.Settings.Default.Grid_Defoult_width = Grid_wdth;
            Properties.Settings.Default.Save();
            Draw();
        }
        private void Info_Paint_FS()
        {
            // Full-screen text is always drawn in the small font. The caller's choice is kept here
            // and put back at the end.
            bool buf_info = info_cursor_text_width;
            info_cursor_text_width = false;
            // When cursors are not being dragged, the +256 lift from Draw is undone, so the text y
            // values count from the unlifted origin. The glPopMatrix in Draw discards this
            // translation afterwards.
            if (!Cursors || !CursorDown)
            {
                Gl.glTranslated(0, -256, 0);
            }
            // Rebuilds timeA, timeB, Volt_A and Volt_B before they are printed at the bottom of
            // each column.
            times();
            Gl.glColor3d(A_COLOR_R, A_COLOR_G, A_COLOR_B);
            PrintText2D(8, 50, "CH A"); 
            // In FFT mode each channel shows only its frequency. Otherwise it shows the cursor
            // deltas dX and dY and the frequency, stacked 10 units apart.
            if (FFT_ON)
            {
                PrintText2D(8, 48, "FREQUENCY:");
                PrintText2D(50, 48, Measurements.frencuery_A + Measurements.frencuery_time_A);
            }
            else
            {
                PrintText2D(8, 40, "dXA:");        PrintText2D(30, 40, Measurements.TimeDeltaA);
                PrintText2D(8, 30, "dYA:");        PrintText2D(30, 30, Measurements.A_Y2_Y1);
                PrintText2D(8, 20, "FRQ:");        PrintText2D(30, 20, Measurements.frencuery_A + Measurements.frencuery_time_A);
            }
            Gl.glColor3d(1, 1, 1);
            PrintText2D(8, 10, "XA:  "+ timeA +"/div  YA: " + Volt_A);

            Gl.glColor3d(B_COLOR_R, B_COLOR_G, B_COLOR_B);
            PrintText2D(358, 50, "CH B");
            if (FFT_ON)
            {
                PrintText2D(358, 48, "FREQUENCY:");
                PrintText2D(400, 48, Measurements.frencuery_B + Measurements.frencuery_time_B);
            }
            else
            {
                PrintText2D(358, 40, "dXB:");        PrintText2D(380, 40, Measurements.TimeDeltaB);
                PrintText2D(358, 30, "dYB:");        PrintText2D(380, 30, Measurements.B_Y2_Y1);
                PrintText2D(358, 20, "FRQ:");        PrintText2D(380, 20, Measurements.frencuery_B + Measurements.frencuery_time_B);
            }
            Gl.glColor3d(1, 1, 1);
            PrintText2D(358, 10, "XB:  " +timeB + "/div  YB: " + Volt_B);

            info_cursor_text_width = buf_info;
        }
        public void InfoPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // The channel header boxes take their colours from myPen_A and myPen_B, so they match
            // the pens set up for each channel.
            Pen myPen = new Pen(Color.White, 1);
            SolidBrush mySolidBrush_CHA = new SolidBrush(Color.Red);
            SolidBrush mySolidBrush_CHB = new SolidBrush(Color.Green);
            SolidBrush myBrush = new SolidBrush(Color.White);
            SolidBrush myBrush1 = new SolidBrush(Color.White);

            mySolidBrush_CHA.Color = myPen_A.Color;
            mySolidBrush_CHB.Color = myPen_B.Color;

            times();
            e.Graphics.FillRectangle(mySolidBrush_CHA, 8, 2, 35, 15);
            e.Graphics.FillRectangle(mySolidBrush_CHB, 328, 2, 35, 15);
            e.Graphics.DrawString("Ch_A", MyFont, myBrush, new PointF(10.0F, 3.0F));
            e.Graphics.DrawString("Ch_B", MyFont, myBrush1, new PointF(330.0F, 3.0F));
            // In FFT mode only the cursor labels and the frequency are drawn for each channel.
            // Otherwise both channels show cursor coordinates, deltas and frequency, with a white
            // line at x 300 between them.
            if (FFT_ON)
            {
                e.Graphics.DrawString("CURSOR 1:", MyFont, new SolidBrush(Color.LightBlue), new PointF(8.0F, 22.0F));
                e.Graphics.DrawString("CURSOR 2:", MyFont, mySolidBrush_CHA, new PointF(8.0F, 35.0F));
                e.Graphics.DrawString("FREQUENCY:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(8.0F, 48.0F));
                e.Graphics.DrawString(Measurements.frencuery_A + Measurements.frencuery_time_A, MyFont, myBrush, new PointF(90.0F, 48.0F));

                e.Graphics.DrawString("CURSOR 1:", MyFont, new SolidBrush(Color.LightBlue), new PointF(398.0F, 22.0F));
                e.Graphics.DrawString("CURSOR 2:", MyFont, mySolidBrush_CHA, new PointF(398.0F, 35.0F));
                e.Graphics.DrawString("FREQUENCY:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(398.0F, 48.0F));
                e.Graphics.DrawString(Measurements.frencuery_B + Measurements.frencuery_time_B, MyFont, myBrush, new PointF(488.0F, 48.0F));
            }
            else
            {
                e.Graphics.DrawString("CURSOR 1:", MyFont, new SolidBrush(Color.LightBlue), new PointF(8.0F, 22.0F));
                e.Graphics.DrawString(Measurements.coord_Cursor1.Xa + "   " + Measurements.coord_Cursor1.Ya, MyFont, myBrush, new PointF(80.0F, 22.0F));
                e.Graphics.DrawString("CURSOR 2:", MyFont, mySolidBrush_CHA, new PointF(8.0F, 35.0F));
                e.Graphics.DrawString(Measurements.coord_Cursor2.Xa + "   " + Measurements.coord_Cursor2.Ya, MyFont, myBrush, new PointF(80.0F, 35.0F));
                e.Graphics.DrawString("dXA:", MyFont, new SolidBrush(Color.LightBlue), new PointF(188.0F, 22.0F));
                e.Graphics.DrawString(Measurements.TimeDeltaA, MyFont, myBrush, new PointF(220.0F, 22.0F));
                e.Graphics.DrawString("dYA:", MyFont, mySolidBrush_CHA, new PointF(188.0F, 35.0F));
                e.Graphics.DrawString(Measurements.A_Y2_Y1, MyFont, myBrush, new PointF(220.0F, 35.0F));
                e.Graphics.DrawString("FRQ:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(8.0F, 48.0F));
                e.Graphics.DrawString(Measurements.frencuery_A + Measurements.frencuery_time_A, MyFont, myBrush, new PointF(80.0F, 48.0F));

                e.Graphics.DrawLine(myPen, 300, 0, 300, 70);

                e.Graphics.DrawString("CURSOR 1:", MyFont, new SolidBrush(Color.LightBlue), new PointF(328.0F, 22.0F));
                e.Graphics.DrawString(Measurements.coord_Cursor1.Xb + "   " + Measurements.coord_Cursor1.Yb, MyFont, myBrush, new PointF(400.0F, 22.0F));
                e.Graphics.DrawString("CURSOR 2:", MyFont, mySolidBrush_CHA, new PointF(328.0F, 35.0F));
                e.Graphics.DrawString(Measurements.coord_Cursor2.Xb + "   " + Measurements.coord_Cursor2.Yb, MyFont, myBrush, new PointF(400.0F, 35.0F));
                e.Graphics.DrawString("dXB:", MyFont, new SolidBrush(Color.LightBlue), new PointF(508.0F, 22.0F));
                e.Graphics.DrawString(Measurements.TimeDeltaB, MyFont, myBrush, new PointF(540.0F, 22.0F));
                e.Graphics.DrawString("dYB:", MyFont, mySolidBrush_CHA, new PointF(508.0F, 35.0F));
                e.Graphics.DrawString(Measurements.B_Y2_Y1, MyFont, myBrush, new PointF(540.0F, 35.0F));
                e.Graphics.DrawString("FRQ:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(328.0F, 48.0F));
                e.Graphics.DrawString(Measurements.frencuery_B + Measurements.frencuery_time_B, MyFont, myBrush, new PointF(400.0F, 48.0F));
            }
            
            // The scale strings come from the times() call above, so they match the current
            // scaling.
            e.Graphics.DrawString("XA:  " + timeA +"/div  YA: " + Volt_A, MyFont, myBrush, new PointF(50.0F, 3.0F));
            e.Graphics.DrawString("XB:  " + timeB + "/div  YB: " + Volt_B, MyFont, myBrush1, new PointF(370.0F, 3.0F));
        }
        /// <summary>
        /// For channel A, v = Sweep_divisor / (ScalingAX * Interlive_on_cooficient), and the
        /// threshold tests use v * 500. If v is 5000, 2.5e6 ≥ 1e6 gives "2.5 ms". If v is 10, 5000
        /// ≥ 1000 gives "5 us". If v is 1, it gives "500 ns". Channel B follows the same steps with
        /// ScalingBX.
        /// </summary>
        void times()
        {
            if (Measurements.Sweep_divisor / (Measurements.ScalingAX * Measurements.Interlive_on_cooficient) * 500.0f >= 1000000.0f)
                timeA = (Measurements.Sweep_divisor / (Measurements.ScalingAX * Measurements.Interlive_on_cooficient) / 2 / 1000.0f).ToString() + " ms";
            else
            if (Measurements.Sweep_divisor / (Measurements.ScalingAX * Measurements.Interlive_on_cooficient) * 500.0f >= 1000.0f)
                timeA = (Measurements.Sweep_divisor / (Measurements.ScalingAX * Measurements.Interlive_on_cooficient) / 2).ToString() + " us";
            else
                timeA = (Measurements.Sweep_divisor / (Measurements.ScalingAX * Measurements.Interlive_on_cooficient) / 2 * 1000.0f).ToString() + " ns";

            if (Measurements.Sweep_divisor / (Measurements.ScalingBX * Measurements.Interlive_on_cooficient) * 500.0f >= 1000000.0f)
                timeB = (Measurements.Sweep_divisor / (Measurements.ScalingBX * Measurements.Interlive_on_cooficient) / 2 / 1000.0f).ToString() + " ms";
            else
                if (Measurements.Sweep_divisor / (Measurements.ScalingBX * Measurements.Interlive_on_cooficient) * 500.0f >= 1000.0f)
                    timeB = (Measurements.Sweep_divisor / (Measurements.ScalingBX * Measurements.Interlive_on_cooficient) / 2).ToString() + " us";
                else
                    timeB = (Measurements.Sweep_divisor / (Measurements.ScalingBX * Measurements.Interlive_on_cooficient) / 2 * 1000.0f).ToString() + " ns";

            // m = Volt_A_DIV * 200 / ScalingAY is in millivolts. If Volt_A_DIV is 10 and ScalingAY
            // is 1, m is 2000, which prints as "2 V/div". If Volt_A_DIV is 2, it prints "400
            // mV/div".
            if (Measurements.Volt_A_DIV * 200.0f / Measurements.ScalingAY >= 1000.0f)
                Volt_A = (Measurements.Volt_A_DIV / Measurements.ScalingAY / 5.0f).ToString() + " V/div";
            else
                Volt_A = (Measurements.Volt_A_DIV * 200.0f / Measurements.ScalingAY).ToString() + " mV/div";

            if (Measurements.Volt_B_DIV * 200.0f / Measurements.ScalingBY >= 1000.0f)
                Volt_B = (Measurements.Volt_B_DIV / Measurements.ScalingBY / 5.0f).ToString() + " V/div";
            else
                Volt_B = (Measurements.Volt_B_DIV * 200.0f / Measurements.ScalingBY).ToString() + " mV/div";

        }

        private void TriggerInfoPictureBox_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush mySolidBrush_yes = new SolidBrush(Color.Red);
            SolidBrush mySolidBrush_no = new SolidBrush(Color.Green);
            SolidBrush myBrush = new SolidBrush(Color.White);
            SolidBrush myBrush1 = new SolidBrush(Color.White);
            SolidBrush mySolidBrush_CHA = new SolidBrush(Color.Red);
            SolidBrush mySolidBrush_CHB = new SolidBrush(Color.White);

            mySolidBrush_CHA.Color = myPen_A.Color;
            mySolidBrush_CHB.Color = myPen_B.Color;

            Font myFont = new Font("Times New Roman", 10);
            float sweep = Measurements.Sweep_divisor / Measurements.ScalingAX;
            float sweep_B = Measurements.Sweep_divisor / Measurements.ScalingBX;
            float volt = Volt_A_DIV * 250.0f / Measurements.ScalingAY;
            float volt_B = Volt_B_DIV * 250.0f / Measurements.ScalingBY;
            //Trigger view---------------------
            String sourse_txt;
            // Channel A wins when both source flags are set. The source box takes that channel
            // button's text colour, and turns dark gray with "None(OFF)" when neither flag is set.
            if (Sourse_A)
            {
                mySolidBrush_yes.Color = ChanelAbutton.ForeColor;
                sourse_txt = "Chanel A";
                myBrush1.Color = Color.White;
            }
            else
                if (Sourse_B)
                {
                    mySolidBrush_yes.Color = ChanelBbutton.ForeColor;
                    sourse_txt = "Chanel B";
                    myBrush1.Color = Color.White;
                }
                else 
                {
                    mySolidBrush_yes.Color = Color.DarkGray;
                    sourse_txt = "None(OFF)";
                    myBrush1.Color = Color.White;
                }
            e.Graphics.FillRectangle(mySolidBrush_yes, 8, 2, 114, 16);
            mySolidBrush_CHA = new SolidBrush(Color.Red);
            mySolidBrush_CHB = new SolidBrush(Color.White);
            e.Graphics.DrawString("TRIGGER  Sourse :", myFont, myBrush, new PointF(10.0F, 2.0F));
            // Level is shown as the raw Trigger_Level value, the same one used for the trigger
            // line and arrow.
            e.Graphics.DrawString(sourse_txt+ "     Level: "+Trigger_Level.ToString(), myFont, myBrush1, new PointF(124.0F, 2.0F));
        }
        void Info_Refresh()
        {
            Point2D coordCurs;
            coordCurs = new Point2D();
            // Measurements.Cursor is set before both Cursors calls, so each call runs with this
            // mode.
            Measurements.Cursor = 0x02;
            // Cursor pixel positions are turned into data units. Y is flipped through ScreenH -
            // yA, because pixel y grows downward. Only the A-channel pixel fields are read, for
            // both cursors.
            coordCurs.X = Measurements.pntCoordCursor1.xA / Measurements.devX;
            coordCurs.Y = (Measurements.ScreenH - Measurements.pntCoordCursor1.yA) / Measurements.devY;
            Measurements.Cursors(coordCurs, ref IOBuf_A, ref IOBuf_B);

            coordCurs.X = Measurements.pntCoordCursor2.xA / Measurements.devX;
            coordCurs.Y = (Measurements.ScreenH - Measurements.pntCoordCursor2.yA) / Measurements.devY;
            Measurements.Cursors(coordCurs, ref IOBuf_A, ref IOBuf_B);
            // Refresh repaints the info panel at once, so it shows the values just computed.
            InfoPictureBox.Refresh();
        }

        private void enableInfoViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // info_view follows the item's Checked state as it is when the handler runs. Draw only
            // shows full-screen text when both info_view and FullScreenMode are set.
            if (enableInfoViewToolStripMenuItem.Checked) info_view = true;
            else info_view = false;
        }

        private void pointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One handler serves both grid-style items and tells them apart by Name. Any sender
            // other than the points item selects lines. The sender must be a ToolStripMenuItem, or
            // the cast yields null and reading Name throws.
            if ((sender as ToolStripMenuItem).Name == "pointsToolStripMenuItem")
            {
                pointsToolStripMenuItem.Checked = true;
                linesToolStripMenuItem.Checked = false;
                Grid_points = true;
            }
            else
            {
                pointsToolStripMenuItem.Checked = false;
                linesToolStripMenuItem.Checked = true;
                Grid_points = false;
            }
        }

        private void fullScreenModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the mode, and ScreenMode then applies the new layout.
            FullScreenMode = !FullScreenMode;
            ScreenMode(FullScreenMode);
            if (FullScreenMode) fullScreenModeToolStripMenuItem.Checked = true;
            else fullScreenModeToolStripMenuItem.Checked = false;
        }

        void ScreenMode(bool fullscreen)
        {
            FullScreenMode = fullscreen;
            // Full screen hides the side panels, status strip and scroll bar, removes the border
            // and maximises the form. The window is maximised before AnT's height is taken from
            // the form height, so the control fills the maximised window below the toolbar.
            if (FullScreenMode)
            {
                TriggerInfoPictureBox.Visible = false;
                InfoPictureBox.Visible = false;
                groupBox2.Visible = false;
                groupBox3.Visible = false;
                groupBox6.Visible = false;
                statusStrip1.Visible = false;
                vScrollBar1.Visible = false;
                Correct_Zero_groupBox.Visible = false;
                // Full screen switches PrintText2D to the 18-point font. Windowed mode switches it
                // back below.
                info_cursor_text_width = true;
                toolStripButton1.Visible = true;
                fullScreenModeToolStripMenuItem.Checked = true;
                HardwaretoolStripDropDownButton.Visible = false;
                label7.Visible = false;
                label8.Visible = false;
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
                AnT.Height = this.Height - toolStrip1.Height;
                AnT.Dock = DockStyle.Bottom;

            }
            else
            {
                // Docking is cleared before AnT's size is set, because a docked control's size is
                // set by its dock. The window then returns to 600 by 364 inside a form of Form_W
                // by Form_H.
                AnT.Dock = DockStyle.None;
                AnT.Width = 600;
                AnT.Height = 364;
                TriggerInfoPictureBox.Visible = true;
                InfoPictureBox.Visible = true;
                groupBox2.Visible = true;
                groupBox3.Visible = true;
                groupBox6.Visible = true;
                statusStrip1.Visible = true;
                vScrollBar1.Visible = true;
                Correct_Zero_groupBox.Visible = true;
                toolStripButton1.Visible = false;
                info_cursor_text_width = false;
                fullScreenModeToolStripMenuItem.Checked = false;
                HardwaretoolStripDropDownButton.Visible = true;
                label7.Visible = true;
                label8.Visible = true;
                WindowState = FormWindowState.Normal;
                FormBorderStyle = FormBorderStyle.Fixed3D;
                this.Width = Form_W; this.Height = Form_H;
            }
            // Runs after every layout change, so the GL scene is resized for the control's new
            // size.
            ResizeGlScene();
        }

        private void Form_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape always leaves full screen, and does no harm in windowed mode.
            if (e.KeyCode == Keys.Escape)
            {
                ScreenMode(false);
            }
        }
        
        void Form_Resize(object sender, EventArgs e)
        {
            // The scene is resized first and redrawn second, so each redraw after a resize uses
            // the new size.
            ResizeGlScene();
            DrawGlScene();
        }
    }
}
