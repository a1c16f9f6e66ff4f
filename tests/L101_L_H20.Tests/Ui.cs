using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace L101_L_H20.Tests
{
    /// <summary>
    /// Starts the main window as the program does and reaches the panel's controls by name.
    /// </summary>
    public static class Ui
    {
        public static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            Pump(() => false, 200);
            return form;
        }

        public static T Find<T>(MainForm form, string name) where T : Control
        {
            return (T)form.panel.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the message loop until the condition holds or the time is up.
        /// </summary>
        public static bool Pump(Func<bool> until, int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                if (until())
                    return true;
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>
        /// Runs the action and closes every message box it shows; returns how many it closed.
        /// </summary>
        public static int ClosingMessageBoxes(Action action)
        {
            int closed = 0;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList())
                    {
                        box.Close();
                        closed++;
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }
    }
}
