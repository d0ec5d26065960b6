using System;
using System.Windows.Forms;

namespace ElteMex
{
    /// <summary>
    /// Подстройка частоты задающего генератора DS1085 (регистр OFFSET). Значение уходит в микросхему
    /// той же SMB-записью, что и делитель (адрес 0x59); Save сохраняет OFFSET и ставит OFFSET_CORRECT.
    /// </summary>
    public partial class DS1085_Frequency_correction : Form
    {
        public DS1085_Frequency_correction()
        {
            InitializeComponent();
            OFFSET_numericUpDown.Value = Properties.Settings.Default.OFFSET;
        }

        // Запись регистра OFFSET (0x0E) по внутренней шине
        private void OFFSET_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            byte[] buf = new byte[0x10];
            buf[2] = 1;
            buf[4] = (byte)OFFSET_numericUpDown.Value;
            buf[6] = 0x0E;
            buf[7] = 0x59;
            buf[0xF] = 0xD;
            DriverInterface.Status = DriverInterface.Write(ref buf, 0x10);
        }

        private void Save_button_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.OFFSET = (byte)OFFSET_numericUpDown.Value;
            Properties.Settings.Default.OFFSET_CORRECT = true;
            Properties.Settings.Default.Save();
            Close();
        }
    }
}
