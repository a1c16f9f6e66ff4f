/*
 * Builds the main window in code and routes its buttons to the parameter panel. Open creates a new
 * CommandSender for the chosen port and baud rate and asks the panel to open it. Query, Set,
 * Close, Import and Export call the panel directly. Send marks the text as a manual send and
 * passes it to the panel. The form is also the logger handed to CommandSender and the panel. Trace
 * moves calls from other threads onto the UI thread before appending to the log box.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace L101_L_H20
{
    /// <summary>
    /// 主窗口：串口选择、面板功能按钮、手动发送和日志
    /// </summary>
    public class MainForm : Form, ISimpleLogger
    {
        /// <summary>
        /// These fields are public, and the tests read and set them directly.
        /// </summary>
        public readonly WH_L101_LPanel panel;
        public readonly ComboBox cmbPort = new ComboBox();
        public readonly ComboBox cmbBaud = new ComboBox();
        public readonly TextBox txtSend = new TextBox();
        public readonly CheckBox chbHex = new CheckBox();
        public readonly TextBox txtLog = new TextBox();

        public MainForm()
        {
            Text = "LoRaWAN node parameters";
            ClientSize = new Size(1180, 760);

            cmbPort.Width = 220;
            // Only ports present at startup are listed. The box stays editable, so a device name
            // can be typed, and the tests do that.
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            if (cmbPort.Items.Count > 0)
                cmbPort.SelectedIndex = 0;
            cmbBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBaud.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            // Index 7 is "115200".
            cmbBaud.SelectedIndex = 7;
            chbHex.Text = "Hex";
            txtSend.Multiline = true;
            txtSend.AcceptsReturn = true;
            txtSend.ScrollBars = ScrollBars.Vertical;
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Vertical;

            FlowLayoutPanel bar = new FlowLayoutPanel() { Dock = DockStyle.Top, Height = 34, WrapContents = false };
            bar.Controls.Add(new Label() { Text = "Port", AutoSize = true, Margin = new Padding(3, 8, 0, 0) });
            bar.Controls.Add(cmbPort);
            bar.Controls.Add(new Label() { Text = "Baud rate", AutoSize = true, Margin = new Padding(3, 8, 0, 0) });
            bar.Controls.Add(cmbBaud);
            bar.Controls.Add(Button("Open", OpenPort));
            bar.Controls.Add(Button("Close", (s, e) => panel.ClosePort()));
            bar.Controls.Add(Button("Query", (s, e) => panel.QueryParam()));
            bar.Controls.Add(Button("Set", (s, e) => panel.SetParam()));
            bar.Controls.Add(Button("Import...", Import));
            bar.Controls.Add(Button("Export...", Export));

            Panel side = new Panel() { Dock = DockStyle.Right, Width = 330 };
            Panel sendBar = new Panel() { Dock = DockStyle.Top, Height = 100 };
            txtSend.Dock = DockStyle.Fill;
            FlowLayoutPanel sendButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 32 };
            sendButtons.Controls.Add(chbHex);
            sendButtons.Controls.Add(Button("Send", Send));
            sendBar.Controls.Add(txtSend);
            sendBar.Controls.Add(sendButtons);
            txtLog.Dock = DockStyle.Fill;
            // txtLog (Fill) is added before sendBar (Top). WinForms docks later-added controls
            // first, so the send area takes the top edge and the log fills the rest.
            side.Controls.Add(txtLog);
            side.Controls.Add(sendBar);

            panel = new WH_L101_LPanel(this) { Dock = DockStyle.Fill, AutoScroll = true };
            // The same docking order applies here: side and bar claim their edges first, and the
            // panel fills what is left.
            Controls.Add(panel);
            Controls.Add(side);
            Controls.Add(bar);
        }

        private static Button Button(string text, EventHandler click)
        {
            Button button = new Button() { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// 按所选串口和波特率创建串口后由面板打开
        /// </summary>
        private void OpenPort(object sender, EventArgs e)
        {
            // The old port is closed before Instance is replaced, so its reader thread ends and
            // the device is released for the new instance.
            if (CommandSender.Instance != null && CommandSender.Instance.IsOpen)
                panel.ClosePort();
            // cmbBaud is a DropDownList, so its text is always one of the listed numbers. Instance
            // is replaced even when opening fails; IsOpen is then false, and CommandSender.Open
            // has already logged the error.
            CommandSender.Instance = new CommandSender(cmbPort.Text, int.Parse(cmbBaud.Text), this);
            panel.OpenPort();
            if (CommandSender.Instance.IsOpen)
                Trace(cmbPort.Text + " open", TraceType.Message);
        }

        private void Send(object sender, EventArgs e)
        {
            // Enter in Mono's multi-line TextBox gives "\n"; a typed line ends with CRLF as on Windows.
            string text = chbHex.Checked ? txtSend.Text : txtSend.Text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            // The flag is set before the call, so it is already true when the module's handshake
            // arrives.
            BaseContent.SendManua = true;
            try
            {
                panel.SendFromUI(text, chbHex.Checked);
            }
            catch (FormatException ex)
            {
                Trace("Hex: " + ex.Message, TraceType.Error);
            }
        }

        private void Import(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog() { Filter = "INI files (*.ini)|*.ini|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    panel.ImportParams(dialog.FileName);
            }
        }

        private void Export(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog() { Filter = "INI files (*.ini)|*.ini", DefaultExt = "ini" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    panel.ExportParams(dialog.FileName);
            }
        }

        /// <summary>
        /// 写日志，可从任何线程调用
        /// </summary>
        public void Trace(string msg, TraceType type)
        {
            // BeginInvoke does not wait, so a call from the serial reader thread returns at once
            // while the UI thread writes the line.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => Trace(msg, type)));
                return;
            }
            if (type == TraceType.串口未打开)
            {
                msg = "Serial port is not open";
                type = TraceType.Error;
            }
            // Each line reads time, type name and trimmed message, so an open failure appears as
            // "Error: " followed by the port name and the exception text.
            txtLog.AppendText(string.Format("{0:HH:mm:ss} {1}: {2}\r\n", DateTime.Now, type, msg.Trim()));
        }
    }
}
