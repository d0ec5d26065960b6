using System;
using System.Windows.Forms;

namespace ElteMex
{
    /// <summary>
    /// Выбор версии аналоговой части (VersionAnalog). OK сохраняет выбор и возвращает DialogResult.OK,
    /// после чего главное окно перестраивает списки V/div.
    /// </summary>
    public partial class HardWare_Select : Form
    {
        public HardWare_Select()
        {
            InitializeComponent();
            VersionAnalog_comboBox.Text = Properties.Settings.Default.VersionAnalog;
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.VersionAnalog = VersionAnalog_comboBox.Text;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
