namespace ElteMex
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Timer Read_USB_Timer;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem Export_to_Gif_toolStripMenu;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton4;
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
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem savePreferenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem DefaultSettings;
        private System.Windows.Forms.ToolStripMenuItem enableDisableDisplayInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem cToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton OpenGL_Smooth;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripMenuItem FFT_Harmonics__ToolStripMenuItem;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private Tao.Platform.Windows.SimpleOpenGlControl AnT;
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
        private System.Windows.Forms.PictureBox InfoPictureBox;
        private System.Windows.Forms.PictureBox TriggerInfoPictureBox;
        private System.Windows.Forms.ToolStripMenuItem dS1085FrequencyCorrectionToolStripMenuItem;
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
        private System.Windows.Forms.CheckBox FFT_checkBox;
        private System.Windows.Forms.ToolStripMenuItem cursorsTextWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem interpolationCHAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nonePointsToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem lineToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem sinXXToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem interpolationCHBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nonePointsToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem lineToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem sinXXToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem fullScreenModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton CursorstoolStripButton;
        private System.Windows.Forms.ToolStripMenuItem enableInfoViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ComboBox MATH_comboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem pointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem largeToolStripMenuItem;
        private System.Windows.Forms.ComboBox Trigger_sourse_comboBox;
        private System.Windows.Forms.ComboBox trigger_slope_comboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem gridWidthToolStripMenuItem;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolStripMenuItem cursorsHeigthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.NumericUpDown PWM_B_numericUpDown;
        private System.Windows.Forms.NumericUpDown PWM_A_numericUpDown;
        private System.Windows.Forms.GroupBox Correct_Zero_groupBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripMenuItem souseMeasurmentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cHAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cHBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bOTHCHToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem dutyCycleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem vavgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vppToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vrmsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vminVmaxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oFFToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel sbLoadStripLabel;
        private System.Windows.Forms.ToolStripStatusLabel sbMemoryStripLabel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownHELPButton;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oscillogramWidhToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pxToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pxToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem pxToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem pxToolStripMenuItem4;
        private System.Windows.Forms.PictureBox Cursors_Region_pictureBox;
        private int Form_W;
        private int Form_H;
        private float lineX;
        private float lineY;
        private float X_PictureBox_Comtrol;
        private float Y_PictureBox_Comtrol;
        private float CursCoord_meaure_A;
        private float CursCoord_meaure_B;
        private byte SMB_LSB;
        private byte SMB_MSB;
        private byte REGISTER;
        private byte ADRESS;
        private byte DAC_ADRESS;
        private int PWM_DUTY_A;
        private int PWM_DUTY_B;
        private byte Default_OFFSET;
        private byte OFFSET;
        private byte auto_meas_counter;
        private int FFT_DIV;
        private int SpareInt;
        private int SAVE_DATA_A;
        private int SAVE_DATA_B;
        private int performance_count;
        private int temp_Null_A;
        private int temp_Null_B;
        private bool Mouse_Cursor_Leave;
        private bool FS;
        private bool Cursor_A_Region_Click;
        private bool Cursor_B_Region_Click;
        private double A_COLOR_R;
        private double A_COLOR_G;
        private double A_COLOR_B;
        private double B_COLOR_R;
        private double B_COLOR_G;
        private double B_COLOR_B;
        private double GRID_COLOR_R;
        private double GRID_COLOR_G;
        private double GRID_COLOR_B;
        private double BACKGROUND_COLOR_R;
        private double BACKGROUND_COLOR_G;
        private double BACKGROUND_COLOR_B;
        private System.Drawing.SolidBrush BrushA_Cursors_Region;
        private System.Drawing.SolidBrush BrushB_Cursors_Region;
        private string LastStatusText;
        private string PreviousStatusText;
        private string FFT_CH_A_FRS_HARMONIC;
        private string FFT_CH_B_FRS_HARMONIC;
        private string Control_PictureBox_Value;
        private string timeA;
        private string timeB;
        private string Volt_A;
        private string Volt_B;
        private string OLD_comboBox1_Text;

        /// <summary>
        /// Выполнение обязательной очистки ресурсов.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.pointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pxToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interpolationCHAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nonePointsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.lineToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.sinXXToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.interpolationCHBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nonePointsToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.lineToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.sinXXToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.oscillogramWidhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pxToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pxToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pxToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cursorsTextWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cursorsHeigthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.fullScreenModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableInfoViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableDisableDisplayInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripChanelA = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripChanelB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBothChanel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenGL_Smooth = new System.Windows.Forms.ToolStripDropDownButton();
            this.FFT_Harmonics__ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dutyCycleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.vavgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vrmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vminVmaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.souseMeasurmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cHAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cHBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bOTHCHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HardwaretoolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.hardwareVersionSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.correctionZeroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dS1085FrequencyCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownHELPButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CursorstoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ChanelAbutton = new System.Windows.Forms.Button();
            this.V_DIV_A_comboBox = new System.Windows.Forms.ComboBox();
            this.InvertA_checkBox = new System.Windows.Forms.CheckBox();
            this.Open_Close_A_checkBox = new System.Windows.Forms.CheckBox();
            this.ChanelBbutton = new System.Windows.Forms.Button();
            this.V_DIV_B_comboBox = new System.Windows.Forms.ComboBox();
            this.InvertB_checkBox = new System.Windows.Forms.CheckBox();
            this.Open_Close_B_checkBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MATH_comboBox = new System.Windows.Forms.ComboBox();
            this.ControlPictureBox = new System.Windows.Forms.PictureBox();
            this.Interlive_checkBox = new System.Windows.Forms.CheckBox();
            this.FFT_checkBox = new System.Windows.Forms.CheckBox();
            this.Control_trackBar = new System.Windows.Forms.TrackBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TriggerSourseLabel = new System.Windows.Forms.Label();
            this.Trigger_sourse_comboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.trigger_slope_comboBox = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.ScallingAXtrackBar = new System.Windows.Forms.TrackBar();
            this.scalingAXtextBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.ScallingBXtrackBar = new System.Windows.Forms.TrackBar();
            this.scalingBXtextBox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ScallingAYtrackBar = new System.Windows.Forms.TrackBar();
            this.scalingAYtextBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.ScallingBYtrackBar = new System.Windows.Forms.TrackBar();
            this.scalingBYtextBox = new System.Windows.Forms.TextBox();
            this.Correct_Zero_groupBox = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.PWM_A_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.PWM_B_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Cursors_Region_pictureBox = new System.Windows.Forms.PictureBox();
            this.AnT = new Tao.Platform.Windows.SimpleOpenGlControl();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.label8 = new System.Windows.Forms.Label();
            this.TriggerInfoPictureBox = new System.Windows.Forms.PictureBox();
            this.InfoPictureBox = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sbLoadStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbMemoryStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ControlPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Control_trackBar)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingAXtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingBXtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingAYtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingBYtrackBar)).BeginInit();
            this.Correct_Zero_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PWM_A_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PWM_B_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cursors_Region_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerInfoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPictureBox)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Read_USB_Timer
            // 
            this.Read_USB_Timer.Interval = 10;
            this.Read_USB_Timer.Tick += new System.EventHandler(this.Read_USB_Timer_Tick_1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton3,
            this.toolStripDropDownButton4,
            this.OpenGL_Smooth,
            this.CursorstoolStripButton,
            this.HardwaretoolStripDropDownButton,
            this.toolStripDropDownHELPButton,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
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
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ShowDropDownArrow = false;
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(36, 22);
            this.toolStripDropDownButton1.Text = "File";
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // Export_to_Gif_toolStripMenu
            // 
            this.Export_to_Gif_toolStripMenu.Name = "Export_to_Gif_toolStripMenu";
            this.Export_to_Gif_toolStripMenu.Size = new System.Drawing.Size(180, 22);
            this.Export_to_Gif_toolStripMenu.Text = "Export to GIF";
            this.Export_to_Gif_toolStripMenu.Click += new System.EventHandler(this.Export_to_Gif_toolStripMenu_Click_1);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // DefaultSettings
            // 
            this.DefaultSettings.Name = "DefaultSettings";
            this.DefaultSettings.Size = new System.Drawing.Size(180, 22);
            this.DefaultSettings.Text = "Default settings";
            this.DefaultSettings.Click += new System.EventHandler(this.DefaultSettings_Click);
            // 
            // savePreferenceToolStripMenuItem
            // 
            this.savePreferenceToolStripMenuItem.Name = "savePreferenceToolStripMenuItem";
            this.savePreferenceToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.savePreferenceToolStripMenuItem.Text = "Save preference";
            this.savePreferenceToolStripMenuItem.Click += new System.EventHandler(this.savePreferenceToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem14.Text = "Exit";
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
            this.toolStripMenuItem13,
            this.pointsToolStripMenuItem,
            this.linesToolStripMenuItem,
            this.gridWidthToolStripMenuItem,
            this.toolStripSeparator6,
            this.interpolationCHAToolStripMenuItem,
            this.interpolationCHBToolStripMenuItem,
            this.toolStripSeparator10,
            this.oscillogramWidhToolStripMenuItem,
            this.toolStripSeparator3,
            this.cursorsTextWidthToolStripMenuItem,
            this.cursorsHeigthToolStripMenuItem,
            this.toolStripSeparator9,
            this.fullScreenModeToolStripMenuItem,
            this.enableInfoViewToolStripMenuItem,
            this.enableDisableDisplayInfoToolStripMenuItem,
            this.cToolStripMenuItem});
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.ShowDropDownArrow = false;
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(36, 22);
            this.toolStripDropDownButton3.Text = "View";
            // 
            // ColorA
            // 
            this.ColorA.Name = "ColorA";
            this.ColorA.Size = new System.Drawing.Size(210, 22);
            this.ColorA.Text = "Color CH A";
            this.ColorA.Click += new System.EventHandler(this.ColorA_Click);
            // 
            // ColorB
            // 
            this.ColorB.Name = "ColorB";
            this.ColorB.Size = new System.Drawing.Size(210, 22);
            this.ColorB.Text = "Color CH B";
            this.ColorB.Click += new System.EventHandler(this.ColorB_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItem8.Text = "Grid color";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // BackgroundColor
            // 
            this.BackgroundColor.Name = "BackgroundColor";
            this.BackgroundColor.Size = new System.Drawing.Size(210, 22);
            this.BackgroundColor.Text = "Background color";
            this.BackgroundColor.Click += new System.EventHandler(this.BackgroundColor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(207, 6);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Checked = true;
            this.toolStripMenuItem13.CheckOnClick = true;
            this.toolStripMenuItem13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItem13.Text = "Grid on/off";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // pointsToolStripMenuItem
            // 
            this.pointsToolStripMenuItem.Checked = true;
            this.pointsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pointsToolStripMenuItem.Name = "pointsToolStripMenuItem";
            this.pointsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.pointsToolStripMenuItem.Text = "Grid of points";
            this.pointsToolStripMenuItem.Click += new System.EventHandler(this.pointsToolStripMenuItem_Click);
            // 
            // linesToolStripMenuItem
            // 
            this.linesToolStripMenuItem.Name = "linesToolStripMenuItem";
            this.linesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.linesToolStripMenuItem.Text = "Grid of lines";
            this.linesToolStripMenuItem.Click += new System.EventHandler(this.pointsToolStripMenuItem_Click);
            // 
            // gridWidthToolStripMenuItem
            // 
            this.gridWidthToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pxToolStripMenuItem,
            this.pxToolStripMenuItem1});
            this.gridWidthToolStripMenuItem.Name = "gridWidthToolStripMenuItem";
            this.gridWidthToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.gridWidthToolStripMenuItem.Text = "Grid width";
            // 
            // pxToolStripMenuItem
            // 
            this.pxToolStripMenuItem.Name = "pxToolStripMenuItem";
            this.pxToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.pxToolStripMenuItem.Text = "1 px";
            this.pxToolStripMenuItem.Click += new System.EventHandler(this.pxToolStripMenuItem_Click);
            // 
            // pxToolStripMenuItem1
            // 
            this.pxToolStripMenuItem1.Checked = true;
            this.pxToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pxToolStripMenuItem1.Name = "pxToolStripMenuItem1";
            this.pxToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.pxToolStripMenuItem1.Text = "2 px";
            this.pxToolStripMenuItem1.Click += new System.EventHandler(this.pxToolStripMenuItem1_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(207, 6);
            // 
            // cToolStripMenuItem
            // 
            this.cToolStripMenuItem.Name = "cToolStripMenuItem";
            this.cToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.cToolStripMenuItem.Text = "Clear buffers";
            this.cToolStripMenuItem.Click += new System.EventHandler(this.cToolStripMenuItem_Click);
            // 
            // interpolationCHAToolStripMenuItem
            // 
            this.interpolationCHAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nonePointsToolStripMenuItem2,
            this.lineToolStripMenuItem2,
            this.sinXXToolStripMenuItem2});
            this.interpolationCHAToolStripMenuItem.Name = "interpolationCHAToolStripMenuItem";
            this.interpolationCHAToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.interpolationCHAToolStripMenuItem.Text = "Interpolation CH A";
            // 
            // nonePointsToolStripMenuItem2
            // 
            this.nonePointsToolStripMenuItem2.Name = "nonePointsToolStripMenuItem2";
            this.nonePointsToolStripMenuItem2.Size = new System.Drawing.Size(150, 22);
            this.nonePointsToolStripMenuItem2.Text = "None (points)";
            this.nonePointsToolStripMenuItem2.Click += new System.EventHandler(this.nonePointsToolStripMenuItem2_Click);
            // 
            // lineToolStripMenuItem2
            // 
            this.lineToolStripMenuItem2.Checked = true;
            this.lineToolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lineToolStripMenuItem2.Name = "lineToolStripMenuItem2";
            this.lineToolStripMenuItem2.Size = new System.Drawing.Size(150, 22);
            this.lineToolStripMenuItem2.Text = "Line";
            this.lineToolStripMenuItem2.Click += new System.EventHandler(this.lineToolStripMenuItem2_Click);
            // 
            // sinXXToolStripMenuItem2
            // 
            this.sinXXToolStripMenuItem2.Name = "sinXXToolStripMenuItem2";
            this.sinXXToolStripMenuItem2.Size = new System.Drawing.Size(150, 22);
            this.sinXXToolStripMenuItem2.Text = "sin(x)/x";
            this.sinXXToolStripMenuItem2.Click += new System.EventHandler(this.sinXXToolStripMenuItem2_Click);
            // 
            // interpolationCHBToolStripMenuItem
            // 
            this.interpolationCHBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nonePointsToolStripMenuItem3,
            this.lineToolStripMenuItem3,
            this.sinXXToolStripMenuItem3});
            this.interpolationCHBToolStripMenuItem.Name = "interpolationCHBToolStripMenuItem";
            this.interpolationCHBToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.interpolationCHBToolStripMenuItem.Text = "Interpolation CH B";
            // 
            // nonePointsToolStripMenuItem3
            // 
            this.nonePointsToolStripMenuItem3.Name = "nonePointsToolStripMenuItem3";
            this.nonePointsToolStripMenuItem3.Size = new System.Drawing.Size(150, 22);
            this.nonePointsToolStripMenuItem3.Text = "None (points)";
            this.nonePointsToolStripMenuItem3.Click += new System.EventHandler(this.nonePointsToolStripMenuItem3_Click);
            // 
            // lineToolStripMenuItem3
            // 
            this.lineToolStripMenuItem3.Checked = true;
            this.lineToolStripMenuItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lineToolStripMenuItem3.Name = "lineToolStripMenuItem3";
            this.lineToolStripMenuItem3.Size = new System.Drawing.Size(150, 22);
            this.lineToolStripMenuItem3.Text = "Line";
            this.lineToolStripMenuItem3.Click += new System.EventHandler(this.lineToolStripMenuItem3_Click);
            // 
            // sinXXToolStripMenuItem3
            // 
            this.sinXXToolStripMenuItem3.Name = "sinXXToolStripMenuItem3";
            this.sinXXToolStripMenuItem3.Size = new System.Drawing.Size(150, 22);
            this.sinXXToolStripMenuItem3.Text = "sin(x)/x";
            this.sinXXToolStripMenuItem3.Click += new System.EventHandler(this.sinXXToolStripMenuItem3_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(207, 6);
            // 
            // oscillogramWidhToolStripMenuItem
            // 
            this.oscillogramWidhToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pxToolStripMenuItem2,
            this.pxToolStripMenuItem3,
            this.pxToolStripMenuItem4});
            this.oscillogramWidhToolStripMenuItem.Name = "oscillogramWidhToolStripMenuItem";
            this.oscillogramWidhToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.oscillogramWidhToolStripMenuItem.Text = "Waveform width";
            // 
            // pxToolStripMenuItem2
            // 
            this.pxToolStripMenuItem2.Checked = true;
            this.pxToolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pxToolStripMenuItem2.Name = "pxToolStripMenuItem2";
            this.pxToolStripMenuItem2.Size = new System.Drawing.Size(100, 22);
            this.pxToolStripMenuItem2.Text = "1 px";
            this.pxToolStripMenuItem2.Click += new System.EventHandler(this.pxToolStripMenuItem2_Click);
            // 
            // pxToolStripMenuItem3
            // 
            this.pxToolStripMenuItem3.Name = "pxToolStripMenuItem3";
            this.pxToolStripMenuItem3.Size = new System.Drawing.Size(100, 22);
            this.pxToolStripMenuItem3.Text = "2 px";
            this.pxToolStripMenuItem3.Click += new System.EventHandler(this.pxToolStripMenuItem3_Click);
            // 
            // pxToolStripMenuItem4
            // 
            this.pxToolStripMenuItem4.Name = "pxToolStripMenuItem4";
            this.pxToolStripMenuItem4.Size = new System.Drawing.Size(100, 22);
            this.pxToolStripMenuItem4.Text = "3 px";
            this.pxToolStripMenuItem4.Click += new System.EventHandler(this.pxToolStripMenuItem4_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(207, 6);
            // 
            // cursorsTextWidthToolStripMenuItem
            // 
            this.cursorsTextWidthToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smallToolStripMenuItem,
            this.largeToolStripMenuItem});
            this.cursorsTextWidthToolStripMenuItem.Name = "cursorsTextWidthToolStripMenuItem";
            this.cursorsTextWidthToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.cursorsTextWidthToolStripMenuItem.Text = "Cursors text size";
            // 
            // smallToolStripMenuItem
            // 
            this.smallToolStripMenuItem.Checked = true;
            this.smallToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.smallToolStripMenuItem.Name = "smallToolStripMenuItem";
            this.smallToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.smallToolStripMenuItem.Text = "Small";
            this.smallToolStripMenuItem.Click += new System.EventHandler(this.cursorsTextWidthToolStripMenuItem_Click);
            // 
            // largeToolStripMenuItem
            // 
            this.largeToolStripMenuItem.Name = "largeToolStripMenuItem";
            this.largeToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.largeToolStripMenuItem.Text = "Large";
            this.largeToolStripMenuItem.Click += new System.EventHandler(this.cursorsTextWidthToolStripMenuItem_Click);
            // 
            // cursorsHeigthToolStripMenuItem
            // 
            this.cursorsHeigthToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.cursorsHeigthToolStripMenuItem.Name = "cursorsHeigthToolStripMenuItem";
            this.cursorsHeigthToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.cursorsHeigthToolStripMenuItem.Text = "Cursors height";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(105, 22);
            this.toolStripMenuItem1.Text = "Small";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Checked = true;
            this.toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(105, 22);
            this.toolStripMenuItem2.Text = "Large";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(207, 6);
            // 
            // fullScreenModeToolStripMenuItem
            // 
            this.fullScreenModeToolStripMenuItem.Name = "fullScreenModeToolStripMenuItem";
            this.fullScreenModeToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.fullScreenModeToolStripMenuItem.Text = "Full screen mode";
            this.fullScreenModeToolStripMenuItem.Click += new System.EventHandler(this.fullScreenModeToolStripMenuItem_Click);
            // 
            // enableInfoViewToolStripMenuItem
            // 
            this.enableInfoViewToolStripMenuItem.Checked = true;
            this.enableInfoViewToolStripMenuItem.CheckOnClick = true;
            this.enableInfoViewToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableInfoViewToolStripMenuItem.Name = "enableInfoViewToolStripMenuItem";
            this.enableInfoViewToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.enableInfoViewToolStripMenuItem.Text = "Info view in full screen";
            this.enableInfoViewToolStripMenuItem.Click += new System.EventHandler(this.enableInfoViewToolStripMenuItem_Click);
            // 
            // enableDisableDisplayInfoToolStripMenuItem
            // 
            this.enableDisableDisplayInfoToolStripMenuItem.Name = "enableDisableDisplayInfoToolStripMenuItem";
            this.enableDisableDisplayInfoToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.enableDisableDisplayInfoToolStripMenuItem.Text = "Display info";
            this.enableDisableDisplayInfoToolStripMenuItem.Visible = false;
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
            this.toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            this.toolStripDropDownButton4.ShowDropDownArrow = false;
            this.toolStripDropDownButton4.Size = new System.Drawing.Size(64, 22);
            this.toolStripDropDownButton4.Text = "Channels";
            // 
            // toolStripChanelA
            // 
            this.toolStripChanelA.ForeColor = System.Drawing.Color.Brown;
            this.toolStripChanelA.Name = "toolStripChanelA";
            this.toolStripChanelA.Size = new System.Drawing.Size(165, 22);
            this.toolStripChanelA.Text = "Channel A";
            this.toolStripChanelA.Click += new System.EventHandler(this.toolStripChanelA_Click_1);
            // 
            // toolStripChanelB
            // 
            this.toolStripChanelB.ForeColor = System.Drawing.Color.DarkGreen;
            this.toolStripChanelB.Name = "toolStripChanelB";
            this.toolStripChanelB.Size = new System.Drawing.Size(165, 22);
            this.toolStripChanelB.Text = "Channel B";
            this.toolStripChanelB.Click += new System.EventHandler(this.toolStripChanelB_Click_1);
            // 
            // toolStripBothChanel
            // 
            this.toolStripBothChanel.Name = "toolStripBothChanel";
            this.toolStripBothChanel.Size = new System.Drawing.Size(165, 22);
            this.toolStripBothChanel.Text = "Both channels";
            this.toolStripBothChanel.Click += new System.EventHandler(this.toolStripBothChanel_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.ForeColor = System.Drawing.Color.Gray;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItem4.Text = "Channels off";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // OpenGL_Smooth
            // 
            this.OpenGL_Smooth.AutoToolTip = false;
            this.OpenGL_Smooth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.OpenGL_Smooth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FFT_Harmonics__ToolStripMenuItem,
            this.dutyCycleToolStripMenuItem,
            this.toolStripSeparator11,
            this.vavgToolStripMenuItem,
            this.vppToolStripMenuItem,
            this.vrmsToolStripMenuItem,
            this.vminVmaxToolStripMenuItem,
            this.allGroupToolStripMenuItem,
            this.toolStripSeparator13,
            this.souseMeasurmentsToolStripMenuItem});
            this.OpenGL_Smooth.Name = "OpenGL_Smooth";
            this.OpenGL_Smooth.ShowDropDownArrow = false;
            this.OpenGL_Smooth.Size = new System.Drawing.Size(92, 22);
            this.OpenGL_Smooth.Text = "Measurements";
            // 
            // FFT_Harmonics__ToolStripMenuItem
            // 
            this.FFT_Harmonics__ToolStripMenuItem.CheckOnClick = true;
            this.FFT_Harmonics__ToolStripMenuItem.Name = "FFT_Harmonics__ToolStripMenuItem";
            this.FFT_Harmonics__ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.FFT_Harmonics__ToolStripMenuItem.Text = "FFT harmonics";
            this.FFT_Harmonics__ToolStripMenuItem.Click += new System.EventHandler(this.FFT_Harmonics__ToolStripMenuItem_Click);
            // 
            // dutyCycleToolStripMenuItem
            // 
            this.dutyCycleToolStripMenuItem.CheckOnClick = true;
            this.dutyCycleToolStripMenuItem.Name = "dutyCycleToolStripMenuItem";
            this.dutyCycleToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.dutyCycleToolStripMenuItem.Text = "Duty cycle";
            this.dutyCycleToolStripMenuItem.Click += new System.EventHandler(this.dutyCycleToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(147, 6);
            // 
            // vavgToolStripMenuItem
            // 
            this.vavgToolStripMenuItem.CheckOnClick = true;
            this.vavgToolStripMenuItem.Name = "vavgToolStripMenuItem";
            this.vavgToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.vavgToolStripMenuItem.Text = "Vavg";
            this.vavgToolStripMenuItem.Click += new System.EventHandler(this.vavgToolStripMenuItem_Click);
            // 
            // vppToolStripMenuItem
            // 
            this.vppToolStripMenuItem.CheckOnClick = true;
            this.vppToolStripMenuItem.Name = "vppToolStripMenuItem";
            this.vppToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.vppToolStripMenuItem.Text = "Vpp";
            this.vppToolStripMenuItem.Click += new System.EventHandler(this.vppToolStripMenuItem_Click);
            // 
            // vrmsToolStripMenuItem
            // 
            this.vrmsToolStripMenuItem.CheckOnClick = true;
            this.vrmsToolStripMenuItem.Name = "vrmsToolStripMenuItem";
            this.vrmsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.vrmsToolStripMenuItem.Text = "Vrms";
            this.vrmsToolStripMenuItem.Click += new System.EventHandler(this.vrmsToolStripMenuItem_Click);
            // 
            // vminVmaxToolStripMenuItem
            // 
            this.vminVmaxToolStripMenuItem.CheckOnClick = true;
            this.vminVmaxToolStripMenuItem.Name = "vminVmaxToolStripMenuItem";
            this.vminVmaxToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.vminVmaxToolStripMenuItem.Text = "Vmin / Vmax";
            this.vminVmaxToolStripMenuItem.Click += new System.EventHandler(this.vminVmaxToolStripMenuItem_Click);
            // 
            // allGroupToolStripMenuItem
            // 
            this.allGroupToolStripMenuItem.CheckOnClick = true;
            this.allGroupToolStripMenuItem.Name = "allGroupToolStripMenuItem";
            this.allGroupToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.allGroupToolStripMenuItem.Text = "All voltages";
            this.allGroupToolStripMenuItem.Click += new System.EventHandler(this.allGroupToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(147, 6);
            // 
            // souseMeasurmentsToolStripMenuItem
            // 
            this.souseMeasurmentsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cHAToolStripMenuItem,
            this.cHBToolStripMenuItem,
            this.bOTHCHToolStripMenuItem,
            this.oFFToolStripMenuItem});
            this.souseMeasurmentsToolStripMenuItem.Name = "souseMeasurmentsToolStripMenuItem";
            this.souseMeasurmentsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.souseMeasurmentsToolStripMenuItem.Text = "Source";
            // 
            // cHAToolStripMenuItem
            // 
            this.cHAToolStripMenuItem.Name = "cHAToolStripMenuItem";
            this.cHAToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.cHAToolStripMenuItem.Text = "CH A";
            this.cHAToolStripMenuItem.Click += new System.EventHandler(this.Sourse_MeasurmentsToolStripMenuItem_Click);
            // 
            // cHBToolStripMenuItem
            // 
            this.cHBToolStripMenuItem.Name = "cHBToolStripMenuItem";
            this.cHBToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.cHBToolStripMenuItem.Text = "CH B";
            this.cHBToolStripMenuItem.Click += new System.EventHandler(this.Sourse_MeasurmentsToolStripMenuItem_Click);
            // 
            // bOTHCHToolStripMenuItem
            // 
            this.bOTHCHToolStripMenuItem.Name = "bOTHCHToolStripMenuItem";
            this.bOTHCHToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.bOTHCHToolStripMenuItem.Text = "Both CH";
            this.bOTHCHToolStripMenuItem.Click += new System.EventHandler(this.Sourse_MeasurmentsToolStripMenuItem_Click);
            // 
            // oFFToolStripMenuItem
            // 
            this.oFFToolStripMenuItem.Checked = true;
            this.oFFToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oFFToolStripMenuItem.Name = "oFFToolStripMenuItem";
            this.oFFToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.oFFToolStripMenuItem.Text = "OFF";
            this.oFFToolStripMenuItem.Click += new System.EventHandler(this.Sourse_MeasurmentsToolStripMenuItem_Click);
            // 
            // HardwaretoolStripDropDownButton
            // 
            this.HardwaretoolStripDropDownButton.AutoToolTip = false;
            this.HardwaretoolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.HardwaretoolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hardwareVersionSelectToolStripMenuItem,
            this.correctionZeroToolStripMenuItem,
            this.dS1085FrequencyCorrectionToolStripMenuItem});
            this.HardwaretoolStripDropDownButton.Name = "HardwaretoolStripDropDownButton";
            this.HardwaretoolStripDropDownButton.ShowDropDownArrow = false;
            this.HardwaretoolStripDropDownButton.Size = new System.Drawing.Size(64, 22);
            this.HardwaretoolStripDropDownButton.Text = "Hardware";
            // 
            // hardwareVersionSelectToolStripMenuItem
            // 
            this.hardwareVersionSelectToolStripMenuItem.Name = "hardwareVersionSelectToolStripMenuItem";
            this.hardwareVersionSelectToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.hardwareVersionSelectToolStripMenuItem.Text = "Hardware version select";
            this.hardwareVersionSelectToolStripMenuItem.Click += new System.EventHandler(this.hardwareVersionSelectToolStripMenuItem_Click);
            // 
            // correctionZeroToolStripMenuItem
            // 
            this.correctionZeroToolStripMenuItem.Name = "correctionZeroToolStripMenuItem";
            this.correctionZeroToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.correctionZeroToolStripMenuItem.Text = "Zero correction";
            this.correctionZeroToolStripMenuItem.Click += new System.EventHandler(this.correctionZeroToolStripMenuItem_Click);
            // 
            // dS1085FrequencyCorrectionToolStripMenuItem
            // 
            this.dS1085FrequencyCorrectionToolStripMenuItem.Name = "dS1085FrequencyCorrectionToolStripMenuItem";
            this.dS1085FrequencyCorrectionToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.dS1085FrequencyCorrectionToolStripMenuItem.Text = "DS1085 frequency correction";
            this.dS1085FrequencyCorrectionToolStripMenuItem.Click += new System.EventHandler(this.dS1085FrequencyCorrectionToolStripMenuItem_Click);
            // 
            // toolStripDropDownHELPButton
            // 
            this.toolStripDropDownHELPButton.AutoToolTip = false;
            this.toolStripDropDownHELPButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownHELPButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.toolStripDropDownHELPButton.Name = "toolStripDropDownHELPButton";
            this.toolStripDropDownHELPButton.ShowDropDownArrow = false;
            this.toolStripDropDownHELPButton.Size = new System.Drawing.Size(36, 22);
            this.toolStripDropDownHELPButton.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // CursorstoolStripButton
            // 
            this.CursorstoolStripButton.AutoToolTip = false;
            this.CursorstoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CursorstoolStripButton.Name = "CursorstoolStripButton";
            this.CursorstoolStripButton.Size = new System.Drawing.Size(50, 22);
            this.CursorstoolStripButton.Text = "Cursors";
            this.CursorstoolStripButton.Click += new System.EventHandler(this.CursorstoolStripButton_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.AutoToolTip = false;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(93, 22);
            this.toolStripButton1.Text = "Exit full screen";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.ChanelAbutton);
            this.groupBox2.Controls.Add(this.V_DIV_A_comboBox);
            this.groupBox2.Controls.Add(this.InvertA_checkBox);
            this.groupBox2.Controls.Add(this.Open_Close_A_checkBox);
            this.groupBox2.Controls.Add(this.ChanelBbutton);
            this.groupBox2.Controls.Add(this.V_DIV_B_comboBox);
            this.groupBox2.Controls.Add(this.InvertB_checkBox);
            this.groupBox2.Controls.Add(this.Open_Close_B_checkBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.MATH_comboBox);
            this.groupBox2.Controls.Add(this.ControlPictureBox);
            this.groupBox2.Controls.Add(this.Interlive_checkBox);
            this.groupBox2.Controls.Add(this.FFT_checkBox);
            this.groupBox2.Controls.Add(this.Control_trackBar);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(628, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(368, 204);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Channels and time base";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "V/div";
            // 
            // ChanelAbutton
            // 
            this.ChanelAbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ChanelAbutton.ForeColor = System.Drawing.Color.Gray;
            this.ChanelAbutton.Location = new System.Drawing.Point(8, 32);
            this.ChanelAbutton.Name = "ChanelAbutton";
            this.ChanelAbutton.Size = new System.Drawing.Size(58, 24);
            this.ChanelAbutton.TabIndex = 1;
            this.ChanelAbutton.Text = "CH A";
            this.ChanelAbutton.UseVisualStyleBackColor = true;
            this.ChanelAbutton.Click += new System.EventHandler(this.btnChanel_Click);
            // 
            // V_DIV_A_comboBox
            // 
            this.V_DIV_A_comboBox.DropDownHeight = 156;
            this.V_DIV_A_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.V_DIV_A_comboBox.FormattingEnabled = true;
            this.V_DIV_A_comboBox.IntegralHeight = false;
            this.V_DIV_A_comboBox.Location = new System.Drawing.Point(72, 34);
            this.V_DIV_A_comboBox.Name = "V_DIV_A_comboBox";
            this.V_DIV_A_comboBox.Size = new System.Drawing.Size(110, 21);
            this.V_DIV_A_comboBox.TabIndex = 2;
            this.V_DIV_A_comboBox.SelectedIndexChanged += new System.EventHandler(this.V_DIV_comboBox_SelectedIndexChanged);
            // 
            // InvertA_checkBox
            // 
            this.InvertA_checkBox.AutoSize = true;
            this.InvertA_checkBox.Location = new System.Drawing.Point(192, 36);
            this.InvertA_checkBox.Name = "InvertA_checkBox";
            this.InvertA_checkBox.Size = new System.Drawing.Size(66, 17);
            this.InvertA_checkBox.TabIndex = 3;
            this.InvertA_checkBox.Text = "Invert A";
            this.InvertA_checkBox.UseVisualStyleBackColor = true;
            this.InvertA_checkBox.CheckedChanged += new System.EventHandler(this.InvertA_checkBox_CheckedChanged);
            // 
            // Open_Close_A_checkBox
            // 
            this.Open_Close_A_checkBox.AutoSize = true;
            this.Open_Close_A_checkBox.Location = new System.Drawing.Point(270, 36);
            this.Open_Close_A_checkBox.Name = "Open_Close_A_checkBox";
            this.Open_Close_A_checkBox.Size = new System.Drawing.Size(80, 17);
            this.Open_Close_A_checkBox.TabIndex = 4;
            this.Open_Close_A_checkBox.Text = "AC input A";
            this.Open_Close_A_checkBox.UseVisualStyleBackColor = true;
            this.Open_Close_A_checkBox.CheckedChanged += new System.EventHandler(this.Open_Close_A_checkBox_CheckedChanged);
            // 
            // ChanelBbutton
            // 
            this.ChanelBbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ChanelBbutton.ForeColor = System.Drawing.Color.Gray;
            this.ChanelBbutton.Location = new System.Drawing.Point(8, 62);
            this.ChanelBbutton.Name = "ChanelBbutton";
            this.ChanelBbutton.Size = new System.Drawing.Size(58, 24);
            this.ChanelBbutton.TabIndex = 5;
            this.ChanelBbutton.Text = "CH B";
            this.ChanelBbutton.UseVisualStyleBackColor = true;
            this.ChanelBbutton.Click += new System.EventHandler(this.btnChanel_Click);
            // 
            // V_DIV_B_comboBox
            // 
            this.V_DIV_B_comboBox.DropDownHeight = 156;
            this.V_DIV_B_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.V_DIV_B_comboBox.FormattingEnabled = true;
            this.V_DIV_B_comboBox.IntegralHeight = false;
            this.V_DIV_B_comboBox.Location = new System.Drawing.Point(72, 64);
            this.V_DIV_B_comboBox.Name = "V_DIV_B_comboBox";
            this.V_DIV_B_comboBox.Size = new System.Drawing.Size(110, 21);
            this.V_DIV_B_comboBox.TabIndex = 6;
            this.V_DIV_B_comboBox.SelectedIndexChanged += new System.EventHandler(this.V_DIV_comboBox_SelectedIndexChanged);
            // 
            // InvertB_checkBox
            // 
            this.InvertB_checkBox.AutoSize = true;
            this.InvertB_checkBox.Location = new System.Drawing.Point(192, 66);
            this.InvertB_checkBox.Name = "InvertB_checkBox";
            this.InvertB_checkBox.Size = new System.Drawing.Size(66, 17);
            this.InvertB_checkBox.TabIndex = 7;
            this.InvertB_checkBox.Text = "Invert B";
            this.InvertB_checkBox.UseVisualStyleBackColor = true;
            this.InvertB_checkBox.CheckedChanged += new System.EventHandler(this.InvertB_checkBox_CheckedChanged);
            // 
            // Open_Close_B_checkBox
            // 
            this.Open_Close_B_checkBox.AutoSize = true;
            this.Open_Close_B_checkBox.Location = new System.Drawing.Point(270, 66);
            this.Open_Close_B_checkBox.Name = "Open_Close_B_checkBox";
            this.Open_Close_B_checkBox.Size = new System.Drawing.Size(80, 17);
            this.Open_Close_B_checkBox.TabIndex = 8;
            this.Open_Close_B_checkBox.Text = "AC input B";
            this.Open_Close_B_checkBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Time/div";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownHeight = 306;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.DropDownWidth = 120;
            this.comboBox1.ForeColor = System.Drawing.Color.DarkRed;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.IntegralHeight = false;
            this.comboBox1.Items.AddRange(new object[] {
            "250 ns/div",
            "500 ns/div",
            "1.0 us/div",
            "2.0 us/div",
            "3.0 us/div",
            "4.0 us/div",
            "5.0 us/div",
            "10.0 us/div",
            "12.5 us/div",
            "15.0 us/div",
            "20.0 us/div",
            "40.0 us/div",
            "50.0 us/div",
            "55.0 us/div",
            "60.0 us/div",
            "65.0 us/div",
            "70.0 us/div",
            "80.0 us/div",
            "90.0 us/div",
            "100.0 us/div",
            "120.0 us/div",
            "130.0 us/div",
            "140.0 us/div",
            "150.0 us/div",
            "160.0 us/div",
            "170.0 us/div",
            "180.0 us/div",
            "200.0 us/div",
            "300.0 us/div",
            "400.0 us/div",
            "500.0 us/div",
            "1 ms/div",
            "2 ms/div",
            "4 ms/div"});
            this.comboBox1.Location = new System.Drawing.Point(8, 110);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(120, 21);
            this.comboBox1.TabIndex = 10;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.Combobox1_Change);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "MATH";
            // 
            // MATH_comboBox
            // 
            this.MATH_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MATH_comboBox.FormattingEnabled = true;
            this.MATH_comboBox.Items.AddRange(new object[] {
            "NONE",
            "A + B",
            "A - B",
            "A * B",
            "A / B"});
            this.MATH_comboBox.Location = new System.Drawing.Point(8, 156);
            this.MATH_comboBox.Name = "MATH_comboBox";
            this.MATH_comboBox.Size = new System.Drawing.Size(120, 21);
            this.MATH_comboBox.TabIndex = 12;
            this.MATH_comboBox.SelectedIndexChanged += new System.EventHandler(this.MATH_comboBox_SelectedIndexChanged);
            // 
            // ControlPictureBox
            // 
            this.ControlPictureBox.Location = new System.Drawing.Point(140, 96);
            this.ControlPictureBox.Name = "ControlPictureBox";
            this.ControlPictureBox.Size = new System.Drawing.Size(100, 100);
            this.ControlPictureBox.TabIndex = 13;
            this.ControlPictureBox.TabStop = false;
            this.ControlPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlPictureBox_Paint);
            this.ControlPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPictureBox_MouseDown);
            this.ControlPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ControlPictureBox_MouseMove);
            this.ControlPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlPictureBox_MouseUp);
            // 
            // Interlive_checkBox
            // 
            this.Interlive_checkBox.AutoSize = true;
            this.Interlive_checkBox.Enabled = false;
            this.Interlive_checkBox.Location = new System.Drawing.Point(252, 100);
            this.Interlive_checkBox.Name = "Interlive_checkBox";
            this.Interlive_checkBox.Size = new System.Drawing.Size(74, 17);
            this.Interlive_checkBox.TabIndex = 14;
            this.Interlive_checkBox.Text = "Interleave";
            this.Interlive_checkBox.UseVisualStyleBackColor = true;
            this.Interlive_checkBox.CheckedChanged += new System.EventHandler(this.Interlive_checkBox_CheckedChanged);
            // 
            // FFT_checkBox
            // 
            this.FFT_checkBox.AutoSize = true;
            this.FFT_checkBox.Location = new System.Drawing.Point(252, 124);
            this.FFT_checkBox.Name = "FFT_checkBox";
            this.FFT_checkBox.Size = new System.Drawing.Size(45, 17);
            this.FFT_checkBox.TabIndex = 15;
            this.FFT_checkBox.Text = "FFT";
            this.FFT_checkBox.UseVisualStyleBackColor = true;
            this.FFT_checkBox.CheckedChanged += new System.EventHandler(this.FFT_checkBox_CheckedChanged);
            // 
            // Control_trackBar
            // 
            this.Control_trackBar.AutoSize = false;
            this.Control_trackBar.Location = new System.Drawing.Point(252, 156);
            this.Control_trackBar.Name = "Control_trackBar";
            this.Control_trackBar.Size = new System.Drawing.Size(108, 30);
            this.Control_trackBar.TabIndex = 16;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.TriggerSourseLabel);
            this.groupBox3.Controls.Add(this.Trigger_sourse_comboBox);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.trigger_slope_comboBox);
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Location = new System.Drawing.Point(628, 238);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(368, 56);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Trigger";
            // 
            // TriggerSourseLabel
            // 
            this.TriggerSourseLabel.AutoSize = true;
            this.TriggerSourseLabel.Location = new System.Drawing.Point(8, 25);
            this.TriggerSourseLabel.Name = "TriggerSourseLabel";
            this.TriggerSourseLabel.Size = new System.Drawing.Size(41, 13);
            this.TriggerSourseLabel.TabIndex = 0;
            this.TriggerSourseLabel.Text = "Source";
            // 
            // Trigger_sourse_comboBox
            // 
            this.Trigger_sourse_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Trigger_sourse_comboBox.FormattingEnabled = true;
            this.Trigger_sourse_comboBox.Items.AddRange(new object[] {
            "CH A",
            "CH B",
            "OFF"});
            this.Trigger_sourse_comboBox.Location = new System.Drawing.Point(56, 21);
            this.Trigger_sourse_comboBox.Name = "Trigger_sourse_comboBox";
            this.Trigger_sourse_comboBox.Size = new System.Drawing.Size(90, 21);
            this.Trigger_sourse_comboBox.TabIndex = 1;
            this.Trigger_sourse_comboBox.SelectedIndexChanged += new System.EventHandler(this.Trg_sourse_Changed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(170, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Slope";
            // 
            // trigger_slope_comboBox
            // 
            this.trigger_slope_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.trigger_slope_comboBox.FormattingEnabled = true;
            this.trigger_slope_comboBox.Items.AddRange(new object[] {
            "+",
            "-"});
            this.trigger_slope_comboBox.Location = new System.Drawing.Point(210, 21);
            this.trigger_slope_comboBox.Name = "trigger_slope_comboBox";
            this.trigger_slope_comboBox.Size = new System.Drawing.Size(50, 21);
            this.trigger_slope_comboBox.TabIndex = 3;
            this.trigger_slope_comboBox.SelectedIndexChanged += new System.EventHandler(this.trigger_rise_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.ScallingAXtrackBar);
            this.groupBox6.Controls.Add(this.scalingAXtextBox);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.ScallingBXtrackBar);
            this.groupBox6.Controls.Add(this.scalingBXtextBox);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.ScallingAYtrackBar);
            this.groupBox6.Controls.Add(this.scalingAYtextBox);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.ScallingBYtrackBar);
            this.groupBox6.Controls.Add(this.scalingBYtextBox);
            this.groupBox6.ForeColor = System.Drawing.Color.Black;
            this.groupBox6.Location = new System.Drawing.Point(628, 298);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(368, 160);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Scaling";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 28);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "A X";
            // 
            // ScallingAXtrackBar
            // 
            this.ScallingAXtrackBar.AutoSize = false;
            this.ScallingAXtrackBar.Location = new System.Drawing.Point(50, 20);
            this.ScallingAXtrackBar.Maximum = 10;
            this.ScallingAXtrackBar.Minimum = 1;
            this.ScallingAXtrackBar.Name = "ScallingAXtrackBar";
            this.ScallingAXtrackBar.Size = new System.Drawing.Size(240, 30);
            this.ScallingAXtrackBar.TabIndex = 1;
            this.ScallingAXtrackBar.Value = 1;
            this.ScallingAXtrackBar.Scroll += new System.EventHandler(this.ScallingChange);
            // 
            // scalingAXtextBox
            // 
            this.scalingAXtextBox.Location = new System.Drawing.Point(298, 25);
            this.scalingAXtextBox.Name = "scalingAXtextBox";
            this.scalingAXtextBox.Size = new System.Drawing.Size(60, 20);
            this.scalingAXtextBox.TabIndex = 2;
            this.scalingAXtextBox.Text = "1";
            this.scalingAXtextBox.TextChanged += new System.EventHandler(this.text_ScallingChange);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 62);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 13);
            this.label19.TabIndex = 3;
            this.label19.Text = "B X";
            // 
            // ScallingBXtrackBar
            // 
            this.ScallingBXtrackBar.AutoSize = false;
            this.ScallingBXtrackBar.Location = new System.Drawing.Point(50, 54);
            this.ScallingBXtrackBar.Maximum = 10;
            this.ScallingBXtrackBar.Minimum = 1;
            this.ScallingBXtrackBar.Name = "ScallingBXtrackBar";
            this.ScallingBXtrackBar.Size = new System.Drawing.Size(240, 30);
            this.ScallingBXtrackBar.TabIndex = 4;
            this.ScallingBXtrackBar.Value = 1;
            this.ScallingBXtrackBar.Scroll += new System.EventHandler(this.ScallingChange);
            // 
            // scalingBXtextBox
            // 
            this.scalingBXtextBox.Location = new System.Drawing.Point(298, 59);
            this.scalingBXtextBox.Name = "scalingBXtextBox";
            this.scalingBXtextBox.Size = new System.Drawing.Size(60, 20);
            this.scalingBXtextBox.TabIndex = 5;
            this.scalingBXtextBox.Text = "1";
            this.scalingBXtextBox.TextChanged += new System.EventHandler(this.text_ScallingChange);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 96);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(24, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "A Y";
            // 
            // ScallingAYtrackBar
            // 
            this.ScallingAYtrackBar.AutoSize = false;
            this.ScallingAYtrackBar.LargeChange = 10;
            this.ScallingAYtrackBar.Location = new System.Drawing.Point(50, 88);
            this.ScallingAYtrackBar.Maximum = 100;
            this.ScallingAYtrackBar.Minimum = 1;
            this.ScallingAYtrackBar.Name = "ScallingAYtrackBar";
            this.ScallingAYtrackBar.Size = new System.Drawing.Size(240, 30);
            this.ScallingAYtrackBar.TabIndex = 7;
            this.ScallingAYtrackBar.TickFrequency = 10;
            this.ScallingAYtrackBar.Value = 10;
            this.ScallingAYtrackBar.Scroll += new System.EventHandler(this.ScallingChange);
            this.ScallingAYtrackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScallingAYtrackBar_MouseDown);
            // 
            // scalingAYtextBox
            // 
            this.scalingAYtextBox.Location = new System.Drawing.Point(298, 93);
            this.scalingAYtextBox.Name = "scalingAYtextBox";
            this.scalingAYtextBox.Size = new System.Drawing.Size(60, 20);
            this.scalingAYtextBox.TabIndex = 8;
            this.scalingAYtextBox.Text = "1";
            this.scalingAYtextBox.TextChanged += new System.EventHandler(this.text_ScallingChange);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 130);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(24, 13);
            this.label21.TabIndex = 9;
            this.label21.Text = "B Y";
            // 
            // ScallingBYtrackBar
            // 
            this.ScallingBYtrackBar.AutoSize = false;
            this.ScallingBYtrackBar.LargeChange = 10;
            this.ScallingBYtrackBar.Location = new System.Drawing.Point(50, 122);
            this.ScallingBYtrackBar.Maximum = 100;
            this.ScallingBYtrackBar.Minimum = 1;
            this.ScallingBYtrackBar.Name = "ScallingBYtrackBar";
            this.ScallingBYtrackBar.Size = new System.Drawing.Size(240, 30);
            this.ScallingBYtrackBar.TabIndex = 10;
            this.ScallingBYtrackBar.TickFrequency = 10;
            this.ScallingBYtrackBar.Value = 10;
            this.ScallingBYtrackBar.Scroll += new System.EventHandler(this.ScallingChange);
            this.ScallingBYtrackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScallingBYtrackBar_MouseDown);
            // 
            // scalingBYtextBox
            // 
            this.scalingBYtextBox.Location = new System.Drawing.Point(298, 127);
            this.scalingBYtextBox.Name = "scalingBYtextBox";
            this.scalingBYtextBox.Size = new System.Drawing.Size(60, 20);
            this.scalingBYtextBox.TabIndex = 11;
            this.scalingBYtextBox.Text = "1";
            this.scalingBYtextBox.TextChanged += new System.EventHandler(this.text_ScallingChange);
            // 
            // Correct_Zero_groupBox
            // 
            this.Correct_Zero_groupBox.Controls.Add(this.label9);
            this.Correct_Zero_groupBox.Controls.Add(this.PWM_A_numericUpDown);
            this.Correct_Zero_groupBox.Controls.Add(this.label4);
            this.Correct_Zero_groupBox.Controls.Add(this.PWM_B_numericUpDown);
            this.Correct_Zero_groupBox.Controls.Add(this.label11);
            this.Correct_Zero_groupBox.ForeColor = System.Drawing.Color.Black;
            this.Correct_Zero_groupBox.Location = new System.Drawing.Point(628, 462);
            this.Correct_Zero_groupBox.Name = "Correct_Zero_groupBox";
            this.Correct_Zero_groupBox.Size = new System.Drawing.Size(368, 94);
            this.Correct_Zero_groupBox.TabIndex = 4;
            this.Correct_Zero_groupBox.TabStop = false;
            this.Correct_Zero_groupBox.Text = "Zero correction (PWM)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.DarkRed;
            this.label9.Location = new System.Drawing.Point(8, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "CH A";
            // 
            // PWM_A_numericUpDown
            // 
            this.PWM_A_numericUpDown.Location = new System.Drawing.Point(48, 24);
            this.PWM_A_numericUpDown.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.PWM_A_numericUpDown.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.PWM_A_numericUpDown.Name = "PWM_A_numericUpDown";
            this.PWM_A_numericUpDown.Size = new System.Drawing.Size(70, 20);
            this.PWM_A_numericUpDown.TabIndex = 1;
            this.PWM_A_numericUpDown.ValueChanged += new System.EventHandler(this.PWM_numericUpDown_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.DarkGreen;
            this.label4.Location = new System.Drawing.Point(140, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "CH B";
            // 
            // PWM_B_numericUpDown
            // 
            this.PWM_B_numericUpDown.Location = new System.Drawing.Point(180, 24);
            this.PWM_B_numericUpDown.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.PWM_B_numericUpDown.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.PWM_B_numericUpDown.Name = "PWM_B_numericUpDown";
            this.PWM_B_numericUpDown.Size = new System.Drawing.Size(70, 20);
            this.PWM_B_numericUpDown.TabIndex = 3;
            this.PWM_B_numericUpDown.ValueChanged += new System.EventHandler(this.PWM_numericUpDown_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(224, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Zero line offset of each channel, -127 ... 127";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(131, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Auto-measurement window";
            // 
            // Cursors_Region_pictureBox
            // 
            this.Cursors_Region_pictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Cursors_Region_pictureBox.Location = new System.Drawing.Point(4, 43);
            this.Cursors_Region_pictureBox.Name = "Cursors_Region_pictureBox";
            this.Cursors_Region_pictureBox.Size = new System.Drawing.Size(600, 12);
            this.Cursors_Region_pictureBox.TabIndex = 6;
            this.Cursors_Region_pictureBox.TabStop = false;
            this.Cursors_Region_pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.Cursors_Region_pictureBox_Paint);
            this.Cursors_Region_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Cursors_Region_pictureBox_MouseDown);
            this.Cursors_Region_pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Cursors_Region_pictureBox_MouseMove);
            this.Cursors_Region_pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Cursors_Region_pictureBox_MouseUp);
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
            this.AnT.Location = new System.Drawing.Point(4, 55);
            this.AnT.Name = "AnT";
            this.AnT.Size = new System.Drawing.Size(600, 364);
            this.AnT.StencilBits = ((byte)(0));
            this.AnT.TabIndex = 7;
            this.AnT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnT_MouseDown);
            this.AnT.MouseEnter += new System.EventHandler(this.AnT_MouseEnter);
            this.AnT.MouseLeave += new System.EventHandler(this.AnT_MouseLeave);
            this.AnT.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AnT_MouseMove_1);
            this.AnT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AnT_MouseUp);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Enabled = false;
            this.vScrollBar1.Location = new System.Drawing.Point(604, 55);
            this.vScrollBar1.Maximum = 512;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 364);
            this.vScrollBar1.TabIndex = 8;
            this.vScrollBar1.Value = 256;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Enabled = false;
            this.hScrollBar1.Location = new System.Drawing.Point(4, 419);
            this.hScrollBar1.Maximum = 0;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(600, 17);
            this.hScrollBar1.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 439);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(151, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Trigger, cursors and time/div";
            // 
            // TriggerInfoPictureBox
            // 
            this.TriggerInfoPictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TriggerInfoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TriggerInfoPictureBox.Location = new System.Drawing.Point(4, 455);
            this.TriggerInfoPictureBox.Name = "TriggerInfoPictureBox";
            this.TriggerInfoPictureBox.Size = new System.Drawing.Size(617, 24);
            this.TriggerInfoPictureBox.TabIndex = 11;
            this.TriggerInfoPictureBox.TabStop = false;
            this.TriggerInfoPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.TriggerInfoPictureBox_Paint);
            // 
            // InfoPictureBox
            // 
            this.InfoPictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.InfoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InfoPictureBox.Location = new System.Drawing.Point(4, 482);
            this.InfoPictureBox.Name = "InfoPictureBox";
            this.InfoPictureBox.Size = new System.Drawing.Size(617, 74);
            this.InfoPictureBox.TabIndex = 12;
            this.InfoPictureBox.TabStop = false;
            this.InfoPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.InfoPictureBox_Paint);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbLoadStripLabel,
            this.sbMemoryStripLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 560);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 13;
            // 
            // sbLoadStripLabel
            // 
            this.sbLoadStripLabel.AutoSize = false;
            this.sbLoadStripLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbLoadStripLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sbLoadStripLabel.ForeColor = System.Drawing.Color.SlateGray;
            this.sbLoadStripLabel.Name = "sbLoadStripLabel";
            this.sbLoadStripLabel.Size = new System.Drawing.Size(120, 17);
            // 
            // sbMemoryStripLabel
            // 
            this.sbMemoryStripLabel.AutoSize = false;
            this.sbMemoryStripLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbMemoryStripLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sbMemoryStripLabel.ForeColor = System.Drawing.Color.SlateGray;
            this.sbMemoryStripLabel.Name = "sbMemoryStripLabel";
            this.sbMemoryStripLabel.Size = new System.Drawing.Size(120, 17);
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "ElteMex";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage_1);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.AllowSelection = true;
            this.printDialog1.AllowSomePages = true;
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            // 
            // MainWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(1000, 582);
            this.Controls.Add(this.Cursors_Region_pictureBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.AnT);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TriggerInfoPictureBox);
            this.Controls.Add(this.InfoPictureBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.Correct_Zero_groupBox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ElteMex";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
            this.Resize += new System.EventHandler(this.Form_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ControlPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Control_trackBar)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingAXtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingBXtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingAYtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScallingBYtrackBar)).EndInit();
            this.Correct_Zero_groupBox.ResumeLayout(false);
            this.Correct_Zero_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PWM_A_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PWM_B_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cursors_Region_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerInfoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPictureBox)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
