using System.Windows.Forms;
using ElteMex.Properties;
using Tao.Platform.Windows;

namespace ElteMex
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
    }
}
