/*
 * Declares the designer container field of the main window.
 */
namespace ElteMex
{
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;
    }
}
