using System;
using System.Windows.Forms;

namespace ElteMex
{
    /// <summary>
    /// Окно "О программе": название, версия сборки, кнопка OK.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            Version_label.Text = "Version " + Application.ProductVersion;
        }
    }
}
