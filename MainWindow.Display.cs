/*
 * Draws the oscilloscope screen background with OpenGL and keeps the text panels and the
 * auto-measurement marker strip in step with it. DrawGlScene clears the scene and calls Grid_Draw,
 * which lays a dotted or dashed grid and a tick-marked axis cross in scene units;
 * Draw_automeasurments_area shades the band between the two markers. The marker strip's mouse
 * handlers share the marker X positions, above_the_cursor and the Cursor_*_Region_Click flags:
 * MouseMove sets the hover state, MouseDown latches it into a grab, and MouseUp releases it.
 * times() turns the Measurements scale factors into the timeA/timeB and Volt_A/Volt_B strings that
 * both the GDI+ info panel and the full-screen GL overlay print, so it runs before either draws
 * text. ScreenMode switches between the full-screen and windowed layouts, resets the markers and
 * resizes the GL scene.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;
using Tao.OpenGl;
using Tao.FreeGlut;
using Tao.Platform.Windows;

namespace ElteMex
{
    public partial class MainWindow : Form
    {
        #region Drawing
        /// <summary>
        /// Draws nothing unless Grid_ENDis is set. Coordinates are scene units with x starting at 0
        /// on the left and y centred on 0, so rows run from -ScreenH/2 to +ScreenH/2.
        /// </summary>
        private void Grid_Draw()  //Open GL//
        {
            if (Grid_ENDis)
            {
                
                /*************************** Draw GRID ********************************/
                Gl.glColor3d(0.0f + GRID_COLOR_R, 0.0f + GRID_COLOR_G, 0.0f + GRID_COLOR_B);  // Set Line color
                // Just after this, ScreenH is reduced by 6 for the whole grid and frame, and every
                // height-derived step below uses the reduced value; it is added back at the very
                // end of this branch.
                Gl.glLineWidth(Grid_wdth);
                /********************** View grid WITH DOTS or WITH LINES **************/
                Measurements.ScreenH -= 6;
                float Width_Scale; //use to decrise F1_thickness in Full_Screen_mode
                float Height_Scale; //use to decrise F2_thickness in Full_Screen_mode
                if (Grid_points == false) // Grid == line
                {
                    /***********************************************************************/
                    //Vertical lines//
                    Gl.glBegin(Gl.GL_LINES);

                    Width_Scale = 1.0f;
                    Height_Scale = 1.0f;
                    // In full screen the dashes get shorter: vertical dashes go from a half-length
                    // of 2 to 1 (2/2.0), and horizontal dashes from 1 to about 0.67 (1/1.5).
                    if (FS)
                    {
                        Width_Scale = 2.0f;
                        Height_Scale = 1.5f;
                    }
                    // Vertical grid lines are columns of short dashes: columns every ScreenW/18
                    // from x = 0, dashes every ScreenH/30 between y = -256 and 256. For example,
                    // with ScreenW = 540 a column sits every 30 units, at 0, 30, up to 510.
                    for (double i = 0; i < Measurements.ScreenW; i += Measurements.ScreenW / 18.0)
                        for (double j = -256; j < 256; j += Measurements.ScreenH / 30.0)
                        {
                            Gl.glVertex2d(i, j - (2.0f / Width_Scale));
                            Gl.glVertex2d(i, j + (2.0f / Width_Scale));
                        }
                    //Horizontal lines//
                    for (double j = -Measurements.ScreenH / 2; j < Measurements.ScreenH / 2; j += Measurements.ScreenH / 10)
                        for (double i = 0; i < 446; i += Measurements.ScreenW / 54)
                        {
                            // Horizontal grid lines are rows every ScreenH/10 starting at
                            // -ScreenH/2, each made of dashes every ScreenW/54 up to x = 446, with
                            // a half-length of 1/Height_Scale.
                            Gl.glVertex2d(i - (1.0f / Height_Scale), j);
                            Gl.glVertex2d(i + (1.0f / Height_Scale), j);
                        }
                    // Both vertical and horizontal dashes share this one GL_LINES batch, so every
                    // vertex between the glBegin and this glEnd must come in pairs.
                    Gl.glEnd();
                    /***********************************************************************/
                }
                else  
                {
                    // In dot mode the point size follows Grid_wdth, just as the line width does in
                    // line mode.
                    Gl.glPointSize(Grid_wdth);
                    Gl.glBegin(Gl.GL_POINTS);
                    // Dot columns every ScreenW/18 are drawn in two halves. This loop stops before
                    // ScreenW/2 and the next starts one step past it, so no dot column lands on
                    // the centre, where the solid vertical axis is drawn. Dots in a column are
                    // ScreenH/40 apart, closer than the ScreenH/30 dashes of line mode.
                    for (double i = 0; i < Measurements.ScreenW / 2; i += Measurements.ScreenW / 18.0)
                        for (double j = -256; j < 256; j += Measurements.ScreenH / 40)
                        {
                            Gl.glVertex2d(i, j);
                        }
                    for (double i = Measurements.ScreenW / 2 + Measurements.ScreenW / 18.0; i <= Measurements.ScreenW; i += Measurements.ScreenW / 18.0)
                        for (double j = -256; j < 256; j += Measurements.ScreenH / 40)
                        {
                            Gl.glVertex2d(i, j);
                        }
                    // Dot rows run up to -ScreenH/10 and resume at +ScreenH/10. The middle row is
                    // left to the solid horizontal axis drawn under "Frame".
                    for (double j = -Measurements.ScreenH / 2; j < -Measurements.ScreenH / 20; j += Measurements.ScreenH / 10)
                        for (double i = 0; i < 446; i += Measurements.ScreenW / 72)
                        {
                            // Dot rows use a finer ScreenW/72 spacing along x, up to x = 446.
                            Gl.glVertex2d(i, j);
                        }
                    for (double j = Measurements.ScreenH / 10; j <= Measurements.ScreenH / 2; j += Measurements.ScreenH / 10)
                        for (double i = 0; i < 446; i += Measurements.ScreenW / 72)
                        {
                            Gl.glVertex2d(i, j);
                        }
                    Gl.glEnd();
                }
                /***********************     Frame    **********************************/
                Gl.glColor3d( 0.05f + GRID_COLOR_R, 0.05f + GRID_COLOR_G , 0.05f + GRID_COLOR_B);  
                // The frame colour set just above is 0.05 brighter than the grid in each channel,
                // so the axes stand out at the same width.
                Gl.glLineWidth(Grid_wdth);
                Gl.glBegin(Gl.GL_LINES);
                // Vertical axis at the screen centre, from the bottom edge to 10 units past the
                // top.
                Gl.glVertex2d(Measurements.ScreenW / 2, -(Measurements.ScreenH / 2));
                Gl.glVertex2d(Measurements.ScreenW / 2, Measurements.ScreenH / 2 + 10); //+10 for permanent interpoletion the regime Sweep
                /****************************************************/
                Gl.glVertex2d(0, 0); //Y2_line
                Gl.glVertex2d(450, 0);
                // Ticks along the horizontal axis every ScreenW/36, twice as dense as the grid
                // columns. Every second tick after the first (dash 2, 4, ...) falls on a grid
                // column and is drawn ±4 long, and the rest ±3. With ScreenW = 540, ticks sit
                // every 15 units, the long ones at 30, 60 and so on; the tick at x = 0 is short
                // because dash is 0 there.
                int dash = 0;
                for (double i = 0; i < Measurements.ScreenW; i += Measurements.ScreenW / 36)
                {
                    if (dash != 0 && dash % 2 == 0)  //highlight the lines that delimit each square
                    {
                        Gl.glVertex2d(i, 4); //X2 for width == 5 number of dasches
                        Gl.glVertex2d(i, -4);
                    }
                    else
                    {
                        Gl.glVertex2d(i, 3); //X1 for width == 4 number of dasches
                        Gl.glVertex2d(i, -3);
                    }
                    dash++;
                }
                dash = 0;
                // Ticks on the vertical axis every ScreenH/20 from the bottom edge, straddling the
                // centre line. Even ticks after the first coincide with the ScreenH/10 grid rows
                // and reach ±3 across the axis; the others reach ±2.
                for (double i = -(Measurements.ScreenH / 2); i < Measurements.ScreenH / 2; i += Measurements.ScreenH / 20)
                {
                    if (dash != 0 && dash % 2 == 0)  //highlight the lines that delimit each square
                    {
                        Gl.glVertex2d(Measurements.ScreenW / 2 - 3, i); //X2 for height == 5 number of dasches
                        Gl.glVertex2d(Measurements.ScreenW / 2 + 3, i);
                    }
                    else
                    {
                        Gl.glVertex2d(Measurements.ScreenW / 2 - 2, i); //X1 for height == 4 number of dasches
                        Gl.glVertex2d(Measurements.ScreenW / 2 + 2, i);
                    }
                    dash++;
                }
                Gl.glEnd();
                // Puts back the 6 taken off ScreenH at the start of the branch. It must stay
                // paired with that subtraction inside the same Grid_ENDis branch, or ScreenH would
                // shrink by 6 on every redraw.
                Measurements.ScreenH += 6;
            }
        }
        /// <summary>
        /// Shades the band between markers A and B, in a colour 0.15 brighter per channel than the
        /// background, over the full y range of ±255. Marker X values are pixels in the marker
        /// strip, and multiplying them by Measurements.devX gives the scene x. Back_Color's 0-255
        /// channels are divided by 255 because glColor3d takes values from 0 to 1.
        /// </summary>
        private void Draw_automeasurments_area()
        {
          double backColor_R = Back_Color.Color.R / 255.0;
          double backColor_G = Back_Color.Color.G / 255.0;
          double backColor_B = Back_Color.Color.B / 255.0;
           
            Gl.glColor3d(backColor_R + 0.15, backColor_G + 0.15, backColor_B + 0.15);
            Gl.glBegin(Gl.GL_POLYGON);
            Gl.glVertex2d( (float) (Measurements.devX * Displase_autoMeas_A_X), 255);
            Gl.glVertex2d( (float) (Measurements.devX * Displase_autoMeas_B_X), 255);
            Gl.glVertex2d( (float) (Measurements.devX * Displase_autoMeas_B_X), -255);
            Gl.glVertex2d( (float) (Measurements.devX * Displase_autoMeas_A_X), -255);
            Gl.glEnd();
        }
        
        #endregion

        #region Methods
        /****************************************************************************/

        private void Cursors_Region_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // above_the_cursor is the hover state left by the last MouseMove: 0 for none, 1 for
            // marker A, 2 for marker B. A press away from both markers clears both grab flags; a
            // press on a marker grabs only that one.
            switch (above_the_cursor)
            {
                case 0:
                {
                    Cursor_A_Region_Click = false;
                    Cursor_B_Region_Click = false;
                    break;
                }
                case 1:
                {
                    Cursor_A_Region_Click = true;
                    break;
                }
                case 2:
                {
                    Cursor_B_Region_Click = true;
                    break;
                }

            }
        }
        private void Cursors_Region_pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // While a marker is grabbed, it first takes the raw mouse X. Then the hover state and
            // pointer shape are updated, and last the markers are held apart and clamped into the
            // strip.
            if(Cursor_A_Region_Click)
            {
                
                // The raw mouse X is taken first and corrected by the separation and edge rules
                // further down, before Draw() sees it.
                Displase_autoMeas_A_X = e.X;
            }
            else 
                if (Cursor_B_Region_Click)
                {
                    
                    Displase_autoMeas_B_X= e.X;
                }
          
            // The resize pointer is set first and switched back to Default only when the mouse is
            // near neither marker. The strict test on both sides catches an X within 2 pixels of a
            // marker, and marker A is tested before B.
            Cursors_Region_pictureBox.Cursor = System.Windows.Forms.Cursors.SizeWE;
            above_the_cursor = 0;
            if (e.X > (Displase_autoMeas_A_X - 3) && e.X < (Displase_autoMeas_A_X + 3))
                above_the_cursor = 1;
            else
                if (e.X > (Displase_autoMeas_B_X - 3) && e.X < (Displase_autoMeas_B_X + 3))
                    above_the_cursor = 2;
                else
                    Cursors_Region_pictureBox.Cursor = System.Windows.Forms.Cursors.Default;


            // Keeps B at least 5 pixels to the right of A. A is stopped 5 short of B only while A
            // is being dragged; otherwise B is pushed. Example: with B at 300, dragging A to 310
            // sets A to 295; with A at 300, dragging B to 298 sets B to 305.
            if (Displase_autoMeas_A_X > Displase_autoMeas_B_X - 5 && Cursor_A_Region_Click == true) Displase_autoMeas_A_X = Displase_autoMeas_B_X - 5;
            if (Displase_autoMeas_B_X < Displase_autoMeas_A_X + 5) Displase_autoMeas_B_X = Displase_autoMeas_A_X + 5;

            // Each marker is then clamped to the range 5 to Width-5 of the strip. For example, on
            // a 600-pixel strip an A dragged to 2 becomes 5, and one dragged to 598 becomes 595.
            if (Displase_autoMeas_A_X <= 5)
            {
                Displase_autoMeas_A_X = 5;
            }
            else if (Displase_autoMeas_A_X >= Cursors_Region_pictureBox.Width - 5)
            {
                Displase_autoMeas_A_X = Cursors_Region_pictureBox.Width - 5;
            }

            if (Displase_autoMeas_B_X <= 5)
            {
                Displase_autoMeas_B_X = 5;
            }
            else if (Displase_autoMeas_B_X >= Cursors_Region_pictureBox.Width - 5)
            {
                Displase_autoMeas_B_X = Cursors_Region_pictureBox.Width - 5;
            }
            // Redraws the scope and repaints the strip only while a marker is held. Plain hovering
            // changes only the mouse pointer shape.
            if (Cursor_A_Region_Click || Cursor_B_Region_Click)
            {
                Draw();
                Cursors_Region_pictureBox.Refresh();
            }
        }
        private void Cursors_Region_pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button anywhere ends any drag; above_the_cursor keeps its value until
            // the next move.
            Cursor_A_Region_Click = false;
            Cursor_B_Region_Click = false;
        }
        private void Cursors_Region_pictureBox_Paint(object sender, PaintEventArgs e)
        {
             /////////////////<AUTO_MEASUREMENTS>////////////////////
            BrushA_Cursors_Region = new SolidBrush(Color.LightSkyBlue);
            BrushB_Cursors_Region = new SolidBrush(Color.LightGreen);
            // Each marker is a filled bar 2 pixels wide (X-1 to X+1) and 12 pixels tall, the strip
            // height set in full screen: light sky blue for A, light green for B. The brushes are
            // created anew on each paint and stored in the fields.
            Point[] CursorA = {
                                   new Point( Displase_autoMeas_A_X - 1, 0),
                                   new Point( Displase_autoMeas_A_X - 1, 12),
                                   new Point( Displase_autoMeas_A_X + 1, 12),
                                   new Point( Displase_autoMeas_A_X + 1, 0)
                              };
            e.Graphics.FillPolygon(BrushA_Cursors_Region, CursorA);

            Point[] CursorB = {  
                                   new Point( Displase_autoMeas_B_X - 1, 0),
                                   new Point( Displase_autoMeas_B_X - 1, 12),
                                   new Point( Displase_autoMeas_B_X + 1, 12),
                                   new Point( Displase_autoMeas_B_X + 1, 0)
                              };
            e.Graphics.FillPolygon(BrushB_Cursors_Region, CursorB);
            ////////////////</AUTO_MEASUREMENTS>///////////////////
        }


        /// <summary>
        /// Prints the readouts over the GL scene in full screen with PrintText2D, in the same
        /// layout as the windowed panel: channel A labels at x = 8 with values at x = 30, channel B
        /// labels at x = 358 with values at x = 380, and rows from y = 50 down to y = 10.
        /// </summary>
        private void Info_Paint_FS()  //Info on the OpenGl picture at FS_mode
        {

            // info_cursor_text_width is switched off while this text is printed and restored to
            // its saved value on exit.
            bool Save_to_Info_cursor_text_width = info_cursor_text_width;
            info_cursor_text_width = false;
            // The downward shift is skipped only when both Cursors and CursorDown are true.
            if (Cursors == false || CursorDown == false)  // no Translate for the text after the Cursor Drag
            {
                Gl.glTranslated(0, -256, 0); //as is accept that in FS 800/2=400 > 512/2=256 => 
                                             //then for +(512-256) or -(512-256)
            }
            times(); //convert sweep value in program for mSec, uSec to correct value
            Gl.glColor3d(A_COLOR_R, A_COLOR_G, A_COLOR_B); //Color for indication of channel A and information about FFT_mode
            PrintText2D(8, 50, "CH A");
            // In FFT mode the frequency is printed at row 48, just under the channel label, in
            // place of the dX, dY and FRQ rows.
            if (FFT_ON)  //if FFT_mode ON
            {
                PrintText2D(8, 48, "FREQUENCY:");
                PrintText2D(50, 48, Measurements.frencuery_A + Measurements.frencuery_time_A); 
            }
            else  //if FFT_mode OFF
            {
                PrintText2D(8, 40, "dXA:");
                PrintText2D(30, 40, Measurements.TimeDeltaA);
                PrintText2D(8, 30, "dYA:");
                PrintText2D(30, 30, Measurements.A_Y2_Y1);
                PrintText2D(8, 20, "FRQ:");
                PrintText2D(30, 20, Measurements.frencuery_A + Measurements.frencuery_time_A);
            }
            Gl.glColor3d(1, 1, 1); //White Color for information about horizontal  and  vertical  sweeps
            // The timebase and volts-per-division text come from timeA and Volt_A, which times()
            // has just refreshed.
            PrintText2D(8, 10, "XA:  " + timeA + "/div  YA: " + Volt_A);

            Gl.glColor3d(B_COLOR_R , B_COLOR_G , B_COLOR_B); //Color for indication of channel B and information about FFT_mode
            PrintText2D(358, 50, "CH B");
            if (FFT_ON) //if FFT_mode ON
            {
                PrintText2D(358, 48, "FREQUENCY:");
                PrintText2D(400, 48, Measurements.frencuery_B + Measurements.frencuery_time_B);
            }
            else //if FFT_mode OFF
            {
                PrintText2D(358, 40, "dXB:");
                PrintText2D(380, 40, Measurements.TimeDeltaB);
                PrintText2D(358, 30, "dYB:");
                PrintText2D(380, 30, Measurements.B_Y2_Y1);
                PrintText2D(358, 20, "FRQ:");
                PrintText2D(380, 20, Measurements.frencuery_B + Measurements.frencuery_time_B);
            }
            Gl.glColor3d(1, 1, 1);      //White Color for information about horizontal  and vertical  sweeps
            PrintText2D(358, 10, "XB:  " + timeB + "/div  YB: " + Volt_B);
            info_cursor_text_width = Save_to_Info_cursor_text_width;
        }
       
        public void InfoPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Draws the windowed readout panel with GDI+: a coloured swatch and label for each
            // channel at the top, then three rows at y = 22, 35 and 48 whose content depends on
            // FFT_ON. The swatch colours follow the channel pens myPen_A and myPen_B.
            SolidBrush Brush_A = new SolidBrush(Color.Red);
            SolidBrush Brush_B = new SolidBrush(Color.Green);
            SolidBrush White_Brush_A = new SolidBrush(Color.White);
            SolidBrush White_Brush_B = new SolidBrush(Color.White);
            Brush_A.Color = myPen_A.Color;
            Brush_B.Color = myPen_B.Color;
            // Called before any text is drawn, so the headers at the end of this method use
            // current strings.
            times(); //convert sweep value in program for mSec, uSec to correct value
           
            e.Graphics.FillRectangle(Brush_A, 8, 2, 35, 15);
            e.Graphics.FillRectangle(Brush_B, 328, 2, 35, 15);

            e.Graphics.DrawString("Ch_A", MyFont, White_Brush_A, new PointF(10, 3));
            e.Graphics.DrawString("Ch_B", MyFont, White_Brush_B, new PointF(330, 3));

            // FFT mode shows only the cursor labels and the frequency for each channel, with
            // channel B's block shifted right to x = 398.
            if (FFT_ON)
            {
                //info left for Channel A(first)// 
                e.Graphics.DrawString("CURSOR 1:", MyFont, new SolidBrush(Color.LightBlue), new PointF(8, 22 ));
                e.Graphics.DrawString("CURSOR 2:", MyFont, Brush_A, new PointF(8, 35 ));
                e.Graphics.DrawString("FREQUENCY:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(8, 48 ));
                e.Graphics.DrawString(Measurements.frencuery_A + Measurements.frencuery_time_A, MyFont, White_Brush_A, new PointF(90, 48 ));

                //info right for Channel B(second)/
                e.Graphics.DrawString("CURSOR 1:", MyFont, new SolidBrush(Color.LightBlue), new PointF(398, 22));
                e.Graphics.DrawString("CURSOR 2:", MyFont, Brush_A, new PointF(398, 35 ));
                e.Graphics.DrawString("FREQUENCY:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(398, 48 ));
                e.Graphics.DrawString(Measurements.frencuery_B + Measurements.frencuery_time_B, MyFont, White_Brush_A , new PointF(488 , 48 ));
            }
            else
            {
                // Time mode shows each cursor's coordinates from coord_Cursor1 and coord_Cursor2
                // (the A parts on the left, the B parts on the right), the dX and dY between the
                // cursors at x = 188 and 508, and the frequency.
                e.Graphics.DrawString("CURSOR 1:", MyFont, new SolidBrush(Color.LightBlue), new PointF(8 , 22 ));
                e.Graphics.DrawString(Measurements.coord_Cursor1.Xa+ "   " + Measurements.coord_Cursor1.Ya, MyFont, White_Brush_A, new PointF(80 , 22 ));
                e.Graphics.DrawString("CURSOR 2:", MyFont, Brush_A, new PointF(8 , 35 ));
                e.Graphics.DrawString(Measurements.coord_Cursor2.Xa + "   " + Measurements.coord_Cursor2.Ya, MyFont, White_Brush_A, new PointF(80, 35 ));

                e.Graphics.DrawString("dXA:", MyFont, new SolidBrush(Color.LightBlue), new PointF(188 , 22 ));
                e.Graphics.DrawString(Measurements.TimeDeltaA, MyFont, White_Brush_A, new PointF(220 , 22 ));
                e.Graphics.DrawString("dYA:", MyFont, Brush_A, new PointF(188 , 35 ));
                e.Graphics.DrawString(Measurements.A_Y2_Y1, MyFont, White_Brush_A, new PointF(220 , 35 ));
                e.Graphics.DrawString("FRQ:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(8 , 48 ));
                e.Graphics.DrawString(Measurements.frencuery_A + Measurements.frencuery_time_A, MyFont, White_Brush_A, new PointF(80 , 48 ));

                
                // White divider at x = 300 between the channel A and channel B halves.
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.White , 1.0f), 300, 0, 300, 70 );
                /*info right for Channel B(second)*/
                e.Graphics.DrawString("CURSOR 1:", MyFont, new SolidBrush(Color.LightBlue), new PointF(328 , 22 ));
                e.Graphics.DrawString(Measurements.coord_Cursor1.Xb + "   " + Measurements.coord_Cursor1.Yb, MyFont, White_Brush_A, new PointF(400 , 22 ));
                e.Graphics.DrawString("CURSOR 2:", MyFont, Brush_A, new PointF(328 , 35 ));
                e.Graphics.DrawString(Measurements.coord_Cursor2.Xb + "   " + Measurements.coord_Cursor2.Yb, MyFont, White_Brush_A, new PointF(400 , 35 ));

                e.Graphics.DrawString("dXB:", MyFont, new SolidBrush(Color.LightBlue), new PointF(508 , 22 ));
                e.Graphics.DrawString(Measurements.TimeDeltaB, MyFont, White_Brush_A, new PointF(540 , 22 ));
                e.Graphics.DrawString("dYB:", MyFont, Brush_A, new PointF(508 , 35 ));
                e.Graphics.DrawString(Measurements.B_Y2_Y1, MyFont, White_Brush_A, new PointF(540 , 35 ));
                e.Graphics.DrawString("FRQ:", MyFont, new SolidBrush(Color.LemonChiffon), new PointF(328 , 48 ));
                e.Graphics.DrawString(Measurements.frencuery_B + Measurements.frencuery_time_B , MyFont, White_Brush_A, new PointF(400 , 48 ));
            }


            // Headers are drawn last, from the strings that times() set at the start of this
            // method.
            e.Graphics.DrawString("XA:  " + timeA + "/div  YA: " + Volt_A, MyFont, White_Brush_A, new PointF(50, 3));
            e.Graphics.DrawString("XB:  " + timeB + "/div  YB: " + Volt_B, MyFont, White_Brush_B, new PointF(370, 3));
        }
        private void times()
        {
            // Builds the per-division text for both channels. For the timebase, let q =
            // Sweep_divisor / (ScalingAX * Interlive_on_cooficient); q/2 is shown as microseconds
            // per division, so q*500 is the same value in nanoseconds. At 1,000,000 ns or more it
            // is shown in ms, at 1000 ns or more in us, and otherwise in ns. Example: q = 4000
            // gives "2 ms", q = 10 gives "5 us" and q = 1 gives "500 ns".
            if ((Measurements.Sweep_divisor / (Measurements.ScalingAX * Measurements.Interlive_on_cooficient) * 500.0f) >= 1000000.0f)
                timeA = (Measurements.Sweep_divisor / (Measurements.ScalingAX * Measurements.Interlive_on_cooficient) / 2.0f / 1000.0f).ToString() + " ms";
            else if ((Measurements.Sweep_divisor / (Measurements.ScalingAX * Measurements.Interlive_on_cooficient) * 500.0f) >= 1000.0f)
                timeA = (Measurements.Sweep_divisor / (Measurements.ScalingAX * Measurements.Interlive_on_cooficient) / 2.0f).ToString() + " us";
            else
                timeA = (Measurements.Sweep_divisor / (Measurements.ScalingAX * Measurements.Interlive_on_cooficient) / 2.0f * 1000.0f).ToString() + " ns";

            // Channel B follows the same rule with ScalingBX. The time strings are not rounded, so
            // the float digits print as ToString gives them, in the current culture's number
            // format.
            if ((Measurements.Sweep_divisor / (Measurements.ScalingBX * Measurements.Interlive_on_cooficient) * 500.0f) >= 1000000.0f)
                timeB = (Measurements.Sweep_divisor / (Measurements.ScalingBX * Measurements.Interlive_on_cooficient) / 2.0f / 1000.0f).ToString() + " ms";
            else if ((Measurements.Sweep_divisor / (Measurements.ScalingBX * Measurements.Interlive_on_cooficient) * 500.0f) >= 1000.0f)
                timeB = (Measurements.Sweep_divisor / (Measurements.ScalingBX * Measurements.Interlive_on_cooficient) / 2.0f).ToString() + " us";
            else
                timeB = (Measurements.Sweep_divisor / (Measurements.ScalingBX * Measurements.Interlive_on_cooficient) / 2.0f * 1000.0f).ToString() + " ns";

            // Millivolts per division is Volt_A_DIV*400/ScalingAY. The V branch divides that by
            // 1000, since 400/1000 = 2/5. For example, Volt_A_DIV = 5 and ScalingAY = 1 gives 2000
            // mV, shown as "2 V/div".
            if ((Measurements.Volt_A_DIV * 400.0f / Measurements.ScalingAY) >= 1000.0f)
                Volt_A = Decimal.Round(Convert.ToDecimal(Measurements.Volt_A_DIV / Measurements.ScalingAY * 2.0f / 5.0f), 2).ToString() + " V/div"; //160 pixels/unit=400/(25/1000)
            else
                Volt_A = Decimal.Round(Convert.ToDecimal(Measurements.Volt_A_DIV * 400.0f / Measurements.ScalingAY), 2).ToString() + " mV/div";

            // Channel B follows the same volt rule with Volt_B_DIV and ScalingBY.
            if ((Measurements.Volt_B_DIV * 400.0f / Measurements.ScalingBY) >= 1000.0f)
                Volt_B = Decimal.Round(Convert.ToDecimal(Measurements.Volt_B_DIV / Measurements.ScalingBY * 2.0f / 5.0f), 2).ToString() + " V/div";
            else
                Volt_B = Decimal.Round(Convert.ToDecimal(Measurements.Volt_B_DIV * 400.0f / Measurements.ScalingBY), 2).ToString() + " mV/div";
        }

        private void TriggerInfoPictureBox_Paint(object sender, PaintEventArgs e)
        {
           
            SolidBrush Brush_A = new SolidBrush(Color.Red);
            SolidBrush Brush_B = new SolidBrush(Color.Green);
            SolidBrush White_Brush_A = new SolidBrush(Color.White);
            SolidBrush White_Brush_B = new SolidBrush(Color.White);
            SolidBrush TriggerColorRedSB = new SolidBrush(Color.Red);
            SolidBrush TriggerColorText = new SolidBrush(Color.White);
            TriggerColorRedSB.Color = myPen_A.Color;
            TriggerColorText.Color = myPen_B.Color;

            // This local font hides the MyFont field, so the trigger line is drawn in Times New
            // Roman 10.
            Font MyFont = new Font("Times New Roman", 10);
            float Volt_A;
            float Volt_B;
            float time_A;
            float time_B;
            time_A = Measurements.Sweep_divisor / Measurements.ScalingAX;
            time_B = Measurements.Sweep_divisor / Measurements.ScalingBX;
            Volt_A = (Volt_A_DIV * 250.0f / Measurements.ScalingAY);
            Volt_B = (Volt_B_DIV * 250.0f / Measurements.ScalingBY);

            string Sourse_Trigger_Text;
            
            // Sourse_A is tested before Sourse_B, so channel A is shown if both are set. The
            // swatch takes the chosen channel button's ForeColor; with neither set, it is dark
            // grey and the source reads None(OFF).
            if (Sourse_A == true)
            {
                Brush_A.Color = ChanelAbutton.ForeColor;
                Sourse_Trigger_Text = "Chanel A";
                White_Brush_B.Color = Color.White;
            }
            else
                if (Sourse_B == true)
                {
                    Brush_A.Color = ChanelBbutton.ForeColor;
                    Sourse_Trigger_Text = "Chanel B";
                    White_Brush_B.Color = Color.White;
                }
                else //no_Trigger
                {
                    Brush_A.Color = Color.DarkGray;
                    Sourse_Trigger_Text = "None(OFF)";
                    White_Brush_B.Color = Color.White;
                }
            // The swatch is 114 pixels wide and sits behind the label drawn at x = 10; the source
            // text and Trigger_Level start just past it, at x = 124.
            e.Graphics.FillRectangle(Brush_A, 8, 2, 114, 16);

            TriggerColorRedSB = new SolidBrush(Color.Red);
            TriggerColorText = new SolidBrush(Color.White);
            e.Graphics.DrawString("TRIGGER  Sourse :", MyFont, White_Brush_A, new PointF(10, 2));
            e.Graphics.DrawString(Sourse_Trigger_Text + "     Level: " + Trigger_Level.ToString(), MyFont, White_Brush_B, new PointF(124, 2));
            e.Graphics.DrawString("", MyFont, White_Brush_A, new PointF(500, 2));
            

        }
        private void Info_Refresh()
        {
            // Recomputes both cursors' readouts and repaints the info panel. Measurements.Cursor
            // is set to 2 before the two Measurements.Cursors calls, which get cursor 1 and then
            // cursor 2 along with the channel buffers by reference.
            Point2D coordinates = new Point2D();

            Measurements.Cursor = 2;

            coordinates.X = Measurements.pntCoordCursor1.xA / Measurements.devX;
            // Y is measured down from ScreenH before dividing by devY, so a stored yA equal to
            // ScreenH maps to Y = 0 and smaller yA values give larger Y.
            coordinates.Y = (Measurements.ScreenH - Measurements.pntCoordCursor1.yA) / Measurements.devY;
            Measurements.Cursors(coordinates, ref IOBuf_A , ref IOBuf_B);
            coordinates.X = Measurements.pntCoordCursor2.xA / Measurements.devX;
            coordinates.Y = (Measurements.ScreenH - Measurements.pntCoordCursor2.yA) / Measurements.devY;
            Measurements.Cursors(coordinates , ref IOBuf_A , ref IOBuf_B); 
            // Refresh paints at once, so InfoPictureBox_Paint shows the new values before this
            // method returns.
            InfoPictureBox.Refresh();
        }
        #endregion

        #region MenuStripEvents
        /****************************************************************************/

        private void enableInfoViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the click, info_view mirrors the menu item's check state.
            if (enableInfoViewToolStripMenuItem.Checked == true)
                info_view = true;
            else info_view = false;
        }
        private void pointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shared by the Points and Lines menu items: the sender's Name decides, and any sender
            // other than pointsToolStripMenuItem selects lines. The two items stay mutually
            // exclusive, and Grid_Draw reads Grid_points on its next call.
            if (((ToolStripMenuItem)sender).Name == "pointsToolStripMenuItem")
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

        #endregion

        #region KeyEvents
        /****************************************************************************/
        private void fullScreenModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FS is flipped here, and ScreenMode gets the new value and lays out the form for it.
            FS = !FS;
            ScreenMode(FS);
            if (FS)
            {
                fullScreenModeToolStripMenuItem.Checked = true;
                // These three values are set for full screen only in this handler. Leaving full
                // screen with Escape or the tool-strip button goes straight to ScreenMode, which
                // restores the normal values.
                Text_scall_FS = 0.8f;   // decrise size in FulScreen
                Text_scroll_FS = 45.0f;  // scroll text in FullScreen
                Graf_scroll_FS = 1.8f;  // scroll grid in FullScreen
            }
            else
            {
                fullScreenModeToolStripMenuItem.Checked = false;
                Text_scall_FS = 1.0f;  // Normal scale
                Text_scroll_FS = 0.0f; // Normal scroll
                Graf_scroll_FS = 1.0f;// Normal scroll
            }
        }
        /// <summary>
        /// Sets FS and lays out the form for it. Full screen hides the side panels, the status
        /// strip and the labels, shows toolStripButton1, and makes the form borderless and
        /// maximized. The border and maximize come before AnT's height is read from this.Height, so
        /// the GL control fills the maximized form below toolStrip1, with the 12-pixel marker strip
        /// docked above it.
        /// </summary>
        private void ScreenMode(bool fullscreen)
        {
            FS = fullscreen;
            if (FS)  // FullScreen Mode
            {
                TriggerInfoPictureBox.Visible = false;
                InfoPictureBox.Visible = false;
                groupBox2.Visible = false;  
                groupBox3.Visible = false;
                groupBox6.Visible = false;
                statusStrip1.Visible=false;
                vScrollBar1.Visible = false;
                Correct_Zero_groupBox.Visible = false;
                info_cursor_text_width = true;
                toolStripButton1.Visible = true;
                fullScreenModeToolStripMenuItem.Checked = true;
                HardwaretoolStripDropDownButton.Visible = false;
                label7.Visible = false;
                label8.Visible = false;
       
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;

                AnT.Height = (this.Height - toolStrip1.Height);
                AnT.Dock = DockStyle.Bottom;
                Cursors_Region_pictureBox.Width = AnT.Width;
                Cursors_Region_pictureBox.Dock = DockStyle.Top;
                Cursors_Region_pictureBox.Height = 12;
            }
            else    // Windows Mode
            {
                // Windowed layout: AnT is undocked and set back to 600 by 364, the form to Form_W
                // by Form_H, and the marker strip to AnT's width. The three full-screen scale
                // values are reset here as well, so every path out of full screen restores them.
                AnT.Dock = DockStyle.None;
                AnT.Width=600;
                AnT.Height=364;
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
                Text_scall_FS = 1.0f;  // Normal scale
                Text_scroll_FS = 0.0f; // Normal scroll
                Graf_scroll_FS = 1.0f;// Normal scroll

                fullScreenModeToolStripMenuItem.Checked = false;
                HardwaretoolStripDropDownButton.Visible = true;
                label7.Visible = true;
                label8.Visible = true;

                WindowState = FormWindowState.Normal;
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
                this.Width=Form_W;
                this.Height = Form_H;
                Cursors_Region_pictureBox.Dock = DockStyle.None;
                Cursors_Region_pictureBox.Width = AnT.Width;
                
            }
            // On every mode change the markers are reset to one quarter and three quarters of the
            // strip width, using integer division; a 600-pixel strip gives 150 and 450.
            Displase_autoMeas_A_X = Cursors_Region_pictureBox.Width / 2 - Cursors_Region_pictureBox.Width / 4;
            Displase_autoMeas_B_X = Cursors_Region_pictureBox.Width / 2 + Cursors_Region_pictureBox.Width / 4;
            ResizeGlScene(); //Need to recalculate the position of pixels on the screen.
        }

        private void Form_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape only leaves full screen and never enters it.
            if (e.KeyCode == Keys.Escape)
            {
                ScreenMode(false);
            }
        }
        #endregion
        #region OGL Methods
        private void Form_Resize(object sender, EventArgs e)
        {
            ResizeGlScene(); //Need to recalculate the position of pixels on the screen.
            // The grid is redrawn straight away at the size just recalculated.
            DrawGlScene();
        }
        /// <summary>
        /// Draws only the grid: clears to black, resets the modelview matrix and moves the origin
        /// back 3 units before drawing.
        /// </summary>
        private void DrawGlScene()
        {
            Gl.glClearColor(0.0f, 0.0f, 0.0f, 0.0f);
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT); //Очищение буферов.
            Gl.glLoadIdentity();
            Gl.glTranslatef(0.0f, 0.00f, -3.0f); //рестановка начала координат перед палитрой.
            // The push and pop keep any matrix change made while the grid is drawn from reaching
            // later drawing.
            Gl.glPushMatrix();
            
            Grid_Draw();

           
            Gl.glPopMatrix();
            Gl.glFlush();
            // Invalidate queues a repaint of AnT so the new frame is shown.
            AnT.Invalidate();
        }

        #endregion
    }
}
