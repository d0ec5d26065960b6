/*
 * Restores the oscilloscope window's saved settings, sets up a flat 2D OpenGL view over the AnT
 * control, and handles the menus and controls that tune the input zero offsets. preference copies
 * application settings into pens, combo boxes, scaling fields and the two PWM duties, then sends
 * both duties to hardware through Input_Correction_Zero.Change_PWM_DUTY. The numeric up-down
 * handler later nudges those same duty fields one step at a time and resends them. ResizeGlScene
 * reuses the logical screen size that Glut_Init stores in Measurements.
 */
using System.Windows.Forms;
using System;
using Tao.OpenGl;
using Tao.FreeGlut;
using System.Drawing;
using System.Media;
namespace ElteMex
{
public partial class MainWindow : Form {
#region ResetPreferences
/// <summary>
/// Besides the saved values, math, trigger source and trigger slope are set to fixed values, and
/// the scroll bar and interleave checkbox are disabled.
/// </summary>
public void preference()//сброс настроек 
{
	myPen_A.Color = ElteMex.Properties.Settings.Default.MyColor_CH_A;
    myPen_B.Color = ElteMex.Properties.Settings.Default.MyColor_CH_B; 
	grid.Color = ElteMex.Properties.Settings.Default.MyColor_Grid;  
	Back_Color.Color = ElteMex.Properties.Settings.Default.MyColor_Background; 
	MyFont = ElteMex.Properties.Settings.Default.My_Display_Info_Font; 
	comboBox1.Text = ElteMex.Properties.Settings.Default.My_Time_Div_A; 
	myPen_A.Width = (float)ElteMex.Properties.Settings.Default.My_Thickness_A; 
	myPen_B.Width = (float)ElteMex.Properties.Settings.Default.My_Thickness_B; 
	Sync_A = ElteMex.Properties.Settings.Default.My_Sync_A; 
	Sync_B = ElteMex.Properties.Settings.Default.My_Sync_B;
    Measurements.ScalingAX = ElteMex.Properties.Settings.Default.My_ScalingAX;
    Measurements.ScalingBX = ElteMex.Properties.Settings.Default.My_ScalingBX;
    Measurements.ScalingAY = ElteMex.Properties.Settings.Default.My_ScalingAY;
    Measurements.ScalingBY = ElteMex.Properties.Settings.Default.My_ScalingBY;
    // The text boxes are filled from Measurements after it is assigned, so they show the same
    // values that scaling will use.
    scalingAXtextBox.Text = Measurements.ScalingAX.ToString();
    scalingBXtextBox.Text = Measurements.ScalingBX.ToString();
    scalingAYtextBox.Text = Measurements.ScalingAY.ToString();
    scalingBYtextBox.Text = Measurements.ScalingBY.ToString();
	V_DIV_A_comboBox.Text = ElteMex.Properties.Settings.Default.DIV_C_A; 
	V_DIV_B_comboBox.Text = ElteMex.Properties.Settings.Default.DIV_C_B; 
    toolStripComboBox1.Text = ElteMex.Properties.Settings.Default.Grid_Defoult_width.ToString();
    Grid_wdth = ElteMex.Properties.Settings.Default.Grid_Defoult_width;
    Cursor_heigth_large = ElteMex.Properties.Settings.Default.Cursor_heigth;
    // The two menu items form a pair with exactly one checked: item 1 when Cursor_heigth_large is
    // false, item 2 when it is true.
    if (!Cursor_heigth_large)
    {
        toolStripMenuItem1.Checked = true;
        toolStripMenuItem2.Checked = false;
    }
    else
    {
        toolStripMenuItem1.Checked = false;
        toolStripMenuItem2.Checked = true;
    }
	MATH_comboBox.Text = "NONE";	
	Trigger_sourse_comboBox.Text = "OFF";
	trigger_slope_comboBox.Text = "+";
	DAC_ADRESS = ElteMex.Properties.Settings.Default.DAC_ADRESS;
    SAVE_DATA_A = ElteMex.Properties.Settings.Default.DAC_DATA_A;
    SAVE_DATA_B = ElteMex.Properties.Settings.Default.DAC_DATA_B;
	PWM_DUTY_A = ElteMex.Properties.Settings.Default.PWM_A;
    PWM_DUTY_B = ElteMex.Properties.Settings.Default.PWM_B;
    // Channel 3 carries the A duty and channel 2 the B duty; Load_PWM follows the same pairing
    // with leading bytes 0x3 and 0x2.
    Input_Correction_Zero.Change_PWM_DUTY(3, PWM_DUTY_A);
    Input_Correction_Zero.Change_PWM_DUTY(2, PWM_DUTY_B);
	hScrollBar1.Enabled = false;
	Interlive_checkBox.Enabled = false;
    // OFFSET is read from settings only when OFFSET_CORRECT is set; otherwise it keeps its current
    // value, and the prompt appears only when the selected driver is not DS1085.
    if (ElteMex.Properties.Settings.Default.OFFSET_CORRECT)
    OFFSET = ElteMex.Properties.Settings.Default.OFFSET;
    else
    {
        if (DriverInterface.Select_Status_Driver != (int)DriverInterface.SELECT_HARDWARE.DS1085)
        MessageBox.Show("Pleas go to <DS1085 Frequency correction> and adjust DS1085 Frequency");
    }
}
#endregion ResetPreferences
#region OpenGL Initisialise
private void Glut_Init() 
{ 
     Glut.glutInit();
     Glut.glutInitDisplayMode(Glut.GLUT_RGB | Glut.GLUT_DOUBLE | Glut.GLUT_DEPTH);

     Gl.glShadeModel(Gl.GL_SMOOTH);
     Gl.glClearColor(0f, 0f, 0f,1f);

     Gl.glViewport(0, 0, AnT.Width, AnT.Height);
     Gl.glMatrixMode(Gl.GL_PROJECTION);
     Gl.glLoadIdentity();

        //Левый верхний и правый нижний углы
    Measurements.ScreenW = 447.0;
    // Drawing uses a fixed 447 by 518 logical space whatever the control's pixel size.
    Measurements.ScreenH = 518.0;
     Glu.gluOrtho2D(0, Measurements.ScreenW, 0, Measurements.ScreenH);
     // devX and devY convert pixels to logical units; for example, a control 894 pixels wide gives
     // devX = 447 / 894 = 0.5.
     Measurements.devX = Measurements.ScreenW / AnT.Width;
     Measurements.devY = Measurements.ScreenH / AnT.Height;
     Gl.glMatrixMode(Gl.GL_MODELVIEW);
     Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
     Gl.glLoadIdentity();

}
private void ResizeGlScene() 
{ 
		// Height is forced to at least 1 so that devY stays finite.
		if ( AnT.Height == 0 ) {
			AnT.Height = 1;
		}
		Gl.glViewport(0, 0, AnT.Width, AnT.Height );
		Gl.glMatrixMode( Gl.GL_PROJECTION );
        Gl.glLoadIdentity();
         Glu.gluOrtho2D(0, Measurements.ScreenW, 0, Measurements.ScreenH);
		Measurements.devX = Measurements.ScreenW / AnT.Width;
		Measurements.devY = Measurements.ScreenH / AnT.Height;
		Gl.glMatrixMode( Gl.GL_MODELVIEW );
        Gl.glLoadIdentity();
}
#endregion OpenGL Initisialise
public void Load_PWM(byte PWM_A, byte PWM_B) //Приведение к нулю на входах
{
    int length = 16;
    // One 16-byte buffer is sent twice: first with leading byte 0x3 and PWM_A at index 8, then
    // with leading byte 0x2 and PWM_B. Bytes that are not rewritten keep their zeros, and Status
    // holds only the second write's result.
    byte[] ADC = new byte[16] { 0x3, 0x0 ,0x0,0,0,0,0,0,PWM_A ,0,0,0,0,0,0 ,0xD};

    DriverInterface.Status= DriverInterface.Write(ref ADC, length);

    ADC[0] = 0x2;
    ADC[1] = 0x0;
    ADC[2] = 0x0;
    ADC[8] = PWM_B;
    ADC[15] = 0xD;
    DriverInterface.Status= DriverInterface.Write(ref ADC, length);
}
#region Driver select
//---------------------------- HARDWARE VERSION SELECT --------------------
private void hardwareVersionSelectToolStripMenuItem_Click(object sender, EventArgs e)
{
    // Reading stops before the modal dialog opens, and this handler does not turn it back on.
    Read_USB_Timer.Enabled = false;
    HardWare_Select My_hardWare_Select = new HardWare_Select();
    My_hardWare_Select.ShowDialog();
}
private void dS1085FrequencyCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
{
}
#endregion Driver select
#region Configurations init
private void correctionZeroToolStripMenuItem_Click(object sender, EventArgs e)
{
    Read_USB_Timer.Enabled = false; //выключить чтение
    // Buffered samples are discarded and both channel buttons are released and greyed before the
    // correction dialog runs.
    Clear_Bufer();
    pressed_A = 0;
    pressed_B = 0;
    ChanelAbutton.ForeColor = Color.Gray;
    ChanelBbutton.ForeColor = Color.Gray;
    Input_Correction_Zero Correct_Zero = new Input_Correction_Zero();
    Correct_Zero.ShowDialog();
    // The duties the dialog saved become the base, so later steps and Save preferences keep them.
    PWM_DUTY_A = ElteMex.Properties.Settings.Default.PWM_A;
    PWM_DUTY_B = ElteMex.Properties.Settings.Default.PWM_B;
}
#endregion Configurations init
private void PWM_numericUpDown_ValueChanged(object sender, EventArgs e)
{
    // One handler serves both controls, and the direction is inverted: when A rises from 5 to 6,
    // PWM_DUTY_A drops by one, say from 100 to 99. The stored previous value is updated so that
    // the next change is measured from here.
    if (PWM_A_numericUpDown.Value > PWM_A_numericUpDown_Value)
    {
        PWM_DUTY_A--;
        PWM_A_numericUpDown_Value = PWM_A_numericUpDown.Value;
    }
    else if (PWM_A_numericUpDown.Value < PWM_A_numericUpDown_Value)
    {
        PWM_DUTY_A++;
        PWM_A_numericUpDown_Value = PWM_A_numericUpDown.Value;
    }
    else if (PWM_B_numericUpDown.Value > PWM_B_numericUpDown_Value)
    {
        PWM_DUTY_B--;
        PWM_B_numericUpDown_Value = PWM_B_numericUpDown.Value;
    }
    else
    {
        PWM_DUTY_B++;
        PWM_B_numericUpDown_Value = PWM_B_numericUpDown.Value;
    }
    // The duty already holds the saved base value (set in preference) plus the steps, so it is
    // sent as is.
    Input_Correction_Zero.Change_PWM_DUTY(3, PWM_DUTY_A);
    Input_Correction_Zero.Change_PWM_DUTY(2, PWM_DUTY_B);
}

private void Open_Close_A_checkBox_CheckedChanged(object sender, EventArgs e)
{
    
}

protected override void Dispose(bool disposing)
{
    // Child components are released only on an explicit dispose, not during finalization.
    if (disposing && components != null)
    {
        components.Dispose();
    }
    base.Dispose(disposing);
}
}
}
