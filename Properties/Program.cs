/*
 * Opens the main window only if the named system mutex can be taken at once; a second launch while
 * the first holds it returns without showing a window.
 */
using System;
using System.Windows.Forms;
using System.Threading;


namespace ElteMex.Properties
{
    static class Program
    {
        //Мьютекс
        private const string AppMutexName = "AlteRel";

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (Mutex mutex = new Mutex(false, AppMutexName))

                if (mutex.WaitOne(0, false) == true)
                {
                    Application.EnableVisualStyles();
                    // This must run before any window is created, or Windows Forms throws.
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainWindow());
                }
        }
    }
}
