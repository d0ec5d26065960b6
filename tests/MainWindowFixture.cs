using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElteMex.Tests
{
    // The program's own MainWindow, started as Program starts it (Application.Run on a UI thread of
    // its own), with the device stand-in on a samples file. freeglut allows one glutInit per
    // process, so all window tests share this one window; each test puts the controls it uses in
    // the state it needs. Modal dialogs and message boxes are answered by a timer on the UI thread.
    public class MainWindowFixture : IDisposable
    {
        public const int Period = 64;   // channel A: sine of this period; channel B: square wave
        public readonly string SignalFile = Path.GetTempFileName();
        public MainWindow Window;
        public readonly List<string> Dialogs = new List<string>();   // type names of the dialogs seen
        Action<Form> answer;
        readonly Thread ui;

        public MainWindowFixture()
        {
            File.WriteAllLines(SignalFile, Enumerable.Range(0, 512).Select(k => A(k) + " " + B(k)));
            UseDevice(SignalFile);
            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Window = new MainWindow();
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) => AnswerDialogs();
                closer.Start();
                Window.Shown += (s, e) => shown.Set();
                Application.Run(Window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(60000), "the main window did not open");
        }

        public static int A(int k) { return (int)Math.Round(128 + 80 * Math.Sin(2 * Math.PI * k / Period)); }
        public static int B(int k) { return (k % Period) < Period / 2 ? 188 : 68; }

        // Points the stand-in at a samples file (null: no device) and selects the driver again.
        public static void UseDevice(string file)
        {
            Environment.SetEnvironmentVariable("ELTEMEX_SIGNAL", file);
            DriverInterface.Select_Driver();
        }

        void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f != Window && f.Visible)
                {
                    Dialogs.Add(f.GetType().Name);
                    Action<Form> a = answer ?? (x => x.Close());
                    answer = null;
                    a(f);
                }
        }

        // Runs on the UI thread; the next dialog that opens is given to onDialog (default: closed).
        public void Do(Action action, Action<Form> onDialog = null)
        {
            answer = onDialog;
            Window.Invoke(action);
        }

        // Read on the UI thread, so a tick of the running read timer is never seen half done;
        // arrays are copied there.
        public T Get<T>(string name)
        {
            object value = null;
            Window.Invoke((Action)(() => { value = Find(name).GetValue(Window); if (value is Array) value = ((Array)value).Clone(); }));
            return (T)value;
        }

        public void Set(string name, object value)
        {
            Do(() => Find(name).SetValue(Window, value));
        }

        // Calls a handler or method of the window on the UI thread.
        public object Call(string name, params object[] args)
        {
            object result = null;
            Do(() => result = typeof(MainWindow).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Window, args));
            return result;
        }

        // Clicks a tool-strip item or button; the next dialog that opens is given to onDialog
        // (Call and Click use Do themselves, so Do(() => Click(..), onDialog) would lose onDialog).
        public void Click(string item, Action<Form> onDialog = null)
        {
            object c = Get<object>(item);
            Do(() => { if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick(); }, onDialog);
        }

        // One tick of the read timer, as the timer runs it.
        public void Tick()
        {
            Call("Read_USB_Timer_Tick_1", null, EventArgs.Empty);
        }

        static FieldInfo Find(string name)
        {
            return typeof(MainWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public void Dispose()
        {
            File.Delete(SignalFile);
        }
    }

    [CollectionDefinition("MainWindow")]
    public class MainWindowCollection : ICollectionFixture<MainWindowFixture>
    {
    }
}
