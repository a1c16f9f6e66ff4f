/*
 * Tests drive the L101-L-H20 panel through a real main window. Each test opens a fresh form with
 * Ui.Start, which clears the static send queue, run flags and multicast table, and then reaches
 * controls by name. The tests cover the startup defaults, an INI export and import round trip,
 * imports of partial or malformed files, rules between the form's controls, EUI checking in
 * SetParam, and parsing of module replies. Replies go through the Reply helper, which queues a
 * query and waits for the queue to empty.
 */
using ContentCore.Util;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace L101_L_H20.Tests
{
    public class PanelTests
    {
        [Fact]
        public void StartShowsThePanelWithItsDefaults()
        {
            using (MainForm form = Ui.Start())
            {
                Assert.Equal("CN470", Ui.Find<ComboBox>(form, "cmbRegion").Text);
                Assert.Equal("CLASS C", Ui.Find<ComboBox>(form, "cmbCLASS").Text);
                Assert.True(Ui.Find<Panel>(form, "pnlOTTA").Visible);
                Assert.False(Ui.Find<Panel>(form, "pnlABP").Visible);
                Assert.Equal("DR5", Ui.Find<ComboBox>(form, "cmbDATARATE").Text);
                Assert.Equal("501700000", Ui.Find<TextBox>(form, "txtRX2").Text);
                // 68 is the collapsed height of gbMore, and 420 (see FormRules) is its height with
                // advanced settings shown.
                Assert.Equal(68, Ui.Find<GroupBox>(form, "gbMore").Height);
            }
        }

        [Fact]
        public void ExportThenImportGivesTheFormBack()
        {
            // GetTempFileName creates an empty file, which the export fills and which is deleted
            // at the end.
            string path = Path.GetTempFileName();
            // Names and values pair by index, and several values (EU868, CLASS A, ABP) differ from
            // the Start defaults, so the second form can only show them if import set them.
            string[] names = { "cmbRegion", "cmbCLASS", "cmbJOIN1", "cmbDATARATE", "cmbRX2", "cmbBaudRate", "cmbData", "cmbStop", "cmbCheck" };
            string[] values = { "EU868", "CLASS A", "ABP", "DR3", "DR2", "9600", "7", "2", "ODD" };
            using (MainForm form = Ui.Start())
            {
                for (int i = 0; i < names.Length; i++)
                    Ui.Find<ComboBox>(form, names[i]).Text = values[i];
                Ui.Find<RadioButton>(form, "rdbtnJOINOpen").Checked = true;
                Ui.Find<RadioButton>(form, "rdbtnVer1").Checked = true;
                Ui.Find<TextBox>(form, "txtCHMASK1").Text = "8";
                Ui.Find<TextBox>(form, "txtCHMASK2").Text = "15";
                Ui.Find<TextBox>(form, "txtDEVEUI").Text = "0011223344556677";
                // Export must raise exactly one message box, which the helper's timer closes so
                // the call can return.
                Assert.Equal(1, Ui.ClosingMessageBoxes(() => form.panel.ExportParams(path)));
            }
            IniFiles ini = new IniFiles(path);
            // EU868 is stored as LORAPROT LG220, and the four serial combos are joined by commas
            // into one UART value.
            Assert.Equal("LG220", ini.IniReadValue("L101-L-H20", "LORAPROT"));
            Assert.Equal("9600,7,2,ODD", ini.IniReadValue("L101-L-H20", "UART"));
            // Split('=')[0] keeps only the key of each line, so this fixes both the set of keys
            // and their order, with the section header first.
            Assert.Equal(new[] { "[L101-L-H20]", "NID", "VER", "LORAPROT", "GWID", "FEC", "PNUM", "SPD1", "SPD2", "CH1", "CH2", "PWR", "PROTSEL", "UART" },
                File.ReadAllLines(path).Select(l => l.Split('=')[0]));

            // A second, fresh form ensures the values can only come from the file.
            using (MainForm form = Ui.Start())
            {
                // A well-formed file imports without any message box.
                Assert.Equal(0, Ui.ClosingMessageBoxes(() => form.panel.ImportParams(path)));
                for (int i = 0; i < names.Length; i++)
                    Assert.Equal(values[i], Ui.Find<ComboBox>(form, names[i]).Text);
                Assert.True(Ui.Find<RadioButton>(form, "rdbtnJOINOpen").Checked);
                Assert.True(Ui.Find<RadioButton>(form, "rdbtnVer1").Checked);
                Assert.Equal("8", Ui.Find<TextBox>(form, "txtCHMASK1").Text);
                Assert.Equal("15", Ui.Find<TextBox>(form, "txtCHMASK2").Text);
                Assert.Equal("0011223344556677", Ui.Find<TextBox>(form, "txtDEVEUI").Text);
            }
            File.Delete(path);
        }

        [Fact]
        public void ImportOfMissingOrMalformedKeys()
        {
            string path = Path.GetTempFileName();
            IniFiles ini = new IniFiles(path);
            // Only FEC and UART are written: FEC is lowercase and UART has three parts instead of
            // four.
            ini.IniWriteValue("L101-L-H20", "FEC", "on");
            ini.IniWriteValue("L101-L-H20", "UART", "9600,7,2");
            using (MainForm form = Ui.Start())
            {
                // Open is set first so the test can tell whether FEC changed the join buttons.
                Ui.Find<RadioButton>(form, "rdbtnJOINOpen").Checked = true;
                form.panel.ImportParams(path);
                // No LORAPROT selects the third region, FEC other than ON/OFF and a UART of three parts change nothing.
                Assert.Equal("AU915", Ui.Find<ComboBox>(form, "cmbRegion").Text);
                Assert.True(Ui.Find<RadioButton>(form, "rdbtnJOINOpen").Checked);
                // 115200 is the baud rate the form already had, which shows the three-part UART
                // was skipped.
                Assert.Equal("115200", Ui.Find<ComboBox>(form, "cmbBaudRate").Text);
                // With no VER key, the version buttons stay on Ver2.
                Assert.True(Ui.Find<RadioButton>(form, "rdbtnVer2").Checked);

                // The same file is rewritten in place; a value that only contains LG210 still
                // selects CN470.
                ini.IniWriteValue("L101-L-H20", "LORAPROT", "xLG210");
                ini.IniWriteValue("L101-L-H20", "FEC", "OFF");
                form.panel.ImportParams(path);
                Assert.Equal("CN470", Ui.Find<ComboBox>(form, "cmbRegion").Text);
                // An uppercase OFF moves the join choice to Close.
                Assert.True(Ui.Find<RadioButton>(form, "rdbtnJOINClose").Checked);
            }
            File.Delete(path);
        }

        [Fact]
        public void FormRules()
        {
            using (MainForm form = Ui.Start())
            {
                ComboBox region = Ui.Find<ComboBox>(form, "cmbRegion");
                ComboBox rx2 = Ui.Find<ComboBox>(form, "cmbRX2");
                region.Text = "AU915";
                // The AU915 list has no DR7: 13 entries, DR0 to DR6 and then DR8 to DR13.
                Assert.Equal(new[] { "DR0", "DR1", "DR2", "DR3", "DR4", "DR5", "DR6", "DR8", "DR9", "DR10", "DR11", "DR12", "DR13" }, rx2.Items.Cast<string>());
                region.Text = "CN470";
                Assert.Equal(new[] { "DR0", "DR1", "DR2", "DR3", "DR4", "DR5" }, rx2.Items.Cast<string>());

                // Choosing ABP as the join mode swaps the ABP panel in and the OTAA panel out.
                Ui.Find<ComboBox>(form, "cmbJOIN1").Text = "ABP";
                Assert.True(Ui.Find<Panel>(form, "pnlABP").Visible);
                Assert.False(Ui.Find<Panel>(form, "pnlOTTA").Visible);

                CheckBox adv = Ui.Find<CheckBox>(form, "chbAdvSet");
                adv.Checked = true;
                Assert.Equal(420, Ui.Find<GroupBox>(form, "gbMore").Height);
                adv.Checked = false;
                Assert.Equal(68, Ui.Find<GroupBox>(form, "gbMore").Height);

                // A channel that is not a number is left to SetParam's check.
                Ui.Find<TextBox>(form, "txtCHMASK1").Text = "8x";
                Ui.Find<TextBox>(form, "txtCHMASK2").Text = "15";
                // A count of 0 means the form's validation shows no message box for the bad
                // channel.
                Assert.Equal(0, Ui.ClosingMessageBoxes(() => form.ValidateChildren()));
            }
        }

        [Fact]
        public void SetWithABadEuiWarnsAndQueuesNothing()
        {
            using (MainForm form = Ui.Start())
            {
                TextBox eui = Ui.Find<TextBox>(form, "txtDEVEUI");
                TextBox log = form.txtLog;
                // Each pass uses one bad EUI: an empty one, and one 15 characters long instead of
                // 16.
                foreach (string bad in new[] { "", "001122334455667" })
                {
                    // The log is cleared so the warning found must come from this pass.
                    log.Clear();
                    eui.Text = bad;
                    form.panel.SetParam();
                    Assert.Empty(OrderCmd.lisSendOrders);
                    Assert.Contains("Warning: EUI", log.Text);
                }
            }
        }
    
        [Fact]
        public void Au915Rx2ShiftsAtTheDr7Gap()
        {
            using (MainForm form = Ui.Start())
            {
                // Valid OTAA fields let SetParam pass its checks, so only RX2 decides what is
                // sent.
                Ui.FillValid(form);
                Ui.Find<ComboBox>(form, "cmbRegion").Text = "AU915";
                Ui.Find<TextBox>(form, "txtRX2").Text = "923300000";
                ComboBox rx2 = Ui.Find<ComboBox>(form, "cmbRX2");
                // DR8 sits at index 7 in the AU915 list, yet the command must carry 8; DR6 at
                // index 6 carries 6.
                foreach (string[] c in new[] { new[] { "DR6", "6" }, new[] { "DR8", "8" } })
                {
                    // Sent: with no port the queue stays as SetParam built it.
                    rx2.Text = c[0];
                    form.panel.SetParam();
                    Assert.Contains("AT+RX2=" + c[1] + ",923300000\r\n", OrderCmd.lisSendOrders.Select(o => o.SentText));
                    OrderCmd.lisSendOrders.Clear();
                    // Clears the static set flag, as Ui.Start does, before the reply and the next
                    // pass.
                    WH_L101_LPanel.setFlag = false;

                    // Received.
                    rx2.Text = "DR0";
                    // A reply of 8 must select DR8, not DR9, which is the item at index 8.
                    Reply(form, Cmd.AT_RX2, "\r\n+RX2:" + c[1] + ",923300000\r\n\r\nOK\r\n");
                    Assert.Equal(c[0], rx2.Text);
                }
            }
        }

        [Fact]
        public void MulticastReplyOfAnotherShapeIsIgnored()
        {
            using (MainForm form = Ui.Start())
            {
                // With its leading index, each line has five fields: the index, 1, 01020304 and
                // two 32-character strings.
                string group = ",1,01020304," + new string('1', 32) + "," + new string('2', 32);
                // Only three lines (indexes 0 to 2) arrive, and this reply leaves both the table
                // and txtMULTICAST3 empty.
                Reply(form, Cmd.AT_MULTICAST, "\r\n+MULTICAST:\n0" + group + "\n1" + group + "\n2" + group + "\r\n\r\nOK\r\n");
                Assert.Empty(WH_L101_LPanel.DicMULTICAST);
                Assert.Equal("", Ui.Find<TextBox>(form, "txtMULTICAST3").Text);

                // Four lines, but the first has four fields: only the others are taken.
                Reply(form, Cmd.AT_MULTICAST, "\r\n+MULTICAST:\n0,1,01020304,11\n1" + group + "\n2" + group + "\n3" + group + "\r\n\r\nOK\r\n");
                Assert.Equal(new[] { 1, 2, 3 }, WH_L101_LPanel.DicMULTICAST.Keys.OrderBy(k => k));
                // Even with key 3 stored, txtMULTICAST3 stays empty.
                Assert.Equal("", Ui.Find<TextBox>(form, "txtMULTICAST3").Text);
            }
        }

        /// <summary>
        /// Queues a query as QueryParam does and hands the panel the module's reply.
        /// </summary>
        private static void Reply(MainForm form, string cmd, string reply)
        {
            // AddQuery puts the command into the static lisSendOrders queue, where the parsed
            // reply is matched against it.
            new OrderCmd(form).AddQuery(cmd);
            form.panel.PerformParseOrder(reply);
            // Pumps the message loop for up to 2000 ms and fails unless the answered order has
            // left the queue by then.
            Assert.True(Ui.Pump(() => OrderCmd.lisSendOrders.Count == 0, 2000));
        }
    }
}
