/*
 * Handles the oscilloscope form's display state and the mouse on the OpenGL control AnT. The right
 * edge drags the channel A and B offset markers, the left edge drags the trigger level, and the
 * area between places or drags the two measurement cursors. AnT_MouseDown picks one drag flag from
 * where the press lands. AnT_MouseMove_1 turns the pointer into an upward-positive value clamped
 * to the visible band, stores it in the dragged quantity and sets the pointer shape, and
 * AnT_MouseUp clears every drag flag. Cursor_Down draws the cursor lines and labels, and the color
 * handlers keep the pens and their 0..1 OpenGL components in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO.Ports;
using Tao.OpenGl;
using Tao.Platform;
using System.Threading;
using Tao.FreeGlut;
using System.Runtime.CompilerServices;
using AP;
using ElteMex.Properties;
using ElteMex;

namespace ElteMex
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        private short[] Buf_FFT = new short[512];			// fft buffer


        /// <summary>
        /// Holds half as many entries as the 512-sample Buf_FFT input.
        /// </summary>
        private double[] Out_Buf_FFT = new double[256];

        private Complex[] Out = new Complex[256];			//array of FFT data

        private short[] IOBuf_A = new short[2048];			// ADC 12bit data CH A
        private short[] IOBuf_B = new short[2048];			// ADC 12bit data CH B

        private byte[] Temp_IOBuf_A = new byte[2048];		// ADC 8bit data CH A
        private byte[] Temp_IOBuf_B = new byte[2048];		// ADC 8bit data CH B

        /// <summary>
        /// Ten entries per channel; the elements are not filled in here.
        /// </summary>
        Harmonic[] Harm_A = new Harmonic[10];
        Harmonic[] Harm_B = new Harmonic[10];

        Harmonic[] Harm_A1 = new Harmonic[10];
        Harmonic[] Harm_B1 = new Harmonic[10];

        bool[] Measure_param = new bool[10];

        /// <summary>
        /// Sized for twice Measurements.BufLength, one buffer length per channel.
        /// </summary>
        short[] IOBuf_AplusB = new short[Measurements.BufLength * 2];

        /// <summary>
        /// Eleven values, spaced symmetrically around 45: each pair from the ends is about 15.55
        /// away from the middle entry.
        /// </summary>
        float[] ControlPicture_Cursor_X = new float[] { 29.44f, 32.07f, 35.01f, 38.2f, 41.56f, 45f, 48.44f, 51.8f, 54.99f, 57.93f, 60.55f };
        float[] ControlPicture_Cursor_Y = new float[] { 29.44f, 32.07f, 35.01f, 38.2f, 41.56f, 45f, 48.44f, 51.8f, 54.99f, 57.93f, 60.55f };

        byte pressed_A = 0;
        byte pressed_B = 0;
        byte SpareByte = 0;

        byte Sync_A = 0;
        byte Sync_B = 0;

        byte done_A = 0;
        byte done_B = 0;

        float Volt_A_DIV = 1f;
        float Volt_B_DIV = 1f;


        float curent_ControlPicture_Cursor_X = 30.6f;
        float curent_ControlPicture_Cursor_Y = 60.6f;

        /// <summary>
        /// Displase_A, Displase_B and Trigger_Level share the units AnT_MouseMove_1 writes: zero at
        /// mid-screen, positive upward. A starts 128 above the middle and B 128 below.
        /// </summary>
        float Displase_A = 128; //< зміщення графіка А по вертикалі
        float Displase_B = -128; // зміщення графіка B по вертикалі

        /// <summary>
        /// Dragging marker A or B also moves this value when Sourse_A or Sourse_B is set, so the
        /// trigger stays on the source trace.
        /// </summary>
        float Trigger_Level = 0;//Рівень тригера 

        float Grid_wdth = 2; //кроок синхронизациі кроку малювання графіка

        int Vis_Val = 0;
        int Math_Operation = 0; //0 - +, 1 - -, 2 - *

        int HorizontalScrollOffset = 0, VerticalScrollOffset = 0;
        int FFT_DIV = 0;
        int SpareInt = 0;

        int SAVE_DATA_A;
        int SAVE_DATA_B;

        int performance_count = 0;

        int temp_Null_A = 0;
        int temp_Null_B = 0;

        decimal PWM_A_numericUpDown_Value = 0;
        decimal PWM_B_numericUpDown_Value = 0;

        bool Grid_ENDis = true;
        bool info_cursor_text_width = false;

        bool Grid_points = true;

        bool Invert_A = false;
        bool Invert_B = false;

        bool A_plus_B = false;

        bool RiseFall = true;

        bool Sourse_A = false;
        bool Sourse_B = false;
        bool Sourse_AB = false;

        bool Cursors = false;							// enable cursors

        bool Line_Point_A = true;
        bool Line_Point_B = true;
        private bool Mouse_Cursor_Leave = false;
        /// <summary>
        /// When set, the cursor labels keep the narrow 10.2 gap even if the large text width is
        /// chosen.
        /// </summary>
        private bool FullScreenMode;

        /// <summary>
        /// Set on every mouse release and cleared on a right-button release. AnT_MouseMove_1 shows
        /// the SizeWE shape over a cursor line only while it is true.
        /// </summary>
        bool CursorDown = false;

        bool Control_MouseDown = false;
        bool Control_MouseUp = true;

        bool FFT_ON = false;

        bool Interlive_ON = false;

        bool Chanel_A_B = true;

        /// <summary>
        /// Drag flags: AnT_MouseDown sets at most one drag kind per press, AnT_MouseMove_1 acts on
        /// them, and AnT_MouseUp clears all of them on any button.
        /// </summary>
        bool Displase__A_Down = false;
        bool Displase__B_Down = false;
        bool crsDisplaseA = false;
        bool crsDisplaseB = false;

        bool Displase_Trigger_Level = false;

        bool DIV_OFF = true;

        bool TriggerLeveltrackBar_down = false;

        bool DIV_M_PRESCALER_ON = false;

        bool auto_measurments = false;

        bool info_view = true;

        bool MATH_Enable = false;

        bool Cursor_heigth_large = true;


        byte auto_meas_counter = 0;

        double FFT_Scaling = 1;

        byte SMB_LSB;
        byte SMB_MSB;
        byte REGISTER;
        byte ADRESS; //0x00..0x4F BANK 0, .. BANK 8
        byte DAC_ADRESS;

        byte PWM_DUTY_A;
        byte PWM_DUTY_B;

        byte Default_OFFSET = 0x00;
        byte OFFSET = 0;

        /// <summary>
        /// Pen colors scaled to 0..1 for OpenGL. Colors() recomputes them from the pens.
        /// </summary>
        double A_COLOR_R = 0, A_COLOR_G = 0, A_COLOR_B = 0;
        double B_COLOR_R, B_COLOR_G, B_COLOR_B;
        double GRID_COLOR_R, GRID_COLOR_G, GRID_COLOR_B;
        double BACKGROUND_COLOR_R, BACKGROUND_COLOR_G, BACKGROUND_COLOR_B;

        string StatusTextA;
        string StatusTextB;
        string FFT_CH_A_FRS_HARMONIC;
        string FFT_CH_B_FRS_HARMONIC;


        string Control_PictureBox_Value;

        string timeA;
        string timeB;
        string Volt_A;
        string Volt_B;

        /// <summary>
        /// The pens hold the user-chosen colors; only their Color is changed by the handlers here.
        /// </summary>
        System.Drawing.Pen myPen_A = new System.Drawing.Pen(Brushes.Black, 2);
        System.Drawing.Pen myPen_B = new System.Drawing.Pen(Brushes.Black, 2);
        System.Drawing.Pen grid = new System.Drawing.Pen(Brushes.Black, 2);
        System.Drawing.Pen Back_Color = new System.Drawing.Pen(Brushes.Black, 2);
        System.Drawing.Font MyFont = new System.Drawing.Font("Times New Roman", 40);

        private System.ComponentModel.IContainer components = null;

        private int Form_W;
        private int Form_H;
        private float devX;
        private float devY;
        private float lineX;
        private float lineY;
        private float X_PictureBox_Comtrol;
        private float Y_PictureBox_Comtrol;
        private System.Windows.Forms.Timer Read_USB_Timer;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem Export_to_Gif_toolStripMenu;
        private ToolStripDropDownButton toolStripDropDownButton3;
        private ToolStripDropDownButton toolStripDropDownButton4;
        private HScrollBar hScrollBar1;
        private Tao.Platform.Windows.SimpleOpenGlControl AnT;
        private GroupBox groupBox3;
        private ToolStripMenuItem toolStripChanelA;
        private ToolStripMenuItem toolStripChanelB;
        private ToolStripMenuItem toolStripBothChanel;
        private ToolStripMenuItem ColorA;
        private ToolStripMenuItem ColorB;
        private ToolStripMenuItem BackgroundColor;
        private GroupBox groupBox6;
        private TrackBar ScallingBYtrackBar;
        private TrackBar ScallingBXtrackBar;
        private TrackBar ScallingAYtrackBar;
        private TrackBar ScallingAXtrackBar;
        private TextBox scalingAXtextBox;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private TextBox scalingBYtextBox;
        private TextBox scalingBXtextBox;
        private TextBox scalingAYtextBox;
        private PageSetupDialog pageSetupDialog1;
        private ToolStripMenuItem toolStripMenuItem4;
        private ColorDialog colorDialog1;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripSeparator toolStripSeparator1;
        private Label TriggerSourseLabel;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private ToolStripMenuItem toolStripMenuItem14;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDialog printDialog1;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem savePreferenceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem DefaultSettings;
        private ToolStripMenuItem enableDisableDisplayInfoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripDropDownButton OpenGL_Smooth;
        private FontDialog fontDialog1;
        private ToolStripMenuItem FFT_Harmonics__ToolStripMenuItem;
        private ToolStripDropDownButton HardwaretoolStripDropDownButton;
        private ToolStripMenuItem hardwareVersionSelectToolStripMenuItem;
        private NotifyIcon notifyIcon1;
        private ToolStripMenuItem correctionZeroToolStripMenuItem;
        private PictureBox InfoPictureBox;
        private PictureBox TriggerInfoPictureBox;
        private ToolStripMenuItem dS1085FrequencyCorrectionToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button ChanelBbutton;
        private System.Windows.Forms.Button ChanelAbutton;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox V_DIV_A_comboBox;
        private System.Windows.Forms.ComboBox V_DIV_B_comboBox;
        private System.Windows.Forms.PictureBox ControlPictureBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar Control_trackBar;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox InvertA_checkBox;
        private System.Windows.Forms.CheckBox InvertB_checkBox;
        private System.Windows.Forms.CheckBox Interlive_checkBox;
        private System.Windows.Forms.CheckBox Open_Close_B_checkBox;
        private System.Windows.Forms.CheckBox Open_Close_A_checkBox;
        private CheckBox FFT_checkBox;
        private ToolStripMenuItem cursorsTextWidthToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem interpolationCHAToolStripMenuItem;
        private ToolStripMenuItem nonePointsToolStripMenuItem2;
        private ToolStripMenuItem lineToolStripMenuItem2;
        private ToolStripMenuItem sinXXToolStripMenuItem2;
        private ToolStripMenuItem interpolationCHBToolStripMenuItem;
        private ToolStripMenuItem nonePointsToolStripMenuItem3;
        private ToolStripMenuItem lineToolStripMenuItem3;
        private ToolStripMenuItem sinXXToolStripMenuItem3;
        private ToolStripMenuItem fullScreenModeToolStripMenuItem;
        private ToolStripMenuItem startToolStripMenuItem;
        private ToolStripMenuItem startToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripComboBox V_DIV_B_toolStripComboBox;
        private ToolStripComboBox V_DIV_A_toolStripComboBox;
        private ToolStripComboBox toolStripComboBox3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton CursorstoolStripButton;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem enableInfoViewToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ComboBox MATH_comboBox;
        private Label label5;
        private Label label1;
        private ToolStripMenuItem pointsToolStripMenuItem;
        private ToolStripMenuItem linesToolStripMenuItem;
        private ToolStripMenuItem smallToolStripMenuItem;
        private ToolStripMenuItem largeToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ComboBox Trigger_sourse_comboBox;
        private ComboBox trigger_slope_comboBox;
        private Label label6;
        private Label label7;
        private Label label8;
        private ToolStripButton toolStripButton1;
        private ToolStripMenuItem gridWidthToolStripMenuItem;
        private ToolStripComboBox toolStripComboBox1;
        private Label label11;
        private ToolStripMenuItem cursorsHeigthToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private VScrollBar vScrollBar1;
        private NumericUpDown PWM_B_numericUpDown;
        private NumericUpDown PWM_A_numericUpDown;
        private GroupBox Correct_Zero_groupBox;
        private Label label9;
        private Label label4;
        private ToolStripMenuItem souseMeasurmentsToolStripMenuItem;
        private ToolStripMenuItem cHAToolStripMenuItem;
        private ToolStripMenuItem cHBToolStripMenuItem;
        private ToolStripMenuItem bOTHCHToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem dutyCycleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem vavgToolStripMenuItem;
        private ToolStripMenuItem vppToolStripMenuItem;
        private ToolStripMenuItem vrmsToolStripMenuItem;
        private ToolStripMenuItem vminVmaxToolStripMenuItem;
        private ToolStripMenuItem allGroupToolStripMenuItem;
        private ToolStripMenuItem oFFToolStripMenuItem;
        private ToolStripStatusLabel sbLoadStripLabel;
        private ToolStripStatusLabel sbMemoryStripLabel;

        /// <summary>
        /// InitializeContexts creates the OpenGL context for AnT. It comes after
        /// InitializeComponent because the control must exist first.
        /// </summary>
        public MainWindow()
        {
            #region инициализация
            InitializeComponent();

            #region pen_initialisation
            AnT.InitializeContexts();
            #endregion

            #endregion
        }

        /// <summary>
        /// Tracks whether the pointer is outside AnT; entering clears it again.
        /// </summary>
        private void AnT_MouseLeave(object sender, System.EventArgs e)
        {
            Mouse_Cursor_Leave = true;
        }

        private void AnT_MouseEnter(object sender, System.EventArgs e)
        {
            Mouse_Cursor_Leave = false;
        }


        /// <summary>
        /// Mouse moves always do three things in order: update the dragged marker or trigger, move
        /// a dragged cursor, and choose the pointer shape for the region under the mouse.
        /// </summary>
        private void AnT_MouseMove_1(object sender, System.Windows.Forms.MouseEventArgs e) //обработка курсоров
        {
            double scrollOffset;
            double pointerY;
            // A centered scroll bar gives zero. Maximum / 2 is integer division: with Value 60 and
            // Maximum 100, the offset is 10.
            scrollOffset = vScrollBar1.Value - vScrollBar1.Maximum / 2;

            // Converts pixels to scene units and adds the scroll offset. With devY 1.5, e.Y 100
            // and offset 10, pointerY is 160.
            pointerY = Measurements.devY * e.Y + scrollOffset;


            // The A drag is tested first, so only one quantity changes per move even if several
            // flags were set.
            if (Displase__A_Down == true)
            {
                // Flips the value to upward-positive with zero at mid-screen. With ScreenH 512,
                // devY 1, offset 0 and e.Y 100, position is 156.
                double position = Measurements.ScreenH / 2d - pointerY;

                // Keeps the marker 5 units inside the visible band, which moves with the scroll
                // offset. With ScreenH 512 and offset 0, position stays within -251..251.
                if (position > (Measurements.ScreenH / 2d - scrollOffset - 5))
                    position = (Measurements.ScreenH / 2d - scrollOffset - 5);
                if (position < (-Measurements.ScreenH / 2d - scrollOffset + 5))
                    position = -Measurements.ScreenH / 2d - scrollOffset + 5;

                Displase_A = (float)position;

                // Keeps the trigger level glued to marker A while A is the trigger source.
                if (Sourse_A) Trigger_Level = Displase_A;
            }
            else if (Displase__B_Down == true)
            {
                // Same conversion and clamping as for channel A, applied to marker B.
                double position = Measurements.ScreenH / 2d - pointerY;

                if (position > (Measurements.ScreenH / 2d - scrollOffset - 5))
                    position = (Measurements.ScreenH / 2d - scrollOffset - 5);
                if (position < (-Measurements.ScreenH / 2d - scrollOffset + 5))
                    position = -Measurements.ScreenH / 2d - scrollOffset + 5;

                Displase_B = (float)position;

                if (Sourse_B) Trigger_Level = Displase_B;
            }
            else if (Displase_Trigger_Level == true)
            {
                // The level passes through float and is then truncated to int below. For example,
                // 100.7 becomes 100, so the trigger moves in whole units.
                double level = (float)(Measurements.ScreenH / 2d - pointerY);

                if (level > (Measurements.ScreenH / 2d - scrollOffset - 5))
                    level = (Measurements.ScreenH / 2d - scrollOffset - 5);
                if (level < (-Measurements.ScreenH / 2d - scrollOffset + 5))
                    level = -Measurements.ScreenH / 2d - scrollOffset + 5;

                // Both Trigger_Level and Vis_Val receive the same truncated integer.
                Trigger_Level = Vis_Val = (int)level;
            }

     

            // Clamps in pixel units, not scene units: 3 px from the left and top edges, and inside
            // ScreenW/devX and ScreenH/devY at the other edges. With ScreenW 512 and devX 1, X
            // stays at 505 or below.
            if (crsDisplaseA || crsDisplaseB)
            {
                Point2D r = new Point2D();
                r.X = e.X;
                r.Y = e.Y;
                if (r.X < 3) r.X = 3;
                if (r.Y < 3) r.Y = 3;
                if (r.X > Measurements.ScreenW / Measurements.devX - 7) r.X = Measurements.ScreenW / Measurements.devX - 7;
                if (r.Y > Measurements.ScreenH / Measurements.devY - 5) r.Y = Measurements.ScreenH / Measurements.devY - 5;

                
                // Measurements.Cursor selects which cursor Measurements.Cursors moves: 0 for the
                // first, 1 for the second. It is set back to 2 afterwards, the value Cursor_Down
                // needs to draw the second cursor.
                Measurements.Cursor = 0; // CursorS_A

                if (crsDisplaseB == true)
                    Measurements.Cursor = 1; // CursorS_B

                // Both sample buffers are passed by ref so Measurements can read the trace values
                // at the cursor position.
                Measurements.Cursors(r, ref IOBuf_A, ref IOBuf_B);
                Measurements.Cursor = 2;
                // Repaints the info box so the cursor readout follows the drag.
                InfoPictureBox.Refresh();
            }

            // Left strip, scene X up to 10: the trigger marker hotspot spans 4 below to 10 above
            // the level. With Trigger_Level 50, values 46..60 show the vertical resize shape.
            if (Measurements.devX * e.X <= 10)
            {
//        ********* логика переноса маркеров на курсорах *********

                if (Measurements.ScreenH / 2d - pointerY >= (Trigger_Level - 4) && Measurements.ScreenH / 2d - pointerY <= (Trigger_Level + 10))
                {
                    AnT.Cursor = System.Windows.Forms.Cursors.SizeNS;
                }

                else if (Cursors)
                {
                    AnT.Cursor = System.Windows.Forms.Cursors.IBeam;
                }

                else AnT.Cursor = System.Windows.Forms.Cursors.Default;
            }

            else if (Measurements.devX * e.X >= 430)
            {
                if (Measurements.ScreenH / 2d - pointerY >= (Displase_A - 4) && Measurements.ScreenH / 2d - pointerY <= (Displase_A + 10))
                {
                    AnT.Cursor = System.Windows.Forms.Cursors.SizeNS;
                }

                else if (Measurements.ScreenH / 2d - pointerY >= (Displase_B - 4) && Measurements.ScreenH / 2d - pointerY <= (Displase_B + 10))
                {
                    AnT.Cursor = System.Windows.Forms.Cursors.SizeNS;
                }



                else if (Cursors == true) AnT.Cursor = System.Windows.Forms.Cursors.IBeam;
                else AnT.Cursor = System.Windows.Forms.Cursors.Default;
            }

            else
            {
                // Middle area: within 10 scene units of a cursor line the shape only becomes
                // SizeWE while CursorDown is set. Otherwise the previous shape is left unchanged
                // there.
                if (Cursors)
                {
                    if (Measurements.devX * e.X >= (Measurements.pntCoordCursor1.xA - 10) && Measurements.devX * e.X <= (Measurements.pntCoordCursor1.xA + 10))
                    {
                        if (CursorDown == true)
                            AnT.Cursor = System.Windows.Forms.Cursors.SizeWE;
                    }
                    else if (Measurements.devX * e.X >= (Measurements.pntCoordCursor2.xA - 10) && Measurements.devX * e.X <= (Measurements.pntCoordCursor2.xA + 10))
                    {
                        if (CursorDown == true)
                            AnT.Cursor = System.Windows.Forms.Cursors.SizeWE;
                    }

                    else AnT.Cursor = System.Windows.Forms.Cursors.IBeam;
                }

                else AnT.Cursor = System.Windows.Forms.Cursors.Default;
            }

            // Redraws from the mouse handler only while Read_USB_Timer is stopped, so markers
            // still follow the pointer when acquisition is not running.
            if (!Read_USB_Timer.Enabled)
                Draw();
        }








        /// <summary>
        /// Uses the same scroll and scale conversion as AnT_MouseMove_1, so a press and later moves
        /// test the same marker bands.
        /// </summary>
        private void AnT_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            double scrollOffset = vScrollBar1.Value - vScrollBar1.Maximum / 2;

            double pointerY = Measurements.devY * e.Y + scrollOffset;


            // Any button can grab an offset marker here. A is checked first, so a press on
            // overlapping markers drags A.
            if (Measurements.devX * e.X >= 434)
            {
                if ((Measurements.ScreenH / 2d - pointerY >= (Displase_A - 4))
                    && (Measurements.ScreenH / 2d - pointerY <= (Displase_A + 10)))
                {
                    Displase__A_Down = true;
                }

                else if ((Measurements.ScreenH / 2d - pointerY >= (Displase_B - 4))
                    && (Measurements.ScreenH / 2d - pointerY <= (Displase_B + 10)))
                {
                    Displase__B_Down = true;
                }
            }

            else if ((Measurements.devX * e.X <= 10) && (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                if ((Measurements.ScreenH / 2d - pointerY >= (Trigger_Level - 4))
                    && (Measurements.ScreenH / 2d - pointerY <= (Trigger_Level + 12)))
                {
                    Displase_Trigger_Level = true;
                    TriggerLeveltrackBar_down = true;
                }
            }


            else if (Measurements.devX * e.X <= 434)
                if (e.Button == System.Windows.Forms.MouseButtons.Left) // визначв кнопку мишки
                {
                        if (Measurements.devX * e.X >= (Measurements.pntCoordCursor1.xA - 10) && Measurements.devX * e.X <= (Measurements.pntCoordCursor1.xA + 10))
                            crsDisplaseA = true;
                        else if (Measurements.devX * e.X >= (Measurements.pntCoordCursor2.xA - 10) && Measurements.devX * e.X <= (Measurements.pntCoordCursor2.xA + 10))
                               crsDisplaseB = true;
                            else 
                            {
                                // Passes raw pixel coordinates without the 3 px edge clamping the
                                // drag path applies. Whichever cursor Measurements.Cursor
                                // currently selects is the one placed.
                                Point2D r = new Point2D();
                                r.X = e.X;
                                r.Y = e.Y;
                                Measurements.Cursors(r, ref IOBuf_A, ref IOBuf_B);
                                InfoPictureBox.Refresh();
                            }
                }

        }








        /// <summary>
        /// Any button release ends every drag. A right-button release additionally sets
        /// Measurements.Cursor to 2 and clears CursorDown.
        /// </summary>
        private void AnT_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            {
                // Re-arms the SizeWE hover feedback; a right-button release turns it back off a
                // few lines below.
                CursorDown = true;
                Displase__A_Down = false;
                Displase__B_Down = false;
                crsDisplaseA = false;
                crsDisplaseB = false;
                Displase_Trigger_Level = false;
                TriggerLeveltrackBar_down = false;
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    Measurements.Cursor = 2; //CursorS off
                    CursorDown = false;

                }
            }
        }

        /// <summary>
        /// Draws both cursors as dashed vertical lines with coordinate labels; the second is drawn
        /// only when Measurements.Cursor is 2. The -256 translation is applied to the current
        /// matrix and stays there after return, since no matrix push or pop happens here. The line
        /// width ends at 2 whatever cursor height was chosen.
        /// </summary>
        private void Cursor_Down()
        {
            //First Cursor
            Gl.glColor3d(0.5, 0.6, 1);
            if (Cursor_heigth_large == true) Gl.glLineWidth(2);
            else Gl.glLineWidth(1);
            Gl.glTranslated(0, -256, 0);
            if (!FFT_ON)
            {
                // The label gap is 10.2 units above and below the cursor point, or 15.2 when the
                // large text width is chosen and the window is not full screen.
                float gap = 10.2f;
                if (info_cursor_text_width == true && !FullScreenMode)
                    gap = 15.2f;
                // In time mode the cursor gets two labels, one per channel, above and below its
                // point.
                PrintText2D(Measurements.pntCoordCursor1.xA + 5.2, Measurements.pntCoordCursor1.yA + gap,
                            "[ Ax: " + Measurements.coord_Cursor1.Xa + " ]");
                PrintText2D(Measurements.pntCoordCursor1.xA + 5.2, Measurements.pntCoordCursor1.yA - gap,
                            "[ Bx: " + Measurements.coord_Cursor1.Xb + " ]");
            }
            else
                PrintText2D(Measurements.pntCoordCursor1.xA + 5.2, Measurements.pntCoordCursor1.yA + 10.2, "[ " + Measurements.frencuery_A + Measurements.frencuery_time_A + " ]");
            Gl.glBegin(Gl.GL_LINES);
            // Makes 6-unit dashes every 12 units. i runs 0, 12, ... 504, giving 43 dashes across
            // 0..512.
            for (int i = 0; i < 512; i += 12)
            {
                Gl.glVertex2d(Measurements.pntCoordCursor1.xA, i);
                Gl.glVertex2d(Measurements.pntCoordCursor1.xA, i + 6);
            }
            Gl.glEnd();

            //Second Cursor
            if (Measurements.Cursor == 2)
            {
                // The second cursor uses a warmer color so the two cursors can be told apart.
                Gl.glColor3d(1, 0.6, 0.5);
                Gl.glPointSize(2);
                if (!FFT_ON)
                {
                    float gap = 10.2f;
                    if (info_cursor_text_width == true && !FullScreenMode)
                        gap = 15.2f;
                    PrintText2D(Measurements.pntCoordCursor2.xA + 5.2, Measurements.pntCoordCursor2.yA + gap,
                                "[ Ax: " + Measurements.coord_Cursor2.Xa + " ]");
                    PrintText2D(Measurements.pntCoordCursor2.xA + 5.2, Measurements.pntCoordCursor2.yA - gap,
                                "[ Bx: " + Measurements.coord_Cursor2.Xb + " ]");
                }
                else
                    PrintText2D(Measurements.pntCoordCursor2.xA + 5.2, Measurements.pntCoordCursor2.yA + 10.2, "[ " + Measurements.frencuery_B + Measurements.frencuery_time_B + " ]");
                Gl.glBegin(Gl.GL_LINES);
                for (int i = 0; i < 512; i += 12)
                {
                    Gl.glVertex2d(Measurements.pntCoordCursor2.xA, i);
                    Gl.glVertex2d(Measurements.pntCoordCursor2.xA, i + 6);
                }
                Gl.glEnd();
            }
            // Resets the line width to 2 so later drawing is not affected by the chosen cursor
            // height.
            Gl.glLineWidth(2);

        }

        /// <summary>
        /// Toggles cursors and redraws, but unlike CursorstoolStripButton_Click it leaves the
        /// toolbar button color as it is.
        /// </summary>
        private void cursors_checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (Cursors == false) Cursors = true;
            else Cursors = false;
            Draw();
        }

        private void CursorstoolStripButton_Click(object sender, EventArgs e)
        {
            // The button background shows the state: white while cursors are on, ControlLight
            // while off.
            if (Cursors == false)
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

        #region color_selector

        /// <summary>
        /// On OK the pen gets the chosen color and its 0..1 components are derived. For example, R
        /// 255 gives 1.0 and R 128 gives about 0.502. The info box is refreshed even if the dialog
        /// was cancelled.
        /// </summary>
        private void ColorA_Click(object sender, System.EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                myPen_A.Color = colorDialog1.Color;
                A_COLOR_R = myPen_A.Color.R / 255.0;
                A_COLOR_G = myPen_A.Color.G / 255.0;
                A_COLOR_B = myPen_A.Color.B / 255.0;
            }
            InfoPictureBox.Refresh();

        }

        /// <summary>
        /// Same as ColorA_Click, but for channel B's pen and components.
        /// </summary>
        private void ColorB_Click(object sender, System.EventArgs e)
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

        /// <summary>
        /// Stores the grid color in the grid pen and its 0..1 components. Nothing is redrawn here.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, System.EventArgs e)
        {
            //	Menu GRID
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                grid.Color = colorDialog1.Color;
                GRID_COLOR_R = grid.Color.R / 255.0;
                GRID_COLOR_G = grid.Color.G / 255.0;
                GRID_COLOR_B = grid.Color.B / 255.0;
            }
        }

        /// <summary>
        /// Only flips the grid flag; no redraw is triggered here.
        /// </summary>
        private void toolStripMenuItem13_Click(object sender, System.EventArgs e)
        {
            //Menu GRID
            if (Grid_ENDis == true) Grid_ENDis = false;
            else Grid_ENDis = true;
        }

        /// <summary>
        /// Besides storing the color, it sets the OpenGL clear color at once, so the next buffer
        /// clear uses it. Colors() does not recompute the background components.
        /// </summary>
        private void BackgroundColor_Click(object sender, System.EventArgs e)
        {
            //Color Background
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Back_Color.Color = colorDialog1.Color;

                BACKGROUND_COLOR_R = colorDialog1.Color.R / 255.0;
                BACKGROUND_COLOR_G = colorDialog1.Color.G / 255.0;
                BACKGROUND_COLOR_B = colorDialog1.Color.B / 255.0;
                Gl.glClearColor((float)BACKGROUND_COLOR_R, (float)BACKGROUND_COLOR_G, (float)BACKGROUND_COLOR_B, 1);
            }
        }

        #endregion

        #region line/point/interpolation

        /// <summary>
        /// Each interpolation item first unchecks all three items of its channel, then checks
        /// itself. The "none" item also sets the channel's line/point flag to false.
        /// </summary>
        private void nonePointsToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            Line_Point_A = false;
            Interpolation_StripMenu_A();
            nonePointsToolStripMenuItem2.Checked = true;
        }

        private void lineToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            Line_Point_A = true;
            Interpolation_StripMenu_A();
            lineToolStripMenuItem2.Checked = true;
        }

        /// <summary>
        /// The sinXX choice only changes the menu check marks; it leaves Line_Point_A as it was.
        /// </summary>
        private void sinXXToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            Interpolation_StripMenu_A();
            sinXXToolStripMenuItem2.Checked = true;
        }

        private void nonePointsToolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            Line_Point_B = false;
            Interpolation_StripMenu_B();
            nonePointsToolStripMenuItem3.Checked = true;
        }

        private void lineToolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            Line_Point_B = true;
            Interpolation_StripMenu_B();
            lineToolStripMenuItem3.Checked = true;
        }

        private void sinXXToolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            Interpolation_StripMenu_B();
            sinXXToolStripMenuItem3.Checked = true;
        }

        #region interpolation_StripMenu
        /// <summary>
        /// Unchecks all three channel A interpolation items so the caller can check exactly one.
        /// </summary>
        private void Interpolation_StripMenu_A()
        {
            nonePointsToolStripMenuItem2.Checked = false;
            lineToolStripMenuItem2.Checked = false;
            sinXXToolStripMenuItem2.Checked = false;
        }

        /// <summary>
        /// Unchecks all three channel B interpolation items so the caller can check exactly one.
        /// </summary>
        private void Interpolation_StripMenu_B()
        {
            nonePointsToolStripMenuItem3.Checked = false;
            lineToolStripMenuItem3.Checked = false;
            sinXXToolStripMenuItem3.Checked = false;
        }

        #endregion interpolation_StripMenu

        #endregion line/point/interpolation

        #region Cursor

        /// <summary>
        /// Shared handler: the sender's Name picks the option, and any item not named
        /// smallToolStripMenuItem selects large. The sender must be a ToolStripMenuItem or the cast
        /// throws. The choice is not saved to settings.
        /// </summary>
        private void cursorsTextWidthToolStripMenuItem_Click(object sender, System.EventArgs e)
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
        /// Shared handler for both height items. The choice is written to Settings and saved right
        /// away, so it persists between sessions.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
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
            Settings.Default.Cursor_heigth = Cursor_heigth_large;
            Settings.Default.Save();
        }

        #endregion Cursor
        /// <summary>
        /// Rebuilds the OpenGL color components for channel A, channel B and the grid from their
        /// pens. It is needed after pen colors change without going through the dialog handlers.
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
        //------------------------------------------------------------------------------
    }
}
