/*
 * End-to-end tests that drive MainForm against a module over a serial device. They click the
 * form's buttons or send text by hand, then check the log box and the named controls of the panel.
 * ByName runs the tests in method-name order, so QueryFillsTheFormFromTheModule reads the module's
 * initial values before either Set test changes them. The handshake rule is checked both ways:
 * written directly through CommandSender, and sent through the form so that SendManua is set.
 */
using ContentCore;
using ContentCore.Communication;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace L101_L_H20.Tests
{
    /// <summary>
    /// Runs a class's tests by name, so that the query of the fresh module comes before the sets.
    /// </summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            // In alphabetical order, "QueryFills…" comes before both "Set…" methods; renaming a
            // test can change which values each test sees.
            return testCases.OrderBy(t => t.TestMethod.Method.Name);
        }
    }

    /// <summary>
    /// Query, set, sends by hand and the handshake against the module stand-in (stubs/module.py) on a pseudo-terminal.
    /// </summary>
    [TestCaseOrderer("L101_L_H20.Tests.ByName", "L101_L_H20.Tests")]
    public class ModuleTests
    {
        [Fact]
        public void HandshakeIsAnsweredUnlessTheLastSendWasByHand()
        {
            using (MainForm form = Ui.StartOnModule())
            {
                // Writing through CommandSender skips MainForm.Send, so SendManua is not set, and
                // the test expects "+ok" in the log.
                CommandSender.Instance.Write("+++", false);
                Assert.True(Ui.Pump(() => form.txtLog.Text.Contains("+ok"), 3000));

                form.txtLog.Clear();
                // Going through the form sets SendManua. The test then expects the flag cleared
                // and no "+ok" logged.
                Ui.Send(form, "+++");
                Assert.True(Ui.Pump(() => !BaseContent.SendManua, 3000));
                Ui.Pump(() => false, 1000);
                Assert.DoesNotContain("+ok", form.txtLog.Text);
            }
        }

        [Fact]
        public void ManualSendShowsTheReply()
        {
            using (MainForm form = Ui.StartOnModule())
            {
                // The typed "\n" reaches the port as "\r\n" because MainForm.Send converts line
                // ends.
                Ui.Send(form, "AT+VER?\n");
                Assert.True(Ui.Pump(() => form.txtLog.Text.Contains("+VER:V1.0.4"), 3000));
                form.txtLog.Clear();
                // In hex mode MainForm.Send leaves the text unconverted, so any line end has to be
                // in the bytes themselves.
                Ui.Send(form, "41 54 2B 56 45 52 3F 0D 0A", true);
                Assert.True(Ui.Pump(() => form.txtLog.Text.Contains("+VER:V1.0.4"), 3000));

                // A send by hand ends a running query, and the next query runs.
                form.txtLog.Clear();
                // A manual send during a running query is expected to clear queryFlag at once. A
                // later Query must still run and fill txtFwVer.
                Ui.Click(form, "Query");
                Ui.Send(form, "AT+VER?\n");
                Assert.False(WH_L101_LPanel.queryFlag);
                Assert.True(Ui.Pump(() => form.txtLog.Text.Contains("+VER:V1.0.4"), 3000));
                Ui.Run(form, "Query");
                Assert.Equal("V1.0.4", Ui.Find<TextBox>(form, "txtFwVer").Text);
            }
        }

        [Fact]
        public void OpenAndClose()
        {
            using (MainForm form = Ui.StartOnModule())
            {
                Ui.Click(form, "Close");
                // After Close, a manual send is expected to log the fixed text that MainForm.Trace
                // writes for TraceType.串口未打开.
                Assert.False(CommandSender.Instance.IsOpen);
                Ui.Send(form, "AT+VER?\r\n");
                Assert.True(Ui.Pump(() => form.txtLog.Text.Contains("Serial port is not open"), 1000));

                // cmbPort is editable, so a device that does not exist can be typed.
                // CommandSender.Open then logs "Error: " plus the port name, and IsOpen stays
                // false.
                form.cmbPort.Text = "/nonexistent/tty";
                Ui.Click(form, "Open");
                Assert.False(CommandSender.Instance.IsOpen);
                Assert.True(Ui.Pump(() => form.txtLog.Text.Contains("Error: /nonexistent/tty"), 1000));
            }
        }

        [Fact]
        public void QueryFillsTheFormFromTheModule()
        {
            using (MainForm form = Ui.StartOnModule())
            {
                Ui.Run(form, "Query");
                Dictionary<string, string> texts = new Dictionary<string, string>
                {
                    { "txtDEVEUI", "0095690000012345" }, { "txtDevEUI2", "0095690000012345" }, { "txtFwVer", "V1.0.4" },
                    { "cmbRegion", "CN470" }, { "cmbCLASS", "CLASS A" }, { "cmbJOIN1", "OTAA" },
                    { "txtAPPEUI", "70014C0655010C9A" }, { "txtAPPKEY", "2B96DC16D895EAC5D16AA9E46EF442DD" },
                    { "txtDEVADDR", "26011BDA" }, { "txtNwkSKey", "000102030405060708090A0B0C0D0E0F" },
                    { "txtAPPSKEY", "101112131415161718191A1B1C1D1E1F" },
                    { "cmbDATARATE", "DR5" }, { "cmbDATARATEmin", "DR0" }, { "cmbDATARATEmax", "DR5" },
                    { "cmbRX2", "DR5" }, { "txtRX2", "501700000" }, { "txtCHMASK1", "8" }, { "txtCHMASK2", "15" },
                    { "cmbCONFIRM1", "unconfirmed" }, { "txtRFTO", "3600" },
                    { "cmbBaudRate", "115200" }, { "cmbData", "8" }, { "cmbStop", "1" }, { "cmbCheck", "NONE" },
                    { "cmbMULTICAST1", "0" }, { "txtMULTICAST3", "00000001" }, { "txtMULTICAST4", new string('1', 32) },
                    { "cmbPOWER2", "0" }, { "cmbPOWER3", "0" }, { "cmbPOWER4", "7" },
                };
                foreach (KeyValuePair<string, string> t in texts)
                    Assert.True(t.Value == Ui.Find<Control>(form, t.Key).Text, t.Key + ": " + Ui.Find<Control>(form, t.Key).Text);
                // Eight boxes, cmbPOWCFG0 to cmbPOWCFG7, are expected in descending order from
                // "22" to "8".
                Assert.Equal(new[] { "22", "20", "18", "16", "14", "12", "10", "8" },
                    Enumerable.Range(0, 8).Select(i => Ui.Find<ComboBox>(form, "cmbPOWCFG" + i).Text));
                foreach (string on in new[] { "rdbtnJOINOpen", "rbADROpen", "rbLBTOFF", "rbRFTOON", "rbHEARTCFGOFF", "rbMULTICASToff", "rbINFOon", "rbFCHECKOFF", "rbPOWERoff" })
                    Assert.True(Ui.Find<RadioButton>(form, on).Checked, on);
                Assert.False(Ui.Find<CheckBox>(form, "chbE").Checked);

                // The other groups are kept and shown when picked.
                Ui.Find<ComboBox>(form, "cmbMULTICAST1").Text = "3";
                Assert.Equal("00000004", Ui.Find<TextBox>(form, "txtMULTICAST3").Text);
                Assert.Equal(new string('4', 32), Ui.Find<TextBox>(form, "txtMULTICAST4").Text);
            }
        }

        [Fact]
        public void SetWithAValueTheModuleRefusesFails()
        {
            using (MainForm form = Ui.StartOnModule())
            {
                Ui.FillValid(form);
                // A key of 'Z's is not hex, so the module refuses it. The test expects a Fail
                // line, no success line and an empty order queue.
                Ui.Find<TextBox>(form, "txtAPPKEY").Text = new string('Z', 32);
                // ADR is switched off here as well, so the later query can show whether the set
                // stopped at APPKEY.
                Ui.Find<RadioButton>(form, "rbADRClose").Checked = true;
                Ui.Run(form, "Set");
                Assert.Contains("Fail: Setting parameters failed", form.txtLog.Text);
                Assert.DoesNotContain("Parameters set successfully", form.txtLog.Text);
                Assert.Empty(OrderCmd.lisSendOrders);
                // ADR comes after APPKEY, so the module keeps its own.
                Ui.Send(form, "AT+ADR?\r\n");
                Assert.True(Ui.Pump(() => form.txtLog.Text.Contains("+ADR:ON"), 3000));
            }
        }

        [Fact]
        public void SetWritesTheFormToTheModule()
        {
            using (MainForm form = Ui.StartOnModule())
            {
                // The region is changed by hand first, and the Query that follows must show AU915,
                // so the form reflects the module and not its own defaults.
                Ui.Send(form, "AT+REGION=AU915\r\n");
                Assert.True(Ui.Pump(() => form.txtLog.Text.Contains("OK"), 3000));
                Ui.Run(form, "Query");
                Assert.Equal("AU915", Ui.Find<ComboBox>(form, "cmbRegion").Text);

                Ui.Find<TextBox>(form, "txtDEVEUI").Text = "A1B2C3D4E5F60718";
                Ui.Find<ComboBox>(form, "cmbJOIN1").Text = "ABP";
                Ui.Find<TextBox>(form, "txtDEVADDR").Text = "260B0C0D";
                Ui.Find<TextBox>(form, "txtNwkSKey").Text = new string('D', 32);
                Ui.Find<TextBox>(form, "txtAPPSKEY").Text = new string('E', 32);
                Ui.Find<ComboBox>(form, "cmbRX2").Text = "DR9";
                Ui.Find<TextBox>(form, "txtRX2").Text = "923300000";
                Ui.Run(form, "Set");
                Assert.Contains("Parameters set successfully", form.txtLog.Text);

                // The boxes are reset to other values before the second Query, so every value
                // checked below must have been read back from the module.
                Ui.Find<ComboBox>(form, "cmbJOIN1").Text = "OTAA";
                Ui.Find<ComboBox>(form, "cmbRX2").Text = "DR0";
                foreach (string box in new[] { "txtDEVEUI", "txtDEVADDR", "txtNwkSKey", "txtAPPSKEY", "txtRX2" })
                    Ui.Find<TextBox>(form, box).Text = "";
                Ui.Run(form, "Query");
                Assert.Equal("A1B2C3D4E5F60718", Ui.Find<TextBox>(form, "txtDEVEUI").Text);
                Assert.Equal("ABP", Ui.Find<ComboBox>(form, "cmbJOIN1").Text);
                Assert.Equal("260B0C0D", Ui.Find<TextBox>(form, "txtDEVADDR").Text);
                Assert.Equal(new string('D', 32), Ui.Find<TextBox>(form, "txtNwkSKey").Text);
                Assert.Equal(new string('E', 32), Ui.Find<TextBox>(form, "txtAPPSKEY").Text);
                Assert.Equal("DR9", Ui.Find<ComboBox>(form, "cmbRX2").Text);
                Assert.Equal("923300000", Ui.Find<TextBox>(form, "txtRX2").Text);
            }
        }
    }
}
