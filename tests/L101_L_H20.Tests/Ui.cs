using ContentCore;
using ContentCore.Communication;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace L101_L_H20.Tests
{
    /// <summary>
    /// Starts the main window as the program does and reaches the panel's controls by name.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Starts the main window with the shared state of a fresh program.
        /// </summary>
        public static MainForm Start()
        {
            OrderCmd.lisSendOrders.Clear();
            WH_L101_LPanel.queryFlag = WH_L101_LPanel.setFlag = false;
            WH_L101_LPanel.DicMULTICAST.Clear();
            BaseContent.SendManua = false;
            CommandSender.Instance = null;
            MainForm form = new MainForm();
            form.Show();
            Pump(() => false, 200);
            return form;
        }

        /// <summary>
        /// Starts the main window and opens the module stand-in's port (L101_PORT, set by stubs/with-module.sh).
        /// </summary>
        public static MainForm StartOnModule()
        {
            string port = Environment.GetEnvironmentVariable("L101_PORT");
            Assert.False(string.IsNullOrEmpty(port), "run the tests through stubs/with-module.sh");
            MainForm form = Start();
            form.cmbPort.Text = port;
            Click(form, "Open");
            Assert.True(CommandSender.Instance.IsOpen);
            return form;
        }

        public static void Click(Control parent, string text)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button && child.Text == text)
                    ((Button)child).PerformClick();
                else
                    Click(child, text);
            }
        }

        /// <summary>
        /// Clicks Send with the text typed in the send box.
        /// </summary>
        public static void Send(MainForm form, string text, bool hex = false)
        {
            form.txtSend.Text = text;
            form.chbHex.Checked = hex;
            Click(form, "Send");
        }

        /// <summary>
        /// Clicks Query or Set and waits until the run ends.
        /// </summary>
        public static void Run(MainForm form, string button)
        {
            Click(form, button);
            Assert.True(Pump(() => !WH_L101_LPanel.queryFlag && !WH_L101_LPanel.setFlag, 20000), button + " did not end");
            Pump(() => false, 300);
        }

        /// <summary>
        /// Fills every field that SetParam checks with valid OTAA values.
        /// </summary>
        public static void FillValid(MainForm form)
        {
            Find<TextBox>(form, "txtDEVEUI").Text = "0011223344556677";
            Find<TextBox>(form, "txtAPPEUI").Text = "70B3D57ED0000001";
            Find<TextBox>(form, "txtAPPKEY").Text = new string('C', 32);
            Find<TextBox>(form, "txtCHMASK1").Text = "8";
            Find<TextBox>(form, "txtCHMASK2").Text = "15";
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
