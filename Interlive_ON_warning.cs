using System;
using System.Windows.Forms;

namespace ElteMex
{
    /// <summary>
    /// Предупреждение при включении режима чередования (Interleave). Флажок "больше не показывать"
    /// снимает настройку Interlive_warning.
    /// </summary>
    public partial class Interlive_ON_warning : Form
    {
        public Interlive_ON_warning()
        {
            InitializeComponent();
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            if (Dont_show_checkBox.Checked)
            {
                Properties.Settings.Default.Interlive_warning = false;
                Properties.Settings.Default.Save();
            }
            Close();
        }
    }
}
