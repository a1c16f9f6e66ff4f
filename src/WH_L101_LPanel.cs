/*
 * Configures a serially attached radio module from a WinForms panel by sending text commands and
 * reading back their replies. QueryParam and SetParam fill the shared list OrderCmd.lisSendOrders,
 * and TmrSendTimer_Tick sends the order at its head, resends it, or times it out. Reply chunks
 * reach Instance_ReceiveHandel, which gathers them in RcvStr until a whole reply ends in OK or
 * ERR. PerformParseOrder then handles that reply on the UI thread: it updates controls, drops the
 * head order and calls the tick again for the next one. The static queryFlag and setFlag block a
 * second run while one is active, and ExportParams and ImportParams copy the same settings to and
 * from an INI section.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace L101_L_H20
{
    
   /// <summary>
   /// Panel plugged into the host through BaseContent overrides: port open and close, manual send,
   /// query, set, and import or export of parameters.
   /// </summary>
   public class WH_L101_LPanel : BaseContent

   {
      
        /// <summary>
        /// All status output goes through this logger: validation warnings, port-not-open notices,
        /// raw replies and timeouts.
        /// </summary>
        private readonly ISimpleLogger logger;//文本日志
        private readonly OrderCmd oc;

        /// <summary>
        /// Only stores the logger and builds the controls. Default values are applied later by
        /// UIinit, from the Load handler, once every control exists.
        /// </summary>
        public WH_L101_LPanel(ISimpleLogger logger)
        {
            this.logger = logger;

            oc = new OrderCmd(logger);


            // Must run before any control field is touched, because every control, the send timer
            // and the tooltips are created here.
            InitializeComponent();
        }

        /// <summary>
        /// 构建参数
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_COMPOSITED makes Windows paint the panel and all its children
                // double-buffered in one pass, which cuts flicker on a panel with this many
                // controls.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// 释放资源，并取消串口接收事件
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            //Closing串口关闭，但未取消响应事件，需要手动取消；
            if (disposing && components != null)
            {
                // CommandSender is a shared instance that outlives this panel. The handler must be
                // removed here, or the sender would keep calling Instance_ReceiveHandel on a
                // disposed control.
                if (CommandSender.Instance != null)
                {
                    CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                    if (CommandSender.Instance.IsOpen)
                    {
                        // Close is called only when the port is open, so disposing a panel whose
                        // port is already shut does nothing more.
                        CommandSender.Instance.Close();
                    }
                }

                // Disposing the container also disposes tmrSendTimer and both tooltips, which
                // stops further ticks.
                components.Dispose();

            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 打开串口
        /// </summary>
        public override void OpenPort()
        {
            // With no sender instance there is nothing to open, and the call returns silently.
            if (CommandSender.Instance == null) { return; }
            CommandSender.Instance.Open();
            // The handler is attached only after Open reports the port open. A failed Open leaves
            // the panel unsubscribed and raises no error here.
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
            }

        }
        /// <summary>
        /// 关闭串口
        /// </summary>
        public override void ClosePort()
        {
            // Closing clears both run flags, so a query or set left half done can be started again
            // after the port reopens. The order list itself is cleared by the next QueryParam or
            // SetParam.
            if (CommandSender.Instance == null)
                return;
            CommandSender.Instance.Close();
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
            queryFlag = false;
            setFlag = false;
        }
        /// <summary>
        /// Manual sends stop the timer and drop any queued orders. This keeps a running query or
        /// set from writing between the user's commands, and ends the run, so that later queries
        /// and sets start again.
        /// </summary>
        public override void SendFromUI(string msg, bool hex = false)
        {
            tmrSendTimer.Enabled = false;
            queryFlag = false;
            setFlag = false;
            if (CommandSender.Instance == null)
                return;
            if (CommandSender.Instance.IsOpen)
            {
                if (OrderCmd.lisSendOrders.Count > 0)
                { OrderCmd.lisSendOrders.Clear(); }
                // The text goes out as given, with no line ending added here. The hex flag is
                // passed straight to the sender.
                CommandSender.Instance.Write(msg, hex);
            }
            else
                logger.Trace("", TraceType.串口未打开);
        }
      
        /// <summary>
        /// Writes every exported value under the single section "L101-L-H20". Any exception, such
        /// as a bad path, is shown in a message box, and the success message appears only if all
        /// writes finished.
        /// </summary>
        public override void ExportParams(string path)
        {
            try
            {
                IniFiles inf = new IniFiles(path);
                inf.IniWriteValue("L101-L-H20", "NID", txtDEVEUI.Text);
             
                inf.IniWriteValue("L101-L-H20", "VER", txtFwVer.Text);

                // Region position 0, 1 or any other maps to the tokens LG210, LG220 or NODE.
                // ImportParams reverses this with Contains, so an unknown token read back selects
                // position 2.
                if (cmbRegion.SelectedIndex == 0)
                {
                    inf.IniWriteValue("L101-L-H20", "LORAPROT", "LG210");
                   
                }
                else if(cmbRegion.SelectedIndex == 1)
                {
                    inf.IniWriteValue("L101-L-H20", "LORAPROT", "LG220");
                }
                else
                {
                    inf.IniWriteValue("L101-L-H20", "LORAPROT", "NODE");
                }

                inf.IniWriteValue("L101-L-H20", "GWID", this.txtAPPEUI.Text);
                // FEC is taken from the join ON radio button, and ImportParams restores it to the
                // same pair of buttons.
                if (this.rdbtnJOINOpen.Checked)
                { inf.IniWriteValue("L101-L-H20", "FEC", "ON"); }
                else
                { inf.IniWriteValue("L101-L-H20", "FEC", "OFF"); }

                // The combo boxes are stored by their display text, and ImportParams finds them
                // again by prefix with FindString.
                inf.IniWriteValue("L101-L-H20", "PNUM", this.cmbCLASS.Text);
                inf.IniWriteValue("L101-L-H20", "SPD1", this.cmbDATARATE.Text);
                inf.IniWriteValue("L101-L-H20", "SPD2", this.cmbRX2.Text);
                inf.IniWriteValue("L101-L-H20", "CH1", this.txtCHMASK1.Text);
                inf.IniWriteValue("L101-L-H20", "CH2", this.txtCHMASK2.Text);

                // PWR is stored from cmbJOIN1's text and read back into cmbJOIN1, so the pair
                // round-trips.
                inf.IniWriteValue("L101-L-H20", "PWR", this.cmbJOIN1.Text);

                // PROTSEL is "0" for rdbtnVer1 and "1" otherwise. On import any value other than
                // "0" selects rdbtnVer2.
                if (this.rdbtnVer1.Checked)
                    inf.IniWriteValue("L101-L-H20", "PROTSEL", "0");
                else
                    inf.IniWriteValue("L101-L-H20", "PROTSEL", "1");


                // The order baud, data bits, stop bits, parity matters, because ImportParams
                // splits on commas and assigns the four parts by position.
                string strUART = this.cmbBaudRate.Text + "," + this.cmbData.Text + "," + this.cmbStop.Text + "," + this.cmbCheck.Text;
                inf.IniWriteValue("L101-L-H20", "UART", strUART);

                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("SaveSuc"));

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Restores controls from the same INI section that ExportParams writes. A failure part way
        /// through leaves the earlier fields changed and shows the exception text.
        /// </summary>
        public override void ImportParams(string path)
        {
            try
            {
                IniFiles inf = new IniFiles(path);
                //EUI
                txtDEVEUI.Text = inf.IniReadValue("L101-L-H20", "NID");
                //VER
                txtFwVer.Text = inf.IniReadValue("L101-L-H20", "VER");
                string stLORAPROT = inf.IniReadValue("L101-L-H20", "LORAPROT");
                // Matching uses Contains, so "LG210" selects 0, "LG220" selects 1, and anything
                // else, including a missing key, selects 2.
                if (stLORAPROT.Contains("LG210"))
                {
                    cmbRegion.SelectedIndex = 0;
                }
                else if(stLORAPROT.Contains("LG220"))
                {
                    cmbRegion.SelectedIndex = 1;
                }
                else
                {
                    cmbRegion.SelectedIndex = 2;
                }

                txtAPPEUI.Text = inf.IniReadValue("L101-L-H20", "GWID");
               
                string fec = inf.IniReadValue("L101-L-H20", "FEC");
                // Only the exact texts "ON" and "OFF" change the radio buttons. Any other value
                // leaves the current choice as it is.
                if (fec == "ON")
                { this.rdbtnJOINOpen.Checked = true; }
                else if(fec == "OFF")
                { this.rdbtnJOINClose.Checked = true; }

                //DEVICE CLASS
                string pnum = inf.IniReadValue("L101-L-H20", "PNUM");
                // FindString returns the first item that starts with the text, ignoring case, or
                // -1 when none does. Assigning -1 clears the selection.
                int sindex = cmbCLASS.FindString(pnum); 
                cmbCLASS.SelectedIndex = sindex;

                //RX1 SPEED
                string spd1 = inf.IniReadValue("L101-L-H20", "SPD1");
                sindex = cmbDATARATE.FindString(spd1);
                cmbDATARATE.SelectedIndex = sindex;

                //RX2 SPEED
                string spd2 = inf.IniReadValue("L101-L-H20", "SPD2");
                sindex = cmbRX2.FindString(spd2);
                cmbRX2.SelectedIndex = sindex;

                //CHMASK1
                txtCHMASK1.Text = inf.IniReadValue("L101-L-H20", "CH1");

                //CHMASK2
                txtCHMASK2.Text = inf.IniReadValue("L101-L-H20", "CH2");

                string pwrlevel = inf.IniReadValue("L101-L-H20", "PWR");
                sindex = cmbJOIN1.FindString(pwrlevel);
                cmbJOIN1.SelectedIndex = sindex;

                //Protocol Select
              
                if (inf.IniReadValue("L101-L-H20", "PROTSEL") == "0")
                { this.rdbtnVer1.Checked = true; }
                else
                { this.rdbtnVer2.Checked = true;  }

                //串口设置
                string strMCU = inf.IniReadValue("L101-L-H20", "UART");
                string[] strarray = strMCU.Split(',');
                // A missing or malformed UART value splits into fewer than four parts, and then
                // the serial combo boxes keep their current selections.
                if (strarray.Length == 4)
                {
                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(strarray[0]);
                    cmbData.SelectedIndex = cmbData.FindString(strarray[1]);
                    cmbStop.SelectedIndex = cmbStop.FindString(strarray[2]);
                    cmbCheck.SelectedIndex = cmbCheck.FindString(strarray[3]);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sets the default state of every control. It is called from the Load handler after
        /// InitializeComponent. Several assignments here fire change handlers, so the order of the
        /// steps matters.
        /// </summary>
        public void UIinit()
        {
            publicFun pf = new publicFun();
            // These are fixed positions in the item lists the designer loads from resources.
            cmbBaudRate.SelectedIndex = 7;
            cmbCheck.SelectedIndex = 0;
            cmbData.SelectedIndex = 1;
            cmbStop.SelectedIndex = 0;

            // The POWCFG start values step down by one from 9 to 2, box by box. PerformParseOrder
            // subtracts these same numbers to turn a queried value back into a list index.
            pf.cmbInit(0, 15, cmbCONFIRM2);
            pf.cmbInit(0, 7, cmbPOWER2);
            pf.cmbInit(0, 7, cmbPOWER3);
            pf.cmbInit(0, 7, cmbPOWER4);
            pf.cmbInit(9, 22, cmbPOWCFG0);
            pf.cmbInit(8, 21, cmbPOWCFG1);
            pf.cmbInit(7, 20, cmbPOWCFG2);
            pf.cmbInit(6, 19, cmbPOWCFG3);
            pf.cmbInit(5, 18, cmbPOWCFG4);
            pf.cmbInit(4, 17, cmbPOWCFG5);
            pf.cmbInit(3, 16, cmbPOWCFG6);
            pf.cmbInit(2, 15, cmbPOWCFG7);

            // An empty result means the key is absent, and the box keeps its designer state.
            // bool.Parse accepts only "True" or "False", in any case, and throws on anything else.
            string strvalue = OperateIniFile.ReadInIPara("LG101LH20", "dontModify");
            if (strvalue != "")
            {
                chbdontModify.Checked = bool.Parse(strvalue);
            }
            // Moving the region from no selection to 0 fires cmbRegion_SelectedIndexChanged, which
            // rebuilds cmbRX2 as DR0 to DR5. That rebuild has to happen before
            // cmbRX2.SelectedIndex = 5 below.
            cmbRegion.SelectedIndex = 0;
            this.cmbCLASS.SelectedIndex = 2;
            // Selecting 0 fires cmbJOIN1_SelectedIndexChanged, which shows the OTAA panel and
            // hides the ABP panel.
            this.cmbJOIN1.SelectedIndex = 0;
            // Unchecking a radio button in code does not check its partner, so both join options
            // end up unchecked. SetParam then sends OFF, because it tests only rdbtnJOINOpen.
            this.rdbtnJOINClose.Checked = false;
            this.rbADROpen.Checked = true;

            // The order of the three assignments avoids the range warning. While min or max is
            // still empty, cmbDATARATE_SelectedIndexChanged skips its check. When max is finally
            // set to 5, the check sees rate 5 within min 0 and max 5 and stays silent.
            this.cmbDATARATE.SelectedIndex = 5;
            this.cmbDATARATEmin.SelectedIndex = 0;
            this.cmbDATARATEmax.SelectedIndex = 5;
            cmbRX2.SelectedIndex = 5;
            // The region was just set to 0, so only the first branch runs here. 501700000 lies
            // inside the 470000000 to 510000000 range that txtRX2_Validating checks for that
            // region.
            if (cmbRegion.SelectedIndex == 0)
                this.txtRX2.Text = "501700000";
            else if (cmbRegion.SelectedIndex == 2)
                this.txtRX2.Text = "923300000";

      
            // Moving cmbCONFIRM1 to 0 fires its handler, which disables the retry-count box.
            cmbCONFIRM1.SelectedIndex = 0;
            cmbCONFIRM2.SelectedIndex = 0;
            // rbRFTOON is already checked in the designer, so no CheckedChanged fires here, and
            // the text box is enabled directly instead. 43200 is inside the 60 to 86400 range
            // txtRFTO_Validating checks.
            this.rbRFTOON.Checked = true;
            this.txtRFTO.Enabled = true;
            txtRFTO.Text = "43200";
            // The designer starts this box checked, so unchecking it fires
            // chbAdvSet_CheckedChanged, which shrinks gbMore to 68. SetParam then skips every
            // advanced order.
            chbAdvSet.Checked = false;
            //AdvSet Heart Cfg
            txtHEARTCFG2.Text = "300";
            // Tooltip texts come from the language manager, so they follow the current UI
            // language.
            toolInfo.SetToolTip(pnlInfoCh, LanguageManager.Instance.getLocaltionStr("INFO_CH"));
            toolInfo.SetToolTip(pnlProtolVer, LanguageManager.Instance.getLocaltionStr("INFO_PROVER"));
        }

        /// <summary>
        /// Called by CommandSender with each chunk of received data, on whatever thread the sender
        /// raises the event. It only buffers and classifies the text; every control change and
        /// every order-list change is passed to the UI thread with BeginInvoke.
        /// </summary>
        void Instance_ReceiveHandel(string obj)
        {
            try
            {
                if (string.IsNullOrEmpty(obj))
                    return;
                // The chunk is converted by publicFun.ConvertHexToString before any matching, so
                // all the tests below work on the converted text.
                obj = publicFun.ConvertHexToString(obj);
                // Each chunk containing "ERR" adds one to SetErrParamNum. When the order list
                // empties, TmrSendTimer_Tick reports SetFail if this count is above zero, and a
                // final AUTOSET OK reports SetSuc only while it is still zero.
                if (obj.Contains("ERR"))
                {
                    SetErrParamNum = SetErrParamNum + 1;
                    logger.Trace(obj, TraceType.Error);
                }
                else
                {
                    logger.Trace(obj, TraceType.Message);
                }
                

                // A lone "a" replaces the buffer instead of being appended, so it is still
                // recognised on its own even after leftover text.
                if (obj == "a")
                    RcvStr = "a";
                else
                {
                    
                    RcvStr += obj;
                   
                }
                this.BeginInvoke(new Action(() =>
                {
                    try
                    {
                       
                      
                        foreach (string item in obj.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                        }

                    }
                    catch { }
                }));

                // If the "a" came after a manual send, the SendManua flag is just cleared.
                // Otherwise the panel answers by writing "a" back. Either way the buffer is
                // emptied.
                if (RcvStr == "a")
                {
                    if (BaseContent.SendManua)
                    { BaseContent.SendManua = false; }
                    else
                    { CommandSender.Instance.Write("a", false); }
                    RcvStr = string.Empty;
                }
                else if (!RcvStr.Contains("Firmware update") && (RcvStr.Contains("OK") | RcvStr.Contains("ERR")| RcvStr.Contains("SEND OK")) && (RcvStr.EndsWith("\r\n")))
                {
                    // The buffer is cleared only after a full reply has come in. A reply split
                    // over several serial reads is therefore parsed once, as a whole, on the UI
                    // thread, where the timer also works on the queue.
                    string sRcv = RcvStr;
                    // sRcv is copied first so that emptying RcvStr on the next line cannot change
                    // what the queued parse sees. For example, "+X:1\r\n" has no OK and is held in
                    // the buffer; when "OK\r\n" arrives, the joined text matches and is parsed as
                    // one reply.
                    this.BeginInvoke(new Action(() => { PerformParseOrder(sRcv); }));
                    RcvStr = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // An exception drops the whole buffer, so a broken partial reply cannot join onto
                // later ones.
                RcvStr = string.Empty;
                logger.Trace(ex.Message, TraceType.Error);
            }

        }


        #region 业务逻辑
        /// <summary>
        /// Static and shared by every panel instance. It starts non-signalled.
        /// </summary>
        public static ManualResetEvent OrderReceiveDone = new ManualResetEvent(false);//接收接受命令
        /// <summary>
        /// True while a query run is in progress. Static, so it is shared by every instance of the
        /// panel. It is cleared when the tick finds the list empty, on timeout, by ClosePort and by
        /// SendFromUI.
        /// </summary>
        public static bool queryFlag = false;
        /// <summary>
        /// Same lifetime as queryFlag, but for set runs. QueryParam and SetParam both refuse to
        /// start while either flag is set.
        /// </summary>
        public static bool setFlag = false;



        /// <summary>
        /// Queues one query for every parameter and sends the first one at once. The replies are
        /// later cached in publicFun.lisqueryParams and written into the controls by
        /// PerformParseOrder.
        /// </summary>
        public override void QueryParam()
        {
            if (queryFlag || setFlag)
            { return; }
            // The error count and both lists are reset so that nothing from an earlier run mixes
            // into this one. The cached query values are rebuilt from the new replies.
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0)
            { OrderCmd.lisSendOrders.Clear(); }
            if (publicFun.lisqueryParams.Count > 0)
            { publicFun.lisqueryParams.Clear(); }
            // The flag is set before anything is queued, so a second click during the run returns
            // at the guard above.
            queryFlag = true;
            // Orders are sent one at a time in the order they are added here. Each reply is
            // matched to the head of the list, so the order of the calls decides which control
            // each reply fills.
            oc.AddQuery(Cmd.AT_DEVEUI);
            oc.AddQuery(Cmd.AT_Firmware_Version);
            oc.AddQuery(Cmd.AT_REGION);
            oc.AddQuery(Cmd.AT_PNM);
            oc.AddQuery(Cmd.AT_JOIN);
            oc.AddQuery(Cmd.AT_APPEUI);
            oc.AddQuery(Cmd.AT_APPKEY);
            oc.AddQuery(Cmd.AT_DEVADDR);
            oc.AddQuery(Cmd.AT_NWKSKEY);
            oc.AddQuery(Cmd.AT_APPSKEY);
            oc.AddQuery(Cmd.AT_ADR);
            oc.AddQuery(Cmd.AT_TXP);

            oc.AddQuery(Cmd.AT_RX2);
            oc.AddQuery(Cmd.AT_CHS);

            oc.AddQuery(Cmd.AT_RETRY);
            oc.AddQuery(Cmd.AT_ISM);
            oc.AddQuery(Cmd.AT_RFTO);

            oc.AddQuery(Cmd.AT_UART);
            oc.AddQuery(Cmd.AT_ENABLE);
            oc.AddQuery(Cmd.AT_HEARTCFG);
            oc.AddQuery(Cmd.AT_MULTICAST);
            oc.AddQuery(Cmd.AT_INFO);

            oc.AddQuery(Cmd.AT_FCHECK);
            oc.AddQuery(Cmd.AT_POWER);
            oc.AddQuery(Cmd.AT_PWRCFG);

            // Called directly so the first order goes out now instead of after the timer's 6000 ms
            // interval. The tick's finally block then starts the timer for retries.
            TmrSendTimer_Tick(null, null);

        }
        /// <summary>
        /// Builds one set order per parameter from the controls, in a fixed order, and then sends
        /// them. The first field that fails a check logs a warning, takes focus and clears the
        /// list. Orders already added for earlier fields are dropped too, so nothing partial is
        /// sent.
        /// </summary>
        public override void SetParam()
        {
            if (queryFlag || setFlag)
            { return; }
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();
            //DEVEUI LENGTH CHECK
            if (txtDEVEUI.Text == "")
            {
                if (OrderCmd.lisSendOrders.Count > 0)
                    OrderCmd.lisSendOrders.Clear();
                logger.Trace("EUI" + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                txtDEVEUI.Focus();
                return;
            }
            // Lengths are checked on the raw text, and spaces are removed only when the value is
            // built. A 16-digit EUI typed with one space is 17 characters long and is rejected.
            if (txtDEVEUI.Text.Length != 16)
            {
                if (OrderCmd.lisSendOrders.Count > 0)
                    OrderCmd.lisSendOrders.Clear();
                logger.Trace("EUI:" + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "16", TraceType.Warning);
                txtDEVEUI.Focus();
                return;
            }
            oc.AddSave(Cmd.AT_DEVEUI, txtDEVEUI.Text.Replace(" ", ""));
            // The device class is sent as its list index, and PerformParseOrder maps a reply digit
            // back to the same index.
            oc.AddSave(Cmd.AT_PNM, cmbCLASS.SelectedIndex.ToString());
            // With OTAA the join value is "<join text>,ON" or "<join text>,OFF", taken from the
            // radio pair. With ABP, below, only the join text is sent.
            if (cmbJOIN1.SelectedIndex == 0)//OTAA
            {
                if (this.rdbtnJOINOpen.Checked)
                { oc.AddSave(Cmd.AT_JOIN, string.Format("{0},{1}", cmbJOIN1.Text, "ON")); }
                if (!this.rdbtnJOINOpen.Checked)
                { oc.AddSave(Cmd.AT_JOIN, string.Format("{0},{1}", cmbJOIN1.Text, "OFF")); }
                if (txtAPPEUI.Text == "")
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("APPEUI" + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtAPPEUI.Focus();
                    return;
                }
                if (txtAPPEUI.Text.Length != 16)
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("APPEUI:" + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "16", TraceType.Warning);
                    txtAPPEUI.Focus();
                    return;
                }
                oc.AddSave(Cmd.AT_APPEUI, txtAPPEUI.Text.Replace(" ", ""));
                if (txtAPPKEY.Text == "")
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("APPKEY" + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtAPPKEY.Focus();
                    return;
                }
                if (txtAPPKEY.Text.Length != 32)
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("APPKEY:" + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "32", TraceType.Warning);
                    txtAPPKEY.Focus();
                    return;
                }
                oc.AddSave(Cmd.AT_APPKEY, txtAPPKEY.Text.Replace(" ", ""));
            }
            else if (cmbJOIN1.SelectedIndex == 1)//ABP
            {
                // ABP needs the device address and both session keys instead of the OTAA APPEUI
                // and APPKEY.
                oc.AddSave(Cmd.AT_JOIN, cmbJOIN1.Text);
                if (txtDEVADDR.Text == "")
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("DEVADDR" + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtDEVADDR.Focus();
                    return;
                }
                if (txtDEVADDR.Text.Length != 8)
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("DEVADDR:" + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "8", TraceType.Warning);
                    txtDEVADDR.Focus();
                    return;
                }
                oc.AddSave(Cmd.AT_DEVADDR, txtDEVADDR.Text.Replace(" ", ""));
                if (txtNwkSKey.Text == "")
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("NwkSKey" + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtNwkSKey.Focus();
                    return;
                }
                if (txtNwkSKey.Text.Length != 32)
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("NwkSKey:" + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "32", TraceType.Warning);
                    txtNwkSKey.Focus();
                    return;
                }
                oc.AddSave(Cmd.AT_NWKSKEY, txtNwkSKey.Text.Replace(" ", ""));
                if (txtAPPSKEY.Text == "")
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("APPSKEY" + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtAPPSKEY.Focus();
                    return;
                }
                if (txtAPPSKEY.Text.Length != 32)
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("APPSKEY:" + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "32", TraceType.Warning);
                    txtAPPSKEY.Focus();
                    return;
                }
                oc.AddSave(Cmd.AT_APPSKEY, txtAPPSKEY.Text.Replace(" ", ""));
            }

            if (rbADROpen.Checked)
            { oc.AddSave(Cmd.AT_ADR, "ON"); }
            else
            { oc.AddSave(Cmd.AT_ADR, "OFF"); }

            // Three list indexes joined as "rate,min,max". With UIinit's defaults this is "5,0,5".
            // PerformParseOrder assigns the three parts back as indexes.
            oc.AddSave(Cmd.AT_TXP, string.Format("{0},{1},{2}", cmbDATARATE.SelectedIndex.ToString(), cmbDATARATEmin.SelectedIndex.ToString(), cmbDATARATEmax.SelectedIndex.ToString()));


            int intCHmask1;
            int intCHmask2;
            // Both channel values must parse. The first must not exceed the second, and they may
            // be at most 7 apart: 8 and 15 pass, 8 and 16 fail. Empty text also fails TryParse.
            bool chOk1 = Int32.TryParse(txtCHMASK1.Text, out intCHmask1);
            bool chOk2 = Int32.TryParse(txtCHMASK2.Text, out intCHmask2);
            if (!chOk1 | !chOk2 | intCHmask1 > intCHmask2 | intCHmask2 - intCHmask1 > 7 | txtCHMASK1.Text == "" | txtCHMASK2.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("Freqband"), TraceType.Warning);
                if (OrderCmd.lisSendOrders.Count > 0)
                {
         
                    OrderCmd.lisSendOrders.Clear();
                   
                }
                return;
            }
            oc.AddSave(Cmd.AT_CHS, string.Format("{0},{1}", txtCHMASK1.Text, txtCHMASK2.Text));

            if (txtRX2.Text == "")
            {
                if (OrderCmd.lisSendOrders.Count > 0)
                    OrderCmd.lisSendOrders.Clear();
                logger.Trace(LanguageManager.Instance.getLocaltionStr("Freqband") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                txtRX2.Focus();
                return;
            }

            // The RX2 value is "<rate index>,<frequency>". Region 1 adds no RX2 order at all.
            // Region 0 sends the index as is.
            if (cmbRegion.SelectedIndex == 0)
            {
                oc.AddSave(Cmd.AT_RX2, string.Format("{0},{1}", cmbRX2.SelectedIndex.ToString(), txtRX2.Text));
            }
            if (cmbRegion.SelectedIndex == 2)
            {
                // The region 2 list holds DR0 to DR6 followed by DR8 to DR13, with DR7 missing.
                // From position 7 on, the index is raised by one: position 7, shown as DR8, is
                // sent as 8. PerformParseOrder subtracts one for values of 7 and above.
                if (cmbRX2.SelectedIndex < 7)
                {
                    oc.AddSave(Cmd.AT_RX2, string.Format("{0},{1}", cmbRX2.SelectedIndex.ToString(), txtRX2.Text));
                }
                else if (cmbRX2.SelectedIndex > 6)
                {
                    oc.AddSave(Cmd.AT_RX2, string.Format("{0},{1}", (cmbRX2.SelectedIndex + 1).ToString(), txtRX2.Text));
                }
            }
            // Confirmed mode sends "1,<retry index>". Unconfirmed sends just "0", and the retry
            // box is disabled by cmbCONFIRM1_SelectedIndexChanged.
            if (cmbCONFIRM1.SelectedIndex == 1)
            {
                oc.AddSave(Cmd.AT_RETRY, string.Format("{0},{1}", 1, cmbCONFIRM2.SelectedIndex.ToString()));
            }
            else
            {
                oc.AddSave(Cmd.AT_RETRY, "0");
            }

            // Only the checked radio button adds an order, so with neither checked no ISM order is
            // queued.
            if (rbLBTON.Checked)
            {
                oc.AddSave(Cmd.AT_ISM, "ON");
            }
            if (rbLBTOFF.Checked)
            {
                oc.AddSave(Cmd.AT_ISM, "OFF");
            }
            // Switching the timeout off sends "0". PerformParseOrder treats a queried "0" as off
            // and disables the text box.
            if (rbRFTOON.Checked)
            {
                oc.AddSave(Cmd.AT_RFTO, txtRFTO.Text);
            }
            else
            {
                oc.AddSave(Cmd.AT_RFTO, "0");
            }

            // Built exactly as in ExportParams, as baud, data, stop, parity. The query reply is
            // parsed back with FindString on the same four positions.
            string strUART = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text;
            oc.AddSave(Cmd.AT_UART, strUART);
            if (chbE.Checked == true)
            {
                oc.AddSave(Cmd.AT_ENABLE, "ON");
            }
            else
            {
                oc.AddSave(Cmd.AT_ENABLE, "OFF");
            }

            // Heartbeat, multicast, info, check and power orders are added only while the advanced
            // box is ticked, so with it clear the device keeps its current values for these.
            if (chbAdvSet.Checked == true)
            {
                //心跳包、MULTICAST、功率
                if (this.rbHEARTCFGON.Checked == true)
                {
                    if (txtHEARTCFG2.Text == "")
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Heartbeattime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtHEARTCFG2.Focus();
                        return;
                    }

                    if (txtHEARTCFG4.Text == "")
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Heartbeatcontent") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtHEARTCFG4.Focus();
                        return;
                    }

                    // Format position 0 is the one PerformParseOrder picks for a "HEX" reply. It
                    // needs 2 to 100 characters of even length. The other format allows 1 to 50
                    // characters, but the even-length test below applies there as well.
                    if (cmbHEARTCFG3.SelectedIndex == 0)
                    {
                        if (txtHEARTCFG4.Text.Length > 100 || txtHEARTCFG4.Text.Length < 2)
                        {
                            if (OrderCmd.lisSendOrders.Count > 0)
                                OrderCmd.lisSendOrders.Clear();
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("Heartbeatcontent") + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "2-100", TraceType.Warning);
                            txtHEARTCFG4.Focus();
                            return;
                        }
                        if (txtHEARTCFG4.Text.Length % 2 != 0)
                        {
                            if (OrderCmd.lisSendOrders.Count > 0)
                                OrderCmd.lisSendOrders.Clear();
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("Heartbeatcontent") + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + LanguageManager.Instance.getLocaltionStr("Evennumbers"), TraceType.Warning);
                            txtHEARTCFG4.Focus();
                            return;
                        }
                    }
                    else
                    {
                        if (txtHEARTCFG4.Text.Length > 50 || txtHEARTCFG4.Text.Length < 1)
                        {
                            if (OrderCmd.lisSendOrders.Count > 0)
                                OrderCmd.lisSendOrders.Clear();
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("Heartbeatcontent") + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "1-50", TraceType.Warning);
                            txtHEARTCFG4.Focus();
                            return;
                        }
                        if (txtHEARTCFG4.Text.Length % 2 != 0)
                        {
                            if (OrderCmd.lisSendOrders.Count > 0)
                                OrderCmd.lisSendOrders.Clear();
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("Heartbeatcontent") + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + LanguageManager.Instance.getLocaltionStr("Oddnumber"), TraceType.Warning);
                            txtHEARTCFG4.Focus();
                            return;
                        }
                    }
                    // "ON,<interval>,<format text>,<content>". The spaces are removed only here,
                    // after the length checks above have run on the raw text.
                    oc.AddSave(Cmd.AT_HEARTCFG, string.Format("{0},{1},{2},{3}", "ON", txtHEARTCFG2.Text, cmbHEARTCFG3.Text, txtHEARTCFG4.Text.Replace(" ", "")));

                   
                }
                else
                {
                    oc.AddSave(Cmd.AT_HEARTCFG, "OFF");
                }


                // The three multicast fields are required even when multicast is switched off,
                // because these checks come before the on/off branch.
                if (txtMULTICAST3.Text == "")
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("MULTICASTaddr") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtMULTICAST3.Focus();
                    return;
                }
                if (txtMULTICAST4.Text == "")
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("APPSKEY" + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtMULTICAST4.Focus();
                    return;
                }
                if (txtMULTICAST5.Text == "")
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("NWKSKEY" + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtMULTICAST5.Focus();
                    return;
                }
                if (txtMULTICAST3.Text.Length != 8)
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("MULTICASTaddr") + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "8", TraceType.Warning);
                    txtMULTICAST3.Focus();
                    return;
                }
                if (txtMULTICAST4.Text.Length != 32)
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("APPSKEY" + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "32", TraceType.Warning);
                    txtMULTICAST4.Focus();
                    return;
                }
                if (txtMULTICAST5.Text.Length != 32)
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    logger.Trace("NWKSKEY" + LanguageManager.Instance.getLocaltionStr("ControlLengthIs") + "32", TraceType.Warning);
                    txtMULTICAST5.Focus();
                    return;
                }
                // On sends "<slot>,1,<addr>,<appskey>,<nwkskey>", where the slot is the list index
                // of cmbMULTICAST1. Off sends only "<slot>,0".
                if (this.rbMULTICASTon.Checked)
                {
                    oc.AddSave(Cmd.AT_MULTICAST, string.Format("{0},{1},{2},{3},{4}", cmbMULTICAST1.SelectedIndex.ToString(), "1", txtMULTICAST3.Text.Replace(" ", ""), txtMULTICAST4.Text.Replace(" ", ""), txtMULTICAST5.Text.Replace(" ", "")));
                }
                else
                {
                    oc.AddSave(Cmd.AT_MULTICAST, string.Format("{0},{1}", cmbMULTICAST1.SelectedIndex.ToString(), "0"));
                }

                if (this.rbINFOon.Checked == true)
                {
                    oc.AddSave(Cmd.AT_INFO, "ON");
                }
                else
                {
                    oc.AddSave(Cmd.AT_INFO, "OFF");
                }
                if (this.rbFCHECKON.Checked == true)
                {
                    oc.AddSave(Cmd.AT_FCHECK, "ON");
                }
                else
                {
                    oc.AddSave(Cmd.AT_FCHECK, "OFF");
                }
                if (rbPOWERon.Checked == true)
                {
                    // The three power values go out in both the on and the off case. Only the
                    // first field changes.
                    oc.AddSave(Cmd.AT_POWER, string.Format("{0},{1},{2},{3}", "ON", cmbPOWER2.Text, cmbPOWER3.Text, cmbPOWER4.Text));
                }
                else
                {
                    oc.AddSave(Cmd.AT_POWER, string.Format("{0},{1},{2},{3}", "OFF", cmbPOWER2.Text, cmbPOWER3.Text, cmbPOWER4.Text));
                }
                // The eight custom power texts are sent comma-joined in box order 0 to 7.
                oc.AddSave(Cmd.AT_PWRCFG, string.Format("{0},{1},{2},{3},{4},{5},{6},{7}", cmbPOWCFG0.Text, cmbPOWCFG1.Text, cmbPOWCFG2.Text, cmbPOWCFG3.Text, cmbPOWCFG4.Text, cmbPOWCFG5.Text, cmbPOWCFG6.Text, cmbPOWCFG7.Text));


            }

            // AUTOSET is queued last, and its OK reply closes the set run with SetSuc when no ERR
            // was counted. setFlag is raised only when there is something to send.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                setFlag = true;
                oc.AddQuery(Cmd.AT_AUTOSET);
                TmrSendTimer_Tick(null, null);

            }

        }
        /// <summary>
        /// Multicast slots keyed by slot number, shared by every panel instance. A MULTICAST query
        /// reply fills it, and the slot-selection and text-change handlers keep it in step with
        /// edits.
        /// </summary>
        public static Dictionary<int, structMULTICAST> DicMULTICAST = new Dictionary<int, structMULTICAST>();
        /// <summary>
        /// Static scratch value that is refilled for each parsed multicast line before being stored
        /// in DicMULTICAST.
        /// </summary>
        public static structMULTICAST struMULTICAST = new structMULTICAST();
        #region 指令解析
        /// <summary>
        /// 设置指令接收处理
        /// </summary>
        /// <param name="sRcv"></param>
        public void PerformParseOrder(string sRcv)
        {
            // A reply that comes in with no outstanding order is ignored.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                return;
            }
            // Replies are always matched to the head of the list, which is the one order that has
            // been sent.
            orderObject order = OrderCmd.lisSendOrders[0];
            switch (order.ordertype)
            {
                #region 查询
                case orderType.查询:

                    // The status is stored on the order itself, so a later tick sees OK, Error or
                    // Invalid even if this method returns early.
                    order.orderstatus = oc.GetQueryOrder(sRcv, order.ordercmd);
                    switch (order.orderstatus)
                    {
                        case (orderStatus.OK):
                            #region 查询成功

                            sRcv = publicFun.DelRN(sRcv);
                            // BeginInvoke needs a window handle. Without one the method breaks out
                            // and leaves the order at the head with status OK, and the next tick's
                            // OK case removes it.
                            if (this.IsHandleCreated == false)
                            {
                                break;
                            }

                            // Control updates, the removal and the next send run together in one
                            // queued call, so the list moves on only after the controls reflect
                            // this reply.
                            this.BeginInvoke(new Action(() =>
                            {
                                string sValue;
                                if (order.ordercmd != Cmd.AT_AUTOSET)
                                {
                                    // Each query value, taken as the text after "+<cmd>:", is
                                    // cached in lisqueryParams. A later successful set order
                                    // overwrites the cached value with what it sent.
                                    sValue = ParseQueryRcv(sRcv, "+" + order.ordercmd + ":");
                                    QueryParam queparam = new QueryParam() { cmd = order.ordercmd, param = sValue };
                                    publicFun.lisqueryParams.Add(queparam);


                                }
                                else
                                {
                                    // AUTOSET comes only at the end of a set run. Success is
                                    // reported only when no reply in that run contained ERR.
                                    if (SetErrParamNum == 0)
                                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Warning);

                                }



                                switch (order.ordercmd)
                                {
                                    case Cmd.AT_ENABLE:
                                        ShowCheckBox(chbE, sRcv, "+" + Cmd.AT_ENABLE + ":");
                                        break;
                                    case Cmd.AT_DEVEUI:
                                        ShowTextBox(txtDEVEUI, sRcv, "+" + Cmd.AT_DEVEUI + ":");
                                        ShowTextBox(txtDevEUI2, sRcv, "+" + Cmd.AT_DEVEUI + ":");
                                        break;
                                    case Cmd.AT_Firmware_Version:
                                        ShowTextBox(txtFwVer, sRcv, "+" + Cmd.AT_Firmware_Version + ":");
                                        break;
                                    case Cmd.AT_REGION:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_REGION + ":");
                                        // The reply names the region, which is mapped to a list
                                        // position: CN470 to 0, EU868 to 1, AU915 to 2. Any other
                                        // text leaves the selection alone.
                                        if (sValue.Contains("CN470"))
                                        {
                                            cmbRegion.SelectedIndex = 0;
                                        }
                                        else if (sValue.Contains("EU868"))
                                        {
                                            cmbRegion.SelectedIndex = 1;
                                        }
                                        else if (sValue.Contains("AU915"))
                                        {
                                            cmbRegion.SelectedIndex = 2;
                                        }
                                        break;
                                    case Cmd.AT_PNM:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_PNM + ":");
                                        // The first digit found wins, tested in the order 0, 1, 2,
                                        // and selects the matching class position.
                                        if (sValue.Contains("0"))
                                        {
                                            cmbCLASS.SelectedIndex = 0;
                                        }
                                        else if (sValue.Contains("1"))
                                        {
                                            cmbCLASS.SelectedIndex = 1;
                                        }
                                        else if (sValue.Contains("2"))
                                        {
                                            cmbCLASS.SelectedIndex = 2;
                                        }
                                        break;
                                    case Cmd.AT_JOIN:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_JOIN + ":");
                                        // A reply such as "OTAA,ON" selects position 0 and the ON
                                        // radio button. "ABP" selects position 1, and its second
                                        // field is not read.
                                        string[] temArray = sValue.Split(',');
                                        if (temArray[0].Contains("OTAA"))
                                        {
                                            cmbJOIN1.SelectedIndex = 0;
                                            if (temArray[1].Contains("OFF"))
                                            {
                                                this.rdbtnJOINClose.Checked = true;
                                            }
                                            else if (temArray[1].Contains("ON"))
                                            {
                                                this.rdbtnJOINOpen.Checked = true;
                                            }
                                        }
                                        else if (temArray[0].Contains("ABP"))
                                        {
                                            cmbJOIN1.SelectedIndex = 1;
                                        }

                                        break;

                                    case Cmd.AT_APPEUI:
                                        ShowTextBox(txtAPPEUI, sRcv, "+" + Cmd.AT_APPEUI + ":");
                                        break;
                                    case Cmd.AT_APPKEY:
                                        ShowTextBox(txtAPPKEY, sRcv, "+" + Cmd.AT_APPKEY + ":");
                                        break;
                                    case Cmd.AT_DEVADDR:
                                        ShowTextBox(txtDEVADDR, sRcv, "+" + Cmd.AT_DEVADDR + ":");
                                        break;
                                    case Cmd.AT_NWKSKEY:
                                        ShowTextBox(txtNwkSKey, sRcv, "+" + Cmd.AT_NWKSKEY + ":");
                                        break;
                                    case Cmd.AT_APPSKEY:
                                        ShowTextBox(txtAPPSKEY, sRcv, "+" + Cmd.AT_APPSKEY + ":");
                                        break;
                                    case Cmd.AT_ADR:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_ADR + ":");
                                        string[] adrArray = sValue.Split(',');

                                        if (adrArray[0].Contains("OFF"))
                                        {
                                            this.rbADRClose.Checked = true;
                                        }
                                        else if (adrArray[0].Contains("ON"))
                                        {
                                            this.rbADROpen.Checked = true;
                                        }

                                        break;
                                    case Cmd.AT_TXP:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_TXP + ":");
                                        string[] temarray = sValue.Split(',');
                                        // The three parts are list indexes, exactly as SetParam
                                        // sent them.
                                        cmbDATARATE.SelectedIndex = Convert.ToInt32(temarray[0]);
                                        cmbDATARATEmin.SelectedIndex = Convert.ToInt32(temarray[1]);
                                        cmbDATARATEmax.SelectedIndex = Convert.ToInt32(temarray[2]);

                                        break;



                                    case Cmd.AT_CHS:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_CHS + ":");
                                        temarray = sValue.Split(',');
                                        this.txtCHMASK1.Text = temarray[0];
                                        this.txtCHMASK2.Text = temarray[1];

                                        break;
                                    case Cmd.AT_RX2:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_RX2.ToString() + ":");
                                        temarray = sValue.Split(',');
                                        // Region 2 reverses SetParam's shift: "8,923300000"
                                        // selects position 7, shown as DR8. In region 1 the rate
                                        // selection is left alone, but the frequency is still
                                        // copied.
                                        if (cmbRegion.SelectedIndex == 0)
                                        {
                                            cmbRX2.SelectedIndex = Convert.ToInt32(temarray[0]);
                                        }
                                        else if (cmbRegion.SelectedIndex == 2)
                                        {
                                            if (Convert.ToInt32(temarray[0]) < 7)
                                            {
                                                cmbRX2.SelectedIndex = Convert.ToInt32(temarray[0]);
                                            }
                                            else
                                            {
                                                cmbRX2.SelectedIndex = Convert.ToInt32(temarray[0]) - 1;
                                            }
                                        }
                                        this.txtRX2.Text = temarray[1];
                                        break;

                                    case Cmd.AT_RETRY:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_RETRY + ":");
                                        temarray = sValue.Split(',');
                                        // "0" selects unconfirmed. "1,3" selects confirmed and
                                        // retry position 3.
                                        if (temarray[0] == "0")
                                        {
                                            cmbCONFIRM1.SelectedIndex = Convert.ToInt32(temarray[0]);
                                        }
                                        else
                                        {
                                            cmbCONFIRM1.SelectedIndex = Convert.ToInt32(temarray[0]);
                                            cmbCONFIRM2.SelectedIndex = Convert.ToInt32(temarray[1]);
                                        }

                                        break;

                                    case Cmd.AT_ISM:

                                       sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_ISM + ":");
                                        temarray = sValue.Split(',');
                                        if (temarray[0].Contains("OFF"))
                                        {
                                            rbLBTOFF.Checked = true;
                                        }
                                        else if (temarray[0].Contains("ON"))
                                        {
                                            rbLBTON.Checked = true;
                                        }
                                        break;


                                    case Cmd.AT_RFTO:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_RFTO + ":");
                                        // "0" means the timeout is off and its box is disabled.
                                        // Any other value is shown as the timeout.
                                        if (sValue == "0")
                                        {
                                            this.rbRFTOOFF.Checked = true;
                                            this.txtRFTO.Enabled = false;
                                        }
                                        else
                                        {
                                            this.rbRFTOON.Checked = true;
                                            this.txtRFTO.Enabled = true;
                                            this.txtRFTO.Text = sValue;
                                        }
                                        break;



                                    case Cmd.AT_UART:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_UART + ":");
                                        temarray = sValue.Split(',');
                                        // Only a four-part reply is applied, and each part is
                                        // located by prefix in its combo box.
                                        if (temarray.Length == 4)
                                        {
                                            cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(temarray[0]);
                                            cmbData.SelectedIndex = cmbData.FindString(temarray[1]);
                                            cmbStop.SelectedIndex = cmbStop.FindString(temarray[2]);
                                            cmbCheck.SelectedIndex = cmbCheck.FindString(temarray[3]);

                                        }
                                        break;

                                    //心跳
                                    case Cmd.AT_HEARTCFG:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_HEARTCFG + ":");
                                        temarray = sValue.Split(',');
                                        // Only the ON form carries the interval, format and
                                        // content fields. The format is mapped HEX to 0 and ASCII
                                        // to 1.
                                        if(temarray[0].Contains("OFF"))
                                        {
                                            this.rbHEARTCFGOFF.Checked=true;
                                        }
                                        else if(temarray[0].Contains("ON"))
                                        {
                                            this.rbHEARTCFGON.Checked = true;
                                            this.txtHEARTCFG2.Text = temarray[1];
                                            if(temarray[2].Contains("HEX"))
                                            {
                                                cmbHEARTCFG3.SelectedIndex = 0;
                                            }
                                            else if(temarray[2].Contains("ASCII"))
                                            {
                                                cmbHEARTCFG3.SelectedIndex=1;
                                            }
                                            this.txtHEARTCFG4.Text = temarray[3];
                                        }
                                        break;
                                    //MULTICAST
                                    case Cmd.AT_MULTICAST:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_MULTICAST + ":");
                                        // The first character of the value is dropped, and the
                                        // rest is split into lines. Each line must have five
                                        // comma-separated fields: slot, on flag ("0" or "1"),
                                        // address, application key, network key.
                                        string[] temarray1 = sValue.Substring(1).Split('\n');

                                        // Nothing is stored unless exactly four lines came back. A
                                        // line without five fields is skipped.
                                        if (temarray1.Count() == 4)
                                        {
                                            for (int i = 0; i < 4; i++)
                                            {
                                                string[] temarray2 = temarray1[i].Split(',');
                                                if (temarray2.Count() == 5)
                                                {
                                                    struMULTICAST.N0 = Convert.ToInt32(temarray2[0]);
                                                    if (temarray2[1] == "0")
                                                    {
                                                        struMULTICAST.ONOFF =false;
                                                    }
                                                    else if (temarray2[1] == "1")
                                                    {
                                                        struMULTICAST.ONOFF = true;
                                                    }
                                                    struMULTICAST.addr = temarray2[2];
                                                    struMULTICAST.appskey = temarray2[3];
                                                    struMULTICAST.nwkskey = temarray2[4];
                                                    if (DicMULTICAST.ContainsKey(struMULTICAST.N0))
                                                    {
                                                        DicMULTICAST[struMULTICAST.N0] = struMULTICAST;
                                                    }
                                                    else
                                                    {
                                                        DicMULTICAST.Add(struMULTICAST.N0, struMULTICAST);
                                                    }
                                                    // Only the first line fills the visible controls.
                                                    // Setting cmbMULTICAST1 fires its handler, which
                                                    // reads the entry just stored, and the text
                                                    // assignments fire TextChanged handlers that write
                                                    // the same values back.
                                                    if (i == 0)
                                                    {
                                                        cmbMULTICAST1.SelectedIndex = struMULTICAST.N0;
                                                        this.rbMULTICASTon.Checked = struMULTICAST.ONOFF;
                                                        this.rbMULTICASToff.Checked = !struMULTICAST.ONOFF;
                                                        this.txtMULTICAST3.Text = struMULTICAST.addr;
                                                        this.txtMULTICAST4.Text = struMULTICAST.appskey;
                                                        this.txtMULTICAST5.Text = struMULTICAST.nwkskey;
                                                    }
                                                }
                                            }

                                        }

                                        break;
                                    case Cmd.AT_INFO:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_INFO + ":");
                                        if (sValue.Contains("OFF"))
                                        {
                                            this.rbINFOoff.Checked = true;
                                        }
                                        else if (sValue.Contains("ON"))
                                        {
                                            this.rbINFOon.Checked = true;
                                        }


                                        break;
                                    case Cmd.AT_FCHECK:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_FCHECK + ":");
                                        if (sValue.Contains("OFF"))
                                        {
                                            this.rbFCHECKOFF.Checked = true;
                                        }
                                        else if (sValue.Contains("ON"))
                                        {
                                            this.rbFCHECKON.Checked = true;
                                        }


                                        break;
                                    //功率
                                    case Cmd.AT_POWER:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_POWER + ":");
                                        temarray = sValue.Split(',');
                                        if (temarray[0].Contains("OFF"))
                                            this.rbPOWERoff.Checked = true;
                                        else if (temarray[0].Contains("ON"))
                                            this.rbPOWERon.Checked = true;
                                        // The three power texts are assigned directly from
                                        // positions 1 to 3, whether the reply says ON or OFF.
                                        this.cmbPOWER2.Text = temarray[1];
                                        this.cmbPOWER3.Text = temarray[2];
                                        this.cmbPOWER4.Text = temarray[3];


                                        break;
                                    case Cmd.AT_PWRCFG:
                                        sValue = ParseQueryRcv(sRcv, "+" + Cmd.AT_PWRCFG + ":");

                                        temarray = sValue.Split(',');

                                        // Each queried value minus its box's start value gives the
                                        // index. A first value of 22 selects 22 - 9 = 13, and a
                                        // last value of 15 selects 15 - 2 = 13.
                                        cmbPOWCFG0.SelectedIndex = Convert.ToInt32(temarray[0]) - 9;
                                        cmbPOWCFG1.SelectedIndex = Convert.ToInt32(temarray[1]) - 8;
                                        cmbPOWCFG2.SelectedIndex = Convert.ToInt32(temarray[2]) - 7;
                                        cmbPOWCFG3.SelectedIndex = Convert.ToInt32(temarray[3]) - 6;
                                        cmbPOWCFG4.SelectedIndex = Convert.ToInt32(temarray[4]) - 5;
                                        cmbPOWCFG5.SelectedIndex = Convert.ToInt32(temarray[5]) - 4;
                                        cmbPOWCFG6.SelectedIndex = Convert.ToInt32(temarray[6]) - 3;
                                        cmbPOWCFG7.SelectedIndex = Convert.ToInt32(temarray[7]) - 2;

                                        break;

                                 
                                    default: break;

                                }

                                // Removal and the immediate tick happen on the UI thread after the
                                // controls are updated, so the next order is sent at once instead
                                // of after the 6000 ms interval.
                                OrderCmd.lisSendOrders.Remove(order);
                                TmrSendTimer_Tick(null, null);
                            }));

                            #endregion
                            break;
                        case (orderStatus.Error)://出现错误
                            #region 错误发送处理

                            // An error on a query drops every remaining order. The tick then finds
                            // the list empty, reports SetFail when ERR replies were counted, and
                            // clears the run flags.
                            OrderCmd.lisSendOrders.Clear();
                            TmrSendTimer_Tick(null, null);

                            #endregion
                            break;
                        case (orderStatus.Invalid)://无效指令
                            #region 错误发送处理


                            // An invalid reply drops only this order, and the run goes on with the
                            // next one.
                            OrderCmd.lisSendOrders.Remove(order);

                            TmrSendTimer_Tick(null, null);

                            #endregion
                            break;
                        default:break;
                    }
                    #endregion
                  
                    break;
                case (orderType.设置)://设置
                    #region 设置
                    // Set replies are classified by GetSaveOrder, and the status again goes onto
                    // the order for the tick to see.
                    order.orderstatus = oc.GetSaveOrder(sRcv, order.ordercmd);
                    switch (order.orderstatus)
                    {
                        case (orderStatus.OK):
                            #region 设置成功


                            // If this parameter was queried earlier, its cached value becomes what
                            // was just set. With ordercmd X and SentText "AT+X=ON\r\n", the cached
                            // value becomes "ON".
                            QueryParam para = publicFun.lisqueryParams.Find(tx => { return tx.cmd == order.ordercmd; });
                            if (para != null)
                            {
                                para.param = order.SentText.Replace("AT+" + order.ordercmd + "=", "").Replace("\r\n", "");
                            }

                            OrderCmd.lisSendOrders.Remove(order);


                            TmrSendTimer_Tick(null, null);

                            #endregion
                            break;
                        case (orderStatus.Error)://出现错误
                            #region 错误发送处理

                            // As with queries, an error on one set order stops the whole run, so
                            // the following settings are not sent.
                            OrderCmd.lisSendOrders.Clear();

                          

                            TmrSendTimer_Tick(null, null);

                            #endregion
                            break;
                        case (orderStatus.Invalid)://无效指令
                            #region 错误发送处理
                            
                            // An invalid reply skips just this setting, and the rest of the set
                            // run continues.
                            OrderCmd.lisSendOrders.Remove(order);
                            
                            TmrSendTimer_Tick(null, null);

                            #endregion
                            break;
                        default: break;
                    }
                    #endregion
                    break;
                default: break;
            }
        }

        #endregion

        #region OrderSend
        /// <summary>
        /// Counts resends of the head order. It is reset when an order is first written and
        /// compared with that order's SentNum.
        /// </summary>
        int orderSendNum = 0;
        /// <summary>
        /// 发送指令执行线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped for the length of this method so a tick cannot arrive while the
            // previous one is still running. The finally block starts it again.
            tmrSendTimer.Enabled = false;
            try
            {
                // An empty list ends the run. The error count is reported, set to -1 and both
                // flags are cleared. Since the finally block restarts the timer, an idle panel
                // lands here every 6000 ms.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Fail);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }


                // Only the head order is ever acted on. Its status, set here or by
                // PerformParseOrder, decides the step.
                orderObject order = OrderCmd.lisSendOrders[0];
                switch (order.orderstatus)
                {
                    case (orderStatus.UnSent):
                        #region 未发送
                        // The 100 ms pause runs on the calling thread, which is the UI thread both
                        // for timer ticks and for calls from PerformParseOrder.
                        orderSendNum = 0;
                        order.orderstatus = orderStatus.Sent;
                        Thread.Sleep(100);
                        CommandSender.Instance.Write(order.SentText, false);
                        break;
                    #endregion
                    // PerformParseOrder normally handles Error and OK itself. These cases cover an
                    // order it left at the head, such as the case with no window handle.
                    case (orderStatus.Error):
                        #region 出现错误
                        OrderCmd.lisSendOrders.Clear();
                        break;
                    #endregion
                    case (orderStatus.OK):
                        #region 已成功
                        OrderCmd.lisSendOrders.Remove(order);
                        break;
                    #endregion
                    case (orderStatus.Sent)://已发送
                        #region 已发送
                        // Each tick with no reply resends, until the count reaches SentNum. With
                        // SentNum 2, the first write is followed by resends at the next two ticks;
                        // the third tick marks Timeout, and the fourth clears the list and logs.
                        if (orderSendNum >= order.SentNum)
                        {
                            order.orderstatus = orderStatus.Timeout;
                        }
                        else
                        {
                            orderSendNum = orderSendNum + 1;
                            //发送间隔 100 ms
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(order.SentText, false);
                        }
                        break;
                    #endregion
                    // A timeout aborts the whole run and logs the sent text without its line
                    // breaks.
                    case (orderStatus.Timeout)://超时
                        #region 超时
                       
                        OrderCmd.lisSendOrders.Clear();
                        queryFlag = false;
                        setFlag = false;
                        logger.Trace(order.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                        break;
                        #endregion
                }
                // The return inside try still runs the finally block, so the timer is restarted on
                // every path, including after a timeout or an emptied list.
                return;
            }
            catch (Exception ex)
            {
                logger.Trace(ex.Message, TraceType.Error);
            }
            finally
            {
               
                // This method is also called from the reply parsing. The timer is a WinForms
                // timer, so it is re-enabled through Invoke, which works from any thread.
                this.Invoke(new MethodInvoker(() => { this.tmrSendTimer.Enabled = true; }));

                
            }

        }

        #region 内部功能函数

        #region 解析查询到的值

        /// <summary>
        /// Extracts the value between the backslash-prefixed reply marker and "OK", using
        /// publicFun.MidStrEx_New. It is used for every query field that is not shown straight in a
        /// text box.
        /// </summary>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            return publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
        }
        /// <summary>
        /// Same extraction as ParseQueryRcv, but the result goes straight into the given text box.
        /// </summary>
        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            string sValue = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            tb.Text = sValue;
        }
        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            // The reply is upper-cased first, so "on" and "ON" both check the box. Any value other
            // than ON or OFF leaves it unchanged.
            string sValue = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            if (sValue == "ON")
                chb.Checked = true;
            else if (sValue == "OFF")
                chb.Checked = false;
        }
        #endregion
        #endregion
        #endregion

        #endregion
        /// <summary>
        /// Nothing is sent when the box changes, and only a closed-port notice is logged. The value
        /// reaches the device through SetParam's ENABLE order.
        /// </summary>
        private void chbE_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null)
                return;
            if (CommandSender.Instance.IsOpen == false)
            {
                logger.Trace("", TraceType.串口未打开);
                return;
            }
        }

        ///LoadUp -this
        private void L101_L_H20Panel_Load(object sender, EventArgs e)
        {
            // UIinit runs on Load rather than in the constructor, so its default assignments fire
            // the handlers wired in InitializeComponent.
            UIinit();
            rdbUpDownOpen_CheckedChanged(null, null);
        }

        private void rdbUpDownOpen_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The serial settings group is shown or hidden only when the region is at position 2.
        /// Other regions leave its visibility as it is.
        /// </summary>
        private void rdbtnVer1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbtnVer1.Checked && cmbRegion.SelectedIndex == 2)
            {
                gbSerialport.Visible = true;
            }
        }

        private void rdbtnVer2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbtnVer2.Checked && cmbRegion.SelectedIndex == 2)
            {
                gbSerialport.Visible = false;
            }
        }

        /// <summary>
        /// OTAA and ABP use different credential fields, so only the panel for the chosen join mode
        /// is visible.
        /// </summary>
        private void cmbJOIN1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbJOIN1.SelectedIndex == 0)//OTAA
            {
                pnlOTTA.Visible = true;
                pnlABP.Visible = false;
            }
            else if (cmbJOIN1.SelectedIndex == 1)//ABP
            {
                pnlOTTA.Visible = false;
                pnlABP.Visible = true;
            }
        }

        /// <summary>
        /// The retry count matters only in confirmed mode, position 1, so it is disabled otherwise.
        /// </summary>
        private void cmbCONFIRM1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCONFIRM1.SelectedIndex == 0)
            {
                cmbCONFIRM2.Enabled = false;
            }
            else
            {
                cmbCONFIRM2.Enabled = true;
            }
        }

        /// <summary>
        /// Wired to both timeout radio buttons, so the text box follows whichever one is checked.
        /// </summary>
        private void rbRFTOON_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbRFTOON.Checked)
            {
                this.txtRFTO.Enabled = true;
            }
            else
            {
                this.txtRFTO.Enabled = false;
            }
        }

        /// <summary>
        /// Checked on every key release. The interval must be 30 to 65535. This handler only warns;
        /// the text stays, and SetParam does not repeat the range check.
        /// </summary>
        private void txtHEARTCFG2_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtHEARTCFG2.Text != "")
            {
                int heartTime = int.Parse(txtHEARTCFG2.Text);
                if (heartTime > 65535 | heartTime < 30)
                {
                    MessageBox.Show("频段范围超限，请重新输入，范围30~65535");
                    return;
                }
            }
        }

        private void txtRX2_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The limits match SetParam's checks: 100 characters for format position 0 and 50 for the
        /// other format.
        /// </summary>
        private void txtHEARTCFG4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmbHEARTCFG3.SelectedIndex == 0)
            {
                txtHEARTCFG4.MaxLength = 100;
            }
            else
            {
                txtHEARTCFG4.MaxLength = 50;
            }
        }

        /// <summary>
        /// Wired to both heartbeat radio buttons, so the three heartbeat fields are editable only
        /// while ON is checked.
        /// </summary>
        private void rbHEARTCFGON_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbHEARTCFGON.Checked)
            {
                txtHEARTCFG2.Enabled = true;
                cmbHEARTCFG3.Enabled = true;
                txtHEARTCFG4.Enabled = true;
            }
            else
            {
                txtHEARTCFG2.Enabled = false;
                cmbHEARTCFG3.Enabled = false;
                txtHEARTCFG4.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to both multicast radio buttons. Besides enabling the fields, it stores the on/off
        /// state in the entry for the selected slot. A slot not yet loaded by a query gets nothing
        /// stored.
        /// </summary>
        private void rbMULTICASTon_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbMULTICASTon.Checked)
            {
                txtMULTICAST3.Enabled = true;
                txtMULTICAST4.Enabled = true;
                txtMULTICAST5.Enabled = true;
            }
            else
            {
                txtMULTICAST3.Enabled = false;
                txtMULTICAST4.Enabled = false;
                txtMULTICAST5.Enabled = false;
            }
            structMULTICAST multicast;
            if (DicMULTICAST.TryGetValue(cmbMULTICAST1.SelectedIndex, out multicast))
            {
                multicast.ONOFF = this.rbMULTICASTon.Checked;
                DicMULTICAST[cmbMULTICAST1.SelectedIndex] = multicast;
            }
        }

        /// <summary>
        /// Switching slots loads that slot's stored values into the controls. Setting rbMULTICASTon
        /// fires its handler, which writes the same flag back. A slot with no entry leaves the
        /// previous slot's values on screen.
        /// </summary>
        private void cmbMULTICAST1_SelectedIndexChanged(object sender, EventArgs e)
        {
            structMULTICAST multicast;
            if (DicMULTICAST.TryGetValue(cmbMULTICAST1.SelectedIndex, out multicast))
            {
                this.rbMULTICASTon.Checked = multicast.ONOFF;
                if (!this.rbMULTICASTon.Checked)
                {
                    this.rbMULTICASToff.Checked = true;
                }
                this.txtMULTICAST3.Text = multicast.addr;
                this.txtMULTICAST4.Text = multicast.appskey;
                this.txtMULTICAST5.Text = multicast.nwkskey;
            }
        }

        /// <summary>
        /// Edits go into the selected slot's entry only if the slot was loaded by a query.
        /// Otherwise the text lives only in the box.
        /// </summary>
        private void txtMULTICAST3_TextChanged(object sender, EventArgs e)
        {
            structMULTICAST multicast;
            if (DicMULTICAST.TryGetValue(cmbMULTICAST1.SelectedIndex, out multicast))
            {
                multicast.addr = this.txtMULTICAST3.Text;
                DicMULTICAST[cmbMULTICAST1.SelectedIndex] = multicast;
            }
        }

        private void txtMULTICAST4_TextChanged(object sender, EventArgs e)
        {
            structMULTICAST multicast;
            if (DicMULTICAST.TryGetValue(cmbMULTICAST1.SelectedIndex, out multicast))
            {
                multicast.appskey = this.txtMULTICAST4.Text;
                DicMULTICAST[cmbMULTICAST1.SelectedIndex] = multicast;
            }
        }

        private void txtMULTICAST5_TextChanged(object sender, EventArgs e)
        {
            structMULTICAST multicast;
            if (DicMULTICAST.TryGetValue(cmbMULTICAST1.SelectedIndex, out multicast))
            {
                multicast.nwkskey = this.txtMULTICAST5.Text;
                DicMULTICAST[cmbMULTICAST1.SelectedIndex] = multicast;
            }
        }

        /// <summary>
        /// Wired to all three power boxes, read as default, minimum and maximum. Default 5 with
        /// minimum 6 warns. It only warns and does not change any selection.
        /// </summary>
        private void cmbPOWER2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPOWER2.Text != "" & cmbPOWER3.Text != "" & cmbPOWER4.Text != "")
            {
                int defPower = int.Parse(cmbPOWER2.Text);
                int minPower = int.Parse(cmbPOWER3.Text);
                int maxPower = int.Parse(cmbPOWER4.Text);
                if (defPower > maxPower | defPower < minPower)
                {
                    MessageBox.Show("默认功率应在功率范围之间");
                    return;
                }
                if (minPower > maxPower)
                {
                    MessageBox.Show("功率范围应该从小到大");
                    return;
                }
            }
        }

        /// <summary>
        /// Wired to all eight custom power boxes. The values must fall strictly from box 0 to box
        /// 7: 22, 21, 20, 19, 18, 17, 16, 15 pass, and any two equal neighbours warn.
        /// </summary>
        private void cmbPOWCFG0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPOWCFG0.Text != "" & cmbPOWCFG1.Text != "" & cmbPOWCFG2.Text != "" & cmbPOWCFG3.Text != "" & cmbPOWCFG4.Text != "" & cmbPOWCFG5.Text != "" & cmbPOWCFG6.Text != "" & cmbPOWCFG7.Text != "")
            {
                int pow0 = int.Parse(cmbPOWCFG0.Text);
                int pow1 = int.Parse(cmbPOWCFG1.Text);
                int pow2 = int.Parse(cmbPOWCFG2.Text);
                int pow3 = int.Parse(cmbPOWCFG3.Text);
                int pow4 = int.Parse(cmbPOWCFG4.Text);
                int pow5 = int.Parse(cmbPOWCFG5.Text);
                int pow6 = int.Parse(cmbPOWCFG6.Text);
                int pow7 = int.Parse(cmbPOWCFG7.Text);
                if (!(pow0 > pow1 & pow1 > pow2 & pow2 > pow3 & pow3 > pow4 & pow4 > pow5 & pow5 > pow6 & pow6 > pow7))
                {
                    MessageBox.Show("自定义功率的数值需要逐级递减");
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilding the list clears the selection. Region 0 gets six items, DR0 to DR5. Region 2
        /// gets thirteen, DR0 to DR6 then DR8 to DR13, which is the gap SetParam and
        /// PerformParseOrder shift around. Region 1 keeps the current list.
        /// </summary>
        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRegion.SelectedIndex == 0)
            {
                if (cmbRX2.Items.Count > 0)
                {
                    cmbRX2.Items.Clear();
                }
                for (int i = 0; i < 6; i++)
                {
                    cmbRX2.Items.Add("DR" + i.ToString());
                }
            }
            else if (cmbRegion.SelectedIndex == 2)
            {
                cmbRX2.Items.Clear();
                for (int i = 0; i < 7; i++)
                {
                    cmbRX2.Items.Add("DR" + i.ToString());
                }
                for (int i = 8; i < 14; i++)
                {
                    cmbRX2.Items.Add("DR" + i.ToString());
                }
            }
        }

        /// <summary>
        /// Only the height changes. The advanced controls stay in place and are clipped when the
        /// group is collapsed.
        /// </summary>
        private void chbAdvSet_CheckedChanged(object sender, EventArgs e)
        {
            if (chbAdvSet.Checked)
            {
                gbMore.Height = 420;
            }
            else
            {
                gbMore.Height = 68;
            }
        }

        /// <summary>
        /// Shared by both channel boxes. Empty or non-numeric text is skipped. The upper limit is
        /// 95 for region 0 and 63 for region 2. The first value must be lower than the second and
        /// at most 7 below it. e.Cancel is never set, so these are warnings only.
        /// </summary>
        private void txtCHMASK1_Validating(object sender, CancelEventArgs e)
        {
            if (txtCHMASK1.Text == "" | txtCHMASK2.Text == "")
            {
                return;
            }
            int intCHmask1, intCHmask2;
            if (!int.TryParse(txtCHMASK1.Text, out intCHmask1) | !int.TryParse(txtCHMASK2.Text, out intCHmask2))
            {
                return;
            }
            if (cmbRegion.SelectedIndex == 0)
            {
                if (intCHmask1 > 95 | intCHmask2 > 95)
                {
                    MessageBox.Show("当前值超过频段范围的最大值，请重新输入");
                    return;
                }
            }
            else if (cmbRegion.SelectedIndex == 2 && (intCHmask1 > 63 | intCHmask2 > 63))
            {
                MessageBox.Show("当前值超过频段范围的最大值，请重新输入");
                return;
            }
            if (intCHmask1 > intCHmask2 | intCHmask1 == intCHmask2)
            {
                MessageBox.Show("频段范围的最小值需小于最大值，请重新输入");
                return;
            }
            if (intCHmask2 - intCHmask1 > 7)
            {
                MessageBox.Show("两个频段的差值不能大于7，请重新输入");
                return;
            }
        }

        /// <summary>
        /// Limits depend on the region: 470000000 to 510000000 for position 0, and 902000000 to
        /// 928000000 for position 2. Both fit in an int, whose maximum is 2147483647. Position 1 is
        /// not checked.
        /// </summary>
        private void txtRX2_Validating(object sender, CancelEventArgs e)
        {
            if (cmbRegion.SelectedIndex == 0)
            {
                if (txtRX2.Text != "" && (int.Parse(txtRX2.Text) > 510000000 | int.Parse(txtRX2.Text) < 470000000))
                {
                    MessageBox.Show("频段范围超限，请重新输入，范围470000000~510000000");
                    return;
                }
            }
            else if (cmbRegion.SelectedIndex == 2)
            {
                if (txtRX2.Text != "" && (int.Parse(txtRX2.Text) > 928000000 | int.Parse(txtRX2.Text) < 902000000))
                {
                    MessageBox.Show("频段范围超限，请重新输入，范围902000000~928000000");
                    return;
                }
            }
        }

        /// <summary>
        /// Only text longer than one character is checked, against 60 to 86400 seconds, so a single
        /// digit passes without a warning.
        /// </summary>
        private void txtRFTO_Validating(object sender, CancelEventArgs e)
        {
            if (txtRFTO.Text != "" && txtRFTO.Text.Length > 1)
            {
                int rfto = int.Parse(txtRFTO.Text);
                if (rfto < 60 | rfto > 86400)
                {
                    MessageBox.Show("超出范围60-86400，请重新输入");
                    return;
                }
            }
        }

        /// <summary>
        /// Wired to all three rate boxes. It compares list indexes, not texts: rate 5 with maximum
        /// 4 warns.
        /// </summary>
        private void cmbDATARATE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDATARATE.Text != "" & cmbDATARATEmin.Text != "" & cmbDATARATEmax.Text != "")
            {
                int rate = cmbDATARATE.SelectedIndex;
                int minRate = cmbDATARATEmin.SelectedIndex;
                int maxRate = cmbDATARATEmax.SelectedIndex;
                if (rate > maxRate | rate < minRate)
                {
                    MessageBox.Show("RX1速率应在速率范围之间");
                    return;
                }
                if (minRate > maxRate)
                {
                    MessageBox.Show("速率范围应该从小到大");
                    return;
                }
            }
        }
        #region Designer

        /// <summary>
        /// Builds the controls, loads texts and layout from resources, and wires every event
        /// handler in this panel, including shared handlers such as txtCHMASK1_Validating on both
        /// channel boxes. tmrSendTimer gets a 6000 ms interval but is left disabled; the first call
        /// to TmrSendTimer_Tick starts it.
        /// </summary>
        private void InitializeComponent()
        { 
            this.components = new System.ComponentModel.Container(); 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WH_L101_LPanel));
            this.lb_EUI = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblDevInfo = new System.Windows.Forms.Label();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.txtDEVEUI = new System.Windows.Forms.TextBox();
            this.tbPLoraConn = new System.Windows.Forms.TabPage();
            this.panelLoraBasic = new System.Windows.Forms.FlowLayoutPanel();
            this.gbRegion = new System.Windows.Forms.GroupBox();
            this.pnlProtolVer = new System.Windows.Forms.Panel();
            this.rdbtnVer2 = new System.Windows.Forms.RadioButton();
            this.rdbtnVer1 = new System.Windows.Forms.RadioButton();
            this.lblProtolVersion = new System.Windows.Forms.Label();
            this.cmbRegion = new System.Windows.Forms.ComboBox();
            this.lblREGION = new System.Windows.Forms.Label();
            this.grp_lorawanParams = new System.Windows.Forms.GroupBox();
            this.pnlOTTA = new System.Windows.Forms.Panel();
            this.txtAPPKEY = new UserControls.TextBoxUi();
            this.lblAppKey = new System.Windows.Forms.Label();
            this.txtDevEUI2 = new UserControls.TextBoxUi();
            this.lblDevEUI = new System.Windows.Forms.Label();
            this.lblJOIN2 = new System.Windows.Forms.Label();
            this.pMSmode = new System.Windows.Forms.Panel();
            this.rdbtnJOINOpen = new System.Windows.Forms.RadioButton();
            this.rdbtnJOINClose = new System.Windows.Forms.RadioButton();
            this.txtAPPEUI = new UserControls.TextBoxUi();
            this.lblAPPEUI = new System.Windows.Forms.Label();
            this.pnlABP = new System.Windows.Forms.Panel();
            this.txtAPPSKEY = new UserControls.TextBoxUi();
            this.lblAppSKey = new System.Windows.Forms.Label();
            this.txtDEVADDR = new UserControls.TextBoxUi();
            this.lblDevAddr = new System.Windows.Forms.Label();
            this.txtNwkSKey = new UserControls.TextBoxUi();
            this.lblNwkSKey = new System.Windows.Forms.Label();
            this.pnlInfoCh = new System.Windows.Forms.Panel();
            this.cmbCLASS = new System.Windows.Forms.ComboBox();
            this.lblCLASS = new System.Windows.Forms.Label();
            this.chbdontModify = new System.Windows.Forms.CheckBox();
            this.cmbJOIN1 = new System.Windows.Forms.ComboBox();
            this.lblJOIN1 = new System.Windows.Forms.Label();
            this.lblJoinSet = new System.Windows.Forms.Label();
            this.gb_RateAndCHMask = new System.Windows.Forms.GroupBox();
            this.cmbDATARATEmax = new System.Windows.Forms.ComboBox();
            this.cmbDATARATEmin = new System.Windows.Forms.ComboBox();
            this.lblDATARATE2 = new System.Windows.Forms.Label();
            this.txtRX2 = new UserControls.TextBoxUi();
            this.lbl = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.rbADROpen = new System.Windows.Forms.RadioButton();
            this.rbADRClose = new System.Windows.Forms.RadioButton();
            this.lblADR = new System.Windows.Forms.Label();
            this.txtCHMASK2 = new System.Windows.Forms.TextBox();
            this.txtCHMASK1 = new System.Windows.Forms.TextBox();
            this.lblRX2Rate = new System.Windows.Forms.Label();
            this.cmbRX2 = new System.Windows.Forms.ComboBox();
            this.lblRX2 = new System.Windows.Forms.Label();
            this.lblRX = new System.Windows.Forms.Label();
            this.lblCHMASK = new System.Windows.Forms.Label();
            this.cmbDATARATE = new System.Windows.Forms.ComboBox();
            this.lblDATARATE = new System.Windows.Forms.Label();
            this.lblTX = new System.Windows.Forms.Label();
            this.lblRateAndChmaskSet = new System.Windows.Forms.Label();
            this.gb_Work = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rbRFTOON = new System.Windows.Forms.RadioButton();
            this.rbRFTOOFF = new System.Windows.Forms.RadioButton();
            this.txtRFTO = new UserControls.TextBoxUi();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbLBTON = new System.Windows.Forms.RadioButton();
            this.rbLBTOFF = new System.Windows.Forms.RadioButton();
            this.lblCONFIRM1 = new System.Windows.Forms.Label();
            this.lblRFTO = new System.Windows.Forms.Label();
            this.cmbCONFIRM2 = new System.Windows.Forms.ComboBox();
            this.lblCONFIRM2 = new System.Windows.Forms.Label();
            this.cmbCONFIRM1 = new System.Windows.Forms.ComboBox();
            this.lblLBT = new System.Windows.Forms.Label();
            this.lblWorkMode = new System.Windows.Forms.Label();
            this.gbSerialport = new System.Windows.Forms.GroupBox();
            this.chbE = new System.Windows.Forms.CheckBox();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbCheck = new System.Windows.Forms.ComboBox();
            this.lblCheckDataStop = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblBaud = new System.Windows.Forms.Label();
            this.lblSerialPortSet = new System.Windows.Forms.Label();
            this.gbMore = new System.Windows.Forms.GroupBox();
            this.txtHEARTCFG2 = new UserControls.TextBoxUi();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbFCHECKON = new System.Windows.Forms.RadioButton();
            this.rbFCHECKOFF = new System.Windows.Forms.RadioButton();
            this.lblFCHECK = new System.Windows.Forms.Label();
            this.chbAdvSet = new System.Windows.Forms.CheckBox();
            this.cmbPOWER4 = new System.Windows.Forms.ComboBox();
            this.cmbPOWER3 = new System.Windows.Forms.ComboBox();
            this.cmbPOWER2 = new System.Windows.Forms.ComboBox();
            this.cmbPOWCFG4 = new System.Windows.Forms.ComboBox();
            this.cmbPOWCFG5 = new System.Windows.Forms.ComboBox();
            this.cmbPOWCFG6 = new System.Windows.Forms.ComboBox();
            this.cmbPOWCFG7 = new System.Windows.Forms.ComboBox();
            this.cmbPOWCFG3 = new System.Windows.Forms.ComboBox();
            this.cmbPOWCFG2 = new System.Windows.Forms.ComboBox();
            this.cmbPOWCFG1 = new System.Windows.Forms.ComboBox();
            this.cmbPOWCFG0 = new System.Windows.Forms.ComboBox();
            this.lblPOWER3 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.rbPOWERon = new System.Windows.Forms.RadioButton();
            this.rbPOWERoff = new System.Windows.Forms.RadioButton();
            this.lblPOWCFG = new System.Windows.Forms.Label();
            this.lblPOWER = new System.Windows.Forms.Label();
            this.lblMULTICAST5 = new System.Windows.Forms.Label();
            this.lblMULTICAST4 = new System.Windows.Forms.Label();
            this.txtMULTICAST5 = new UserControls.TextBoxUi();
            this.txtMULTICAST4 = new UserControls.TextBoxUi();
            this.txtMULTICAST3 = new UserControls.TextBoxUi();
            this.lblMULTICAST3 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbMULTICAST1 = new System.Windows.Forms.ComboBox();
            this.lblMULTICAST1 = new System.Windows.Forms.Label();
            this.lblHEARTCFG4 = new System.Windows.Forms.Label();
            this.txtHEARTCFG4 = new UserControls.TextBoxUi();
            this.cmbHEARTCFG3 = new System.Windows.Forms.ComboBox();
            this.lblHEARTCFG3 = new System.Windows.Forms.Label();
            this.lblHEARTCFG2 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rbHEARTCFGON = new System.Windows.Forms.RadioButton();
            this.rbHEARTCFGOFF = new System.Windows.Forms.RadioButton();
            this.lblHEARTCFG1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rbINFOon = new System.Windows.Forms.RadioButton();
            this.rbINFOoff = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rbMULTICASToff = new System.Windows.Forms.RadioButton();
            this.rbMULTICASTon = new System.Windows.Forms.RadioButton();
            this.lblINFO = new System.Windows.Forms.Label();
            this.lblMULTICAST = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabConn = new System.Windows.Forms.TabControl();
            this.gbEUI = new System.Windows.Forms.GroupBox();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolInfo = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbPLoraConn.SuspendLayout();
            this.panelLoraBasic.SuspendLayout();
            this.gbRegion.SuspendLayout();
            this.grp_lorawanParams.SuspendLayout();
            this.pnlOTTA.SuspendLayout();
            this.pMSmode.SuspendLayout();
            this.pnlABP.SuspendLayout();
            this.gb_RateAndCHMask.SuspendLayout();
            this.panel14.SuspendLayout();
            this.gb_Work.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gbSerialport.SuspendLayout();
            this.gbMore.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabConn.SuspendLayout();
            this.gbEUI.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout(); 
            resources.ApplyResources(this.lb_EUI, "lb_EUI"); 
            this.lb_EUI.Name = "lb_EUI"; 
            resources.ApplyResources(this.lblVer, "lblVer"); 
            this.lblVer.Name = "lblVer"; 
            resources.ApplyResources(this.lblDevInfo, "lblDevInfo"); 
            this.lblDevInfo.Name = "lblDevInfo"; 
            resources.ApplyResources(this.txtFwVer, "txtFwVer"); 
            this.txtFwVer.Name = "txtFwVer"; 
            this.txtFwVer.ReadOnly = true; 
            resources.ApplyResources(this.txtDEVEUI, "txtDEVEUI"); 
            this.txtDEVEUI.Name = "txtDEVEUI"; 
            resources.ApplyResources(this.tbPLoraConn, "tbPLoraConn"); 
            this.tbPLoraConn.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbPLoraConn.Controls.Add(this.panelLoraBasic);
            this.tbPLoraConn.Name = "tbPLoraConn"; 
            resources.ApplyResources(this.panelLoraBasic, "panelLoraBasic"); 
            this.panelLoraBasic.Controls.Add(this.gbRegion);
            this.panelLoraBasic.Controls.Add(this.grp_lorawanParams);
            this.panelLoraBasic.Controls.Add(this.gb_RateAndCHMask);
            this.panelLoraBasic.Controls.Add(this.gb_Work);
            this.panelLoraBasic.Controls.Add(this.gbSerialport);
            this.panelLoraBasic.Controls.Add(this.gbMore);
            this.panelLoraBasic.Name = "panelLoraBasic"; 

            #region 区域和速率
            this.gbRegion.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbRegion.Controls.Add(this.pnlProtolVer);
            this.gbRegion.Controls.Add(this.rdbtnVer2);
            this.gbRegion.Controls.Add(this.rdbtnVer1);
            this.gbRegion.Controls.Add(this.lblProtolVersion);
            this.gbRegion.Controls.Add(this.cmbRegion);
            this.gbRegion.Controls.Add(this.lblREGION);
            resources.ApplyResources(this.gbRegion, "gbRegion"); 
            this.gbRegion.Name = "gbRegion"; 
            this.gbRegion.TabStop = false;
            // 
            // pnlProtolVer
            // 
            resources.ApplyResources(this.pnlProtolVer, "pnlProtolVer"); 
            this.pnlProtolVer.Name = "pnlProtolVer";
         
            // 
            // rdbtnVer2
            // 
            resources.ApplyResources(this.rdbtnVer2, "rdbtnVer2");
            this.rdbtnVer2.Name = "rdbtnVer2";
            this.rdbtnVer2.TabStop = true;
            this.rdbtnVer2.UseVisualStyleBackColor = true;
            this.rdbtnVer2.CheckedChanged += new System.EventHandler(this.rdbtnVer2_CheckedChanged);
            // 
            // rdbtnVer1
            // 
            resources.ApplyResources(this.rdbtnVer1, "rdbtnVer1");
            this.rdbtnVer1.Name = "rdbtnVer1";
            this.rdbtnVer1.TabStop = true;
            this.rdbtnVer1.UseVisualStyleBackColor = true;
            this.rdbtnVer1.CheckedChanged += new System.EventHandler(this.rdbtnVer1_CheckedChanged);
            // 
            // lblProtolVersion
            // 
            resources.ApplyResources(this.lblProtolVersion, "lblProtolVersion");
            this.lblProtolVersion.Name = "lblProtolVersion";
            // 
            // cmbRegion
            // 
            this.cmbRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbRegion, "cmbRegion");
            this.cmbRegion.FormattingEnabled = true;
            this.cmbRegion.Items.AddRange(new object[] {
            resources.GetString("cmbRegion.Items"),
            resources.GetString("cmbRegion.Items1"),
            resources.GetString("cmbRegion.Items2")});
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.SelectedIndexChanged += new System.EventHandler(this.cmbRegion_SelectedIndexChanged);
            // 
            // lblREGION
            // 
            resources.ApplyResources(this.lblREGION, "lblREGION");
            this.lblREGION.Name = "lblREGION";

            resources.ApplyResources(this.grp_lorawanParams, "grp_lorawanParams");
            this.grp_lorawanParams.Controls.Add(this.pnlOTTA);
            this.grp_lorawanParams.Controls.Add(this.pnlABP);
            this.grp_lorawanParams.Controls.Add(this.pnlInfoCh);
            this.grp_lorawanParams.Controls.Add(this.cmbCLASS);
            this.grp_lorawanParams.Controls.Add(this.lblCLASS);
            this.grp_lorawanParams.Controls.Add(this.chbdontModify);
            this.grp_lorawanParams.Controls.Add(this.cmbJOIN1);
            this.grp_lorawanParams.Controls.Add(this.lblJOIN1);
            this.grp_lorawanParams.Controls.Add(this.lblJoinSet);
            this.grp_lorawanParams.Name = "grp_lorawanParams";
            this.grp_lorawanParams.TabStop = false;

            resources.ApplyResources(this.pnlOTTA, "pnlOTTA");
            this.pnlOTTA.Controls.Add(this.txtAPPKEY);
            this.pnlOTTA.Controls.Add(this.lblAppKey);
            this.pnlOTTA.Controls.Add(this.txtDevEUI2);
            this.pnlOTTA.Controls.Add(this.lblDevEUI);
            this.pnlOTTA.Controls.Add(this.lblJOIN2);
            this.pnlOTTA.Controls.Add(this.pMSmode);
            this.pnlOTTA.Controls.Add(this.txtAPPEUI);
            this.pnlOTTA.Controls.Add(this.lblAPPEUI);
            this.pnlOTTA.Name = "pnlOTTA";

            resources.ApplyResources(this.txtAPPKEY, "txtAPPKEY");
            this.txtAPPKEY.Name = "txtAPPKEY";

            resources.ApplyResources(this.lblAppKey, "lblAppKey");
            this.lblAppKey.Name = "lblAppKey";

            resources.ApplyResources(this.txtDevEUI2, "txtDevEUI2");
            this.txtDevEUI2.Name = "txtDevEUI2";

            resources.ApplyResources(this.lblDevEUI, "lblDevEUI");
            this.lblDevEUI.Name = "lblDevEUI";

            resources.ApplyResources(this.lblJOIN2, "lblJOIN2");
            this.lblJOIN2.Name = "lblJOIN2";

            this.pMSmode.Controls.Add(this.rdbtnJOINOpen);
            this.pMSmode.Controls.Add(this.rdbtnJOINClose);
            resources.ApplyResources(this.pMSmode, "pMSmode");
            this.pMSmode.Name = "pMSmode";

            resources.ApplyResources(this.rdbtnJOINOpen, "rdbtnJOINOpen");
            this.rdbtnJOINOpen.Name = "rdbtnJOINOpen";
            this.rdbtnJOINOpen.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rdbtnJOINClose, "rdbtnJOINClose");
            this.rdbtnJOINClose.Checked = true;
            this.rdbtnJOINClose.Name = "rdbtnJOINClose";
            this.rdbtnJOINClose.TabStop = true;
            this.rdbtnJOINClose.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.txtAPPEUI, "txtAPPEUI");
            this.txtAPPEUI.Name = "txtAPPEUI";

            resources.ApplyResources(this.lblAPPEUI, "lblAPPEUI");
            this.lblAPPEUI.Name = "lblAPPEUI";

            this.pnlABP.Controls.Add(this.txtAPPSKEY);
            this.pnlABP.Controls.Add(this.lblAppSKey);
            this.pnlABP.Controls.Add(this.txtDEVADDR);
            this.pnlABP.Controls.Add(this.lblDevAddr);
            this.pnlABP.Controls.Add(this.txtNwkSKey);
            this.pnlABP.Controls.Add(this.lblNwkSKey);
            resources.ApplyResources(this.pnlABP, "pnlABP");
            this.pnlABP.Name = "pnlABP";

            resources.ApplyResources(this.txtAPPSKEY, "txtAPPSKEY");
            this.txtAPPSKEY.Name = "txtAPPSKEY";

            resources.ApplyResources(this.lblAppSKey, "lblAppSKey");
            this.lblAppSKey.Name = "lblAppSKey";

            resources.ApplyResources(this.txtDEVADDR, "txtDEVADDR");
            this.txtDEVADDR.Name = "txtDEVADDR";

            resources.ApplyResources(this.lblDevAddr, "lblDevAddr");
            this.lblDevAddr.Name = "lblDevAddr";

            resources.ApplyResources(this.txtNwkSKey, "txtNwkSKey");
            this.txtNwkSKey.Name = "txtNwkSKey";

            resources.ApplyResources(this.lblNwkSKey, "lblNwkSKey");
            this.lblNwkSKey.Name = "lblNwkSKey";
            resources.ApplyResources(this.pnlInfoCh, "pnlInfoCh");
            this.pnlInfoCh.Name = "pnlInfoCh"; 
            //// 
            //// cmbCLASS 
            //// 
            this.cmbCLASS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCLASS, "cmbCLASS");
            this.cmbCLASS.FormattingEnabled = true;
            this.cmbCLASS.Items.AddRange(new object[] {
            resources.GetString("cmbCLASS.Items"),
            resources.GetString("cmbCLASS.Items1"),
            resources.GetString("cmbCLASS.Items2")});
            this.cmbCLASS.Name = "cmbCLASS"; 
            //// 
            //// lblCLASS 
            //// 
            resources.ApplyResources(this.lblCLASS, "lblCLASS"); 
            this.lblCLASS.Name = "lblCLASS"; 
            //// 
            //// chbdontModify 
            //// 
            resources.ApplyResources(this.chbdontModify, "chbdontModify"); 
            this.chbdontModify.Name = "chbdontModify"; 
            this.chbdontModify.UseVisualStyleBackColor = true; 
            //// 
            //// cmbJOIN1 
            //// 
            this.cmbJOIN1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJOIN1.FormattingEnabled = true;
            this.cmbJOIN1.Items.AddRange(new object[] {
            resources.GetString("cmbJOIN1.Items"),
            resources.GetString("cmbJOIN1.Items1")});
            resources.ApplyResources(this.cmbJOIN1, "cmbJOIN1");
            this.cmbJOIN1.Name = "cmbJOIN1";
            this.cmbJOIN1.SelectedIndexChanged += new System.EventHandler(this.cmbJOIN1_SelectedIndexChanged);
            //// 
            //// lblJOIN1 
            //// 
            resources.ApplyResources(this.lblJOIN1, "lblJOIN1"); 
            this.lblJOIN1.Name = "lblJOIN1"; 
            //// 
            //// lblJoinSet 
            //// 
            resources.ApplyResources(this.lblJoinSet, "lblJoinSet"); 
            this.lblJoinSet.Name = "lblJoinSet";

            this.gb_RateAndCHMask.Controls.Add(this.cmbDATARATEmax);
            this.gb_RateAndCHMask.Controls.Add(this.cmbDATARATEmin);
            this.gb_RateAndCHMask.Controls.Add(this.lblDATARATE2);
            this.gb_RateAndCHMask.Controls.Add(this.txtRX2);
            this.gb_RateAndCHMask.Controls.Add(this.lbl);
            this.gb_RateAndCHMask.Controls.Add(this.panel14);
            this.gb_RateAndCHMask.Controls.Add(this.lblADR);
            this.gb_RateAndCHMask.Controls.Add(this.txtCHMASK2);
            this.gb_RateAndCHMask.Controls.Add(this.txtCHMASK1);
            this.gb_RateAndCHMask.Controls.Add(this.lblRX2Rate);
            this.gb_RateAndCHMask.Controls.Add(this.cmbRX2);
            this.gb_RateAndCHMask.Controls.Add(this.lblRX2);
            this.gb_RateAndCHMask.Controls.Add(this.lblRX);
            this.gb_RateAndCHMask.Controls.Add(this.lblCHMASK);
            this.gb_RateAndCHMask.Controls.Add(this.cmbDATARATE);
            this.gb_RateAndCHMask.Controls.Add(this.lblDATARATE);
            this.gb_RateAndCHMask.Controls.Add(this.lblTX);
            this.gb_RateAndCHMask.Controls.Add(this.lblRateAndChmaskSet);
            resources.ApplyResources(this.gb_RateAndCHMask, "gb_RateAndCHMask");
            this.gb_RateAndCHMask.Name = "gb_RateAndCHMask";
            this.gb_RateAndCHMask.TabStop = false;

            this.cmbDATARATEmax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDATARATEmax.DropDownWidth = 125;
            this.cmbDATARATEmax.FormattingEnabled = true;
            this.cmbDATARATEmax.Items.AddRange(new object[] {
            resources.GetString("cmbDATARATEmax.Items"),
            resources.GetString("cmbDATARATEmax.Items1"),
            resources.GetString("cmbDATARATEmax.Items2"),
            resources.GetString("cmbDATARATEmax.Items3"),
            resources.GetString("cmbDATARATEmax.Items4"),
            resources.GetString("cmbDATARATEmax.Items5")});
            resources.ApplyResources(this.cmbDATARATEmax, "cmbDATARATEmax");
            this.cmbDATARATEmax.Name = "cmbDATARATEmax";
            this.cmbDATARATEmax.SelectedIndexChanged += new System.EventHandler(this.cmbDATARATE_SelectedIndexChanged);

            this.cmbDATARATEmin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDATARATEmin.FormattingEnabled = true;
            this.cmbDATARATEmin.Items.AddRange(new object[] {
            resources.GetString("cmbDATARATEmin.Items"),
            resources.GetString("cmbDATARATEmin.Items1"),
            resources.GetString("cmbDATARATEmin.Items2"),
            resources.GetString("cmbDATARATEmin.Items3"),
            resources.GetString("cmbDATARATEmin.Items4"),
            resources.GetString("cmbDATARATEmin.Items5")});
            resources.ApplyResources(this.cmbDATARATEmin, "cmbDATARATEmin");
            this.cmbDATARATEmin.Name = "cmbDATARATEmin";
            this.cmbDATARATEmin.SelectedIndexChanged += new System.EventHandler(this.cmbDATARATE_SelectedIndexChanged);

            resources.ApplyResources(this.lblDATARATE2, "lblDATARATE2");
            this.lblDATARATE2.Name = "lblDATARATE2";

            resources.ApplyResources(this.txtRX2, "txtRX2");
            this.txtRX2.Name = "txtRX2";
            this.txtRX2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRX2_KeyUp);
            this.txtRX2.Validating += new System.ComponentModel.CancelEventHandler(this.txtRX2_Validating);

            resources.ApplyResources(this.lbl, "lbl");
            this.lbl.Name = "lbl";

            this.panel14.Controls.Add(this.rbADROpen);
            this.panel14.Controls.Add(this.rbADRClose);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";

            resources.ApplyResources(this.rbADROpen, "rbADROpen");
            this.rbADROpen.Checked = true;
            this.rbADROpen.Name = "rbADROpen";
            this.rbADROpen.TabStop = true;
            this.rbADROpen.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rbADRClose, "rbADRClose");
            this.rbADRClose.Name = "rbADRClose";
            this.rbADRClose.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.lblADR, "lblADR");
            this.lblADR.Name = "lblADR";

            resources.ApplyResources(this.txtCHMASK2, "txtCHMASK2");
            this.txtCHMASK2.Name = "txtCHMASK2";
            this.txtCHMASK2.ShortcutsEnabled = false;
            this.txtCHMASK2.Validating += new System.ComponentModel.CancelEventHandler(this.txtCHMASK1_Validating);

            resources.ApplyResources(this.txtCHMASK1, "txtCHMASK1");
            this.txtCHMASK1.Name = "txtCHMASK1";
            this.txtCHMASK1.ShortcutsEnabled = false;
            this.txtCHMASK1.Validating += new System.ComponentModel.CancelEventHandler(this.txtCHMASK1_Validating);

            resources.ApplyResources(this.lblRX2Rate, "lblRX2Rate");
            this.lblRX2Rate.Name = "lblRX2Rate";

            this.cmbRX2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRX2.FormattingEnabled = true;
            this.cmbRX2.Items.AddRange(new object[] {
            resources.GetString("cmbRX2.Items"),
            resources.GetString("cmbRX2.Items1"),
            resources.GetString("cmbRX2.Items2"),
            resources.GetString("cmbRX2.Items3"),
            resources.GetString("cmbRX2.Items4"),
            resources.GetString("cmbRX2.Items5")});
            resources.ApplyResources(this.cmbRX2, "cmbRX2");
            this.cmbRX2.Name = "cmbRX2";

            resources.ApplyResources(this.lblRX2, "lblRX2");
            this.lblRX2.Name = "lblRX2";

            resources.ApplyResources(this.lblRX, "lblRX");
            this.lblRX.Name = "lblRX";

            resources.ApplyResources(this.lblCHMASK, "lblCHMASK");
            this.lblCHMASK.Name = "lblCHMASK";

            this.cmbDATARATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDATARATE.FormattingEnabled = true;
            this.cmbDATARATE.Items.AddRange(new object[] {
            resources.GetString("cmbDATARATE.Items"),
            resources.GetString("cmbDATARATE.Items1"),
            resources.GetString("cmbDATARATE.Items2"),
            resources.GetString("cmbDATARATE.Items3"),
            resources.GetString("cmbDATARATE.Items4"),
            resources.GetString("cmbDATARATE.Items5")});
            resources.ApplyResources(this.cmbDATARATE, "cmbDATARATE");
            this.cmbDATARATE.Name = "cmbDATARATE";
            this.cmbDATARATE.SelectedIndexChanged += new System.EventHandler(this.cmbDATARATE_SelectedIndexChanged);

            resources.ApplyResources(this.lblDATARATE, "lblDATARATE");
            this.lblDATARATE.Name = "lblDATARATE";

            resources.ApplyResources(this.lblTX, "lblTX");
            this.lblTX.Name = "lblTX";

            resources.ApplyResources(this.lblRateAndChmaskSet, "lblRateAndChmaskSet");
            this.lblRateAndChmaskSet.Name = "lblRateAndChmaskSet";

            this.gb_Work.Controls.Add(this.panel6);
            this.gb_Work.Controls.Add(this.txtRFTO);
            this.gb_Work.Controls.Add(this.panel4);
            this.gb_Work.Controls.Add(this.lblCONFIRM1);
            this.gb_Work.Controls.Add(this.lblRFTO);
            this.gb_Work.Controls.Add(this.cmbCONFIRM2);
            this.gb_Work.Controls.Add(this.lblCONFIRM2);
            this.gb_Work.Controls.Add(this.cmbCONFIRM1);
            this.gb_Work.Controls.Add(this.lblLBT);
            this.gb_Work.Controls.Add(this.lblWorkMode);
            resources.ApplyResources(this.gb_Work, "gb_Work");
            this.gb_Work.Name = "gb_Work";
            this.gb_Work.TabStop = false;

            this.panel6.Controls.Add(this.rbRFTOON);
            this.panel6.Controls.Add(this.rbRFTOOFF);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";

            resources.ApplyResources(this.rbRFTOON, "rbRFTOON");
            this.rbRFTOON.Checked = true;
            this.rbRFTOON.Name = "rbRFTOON";
            this.rbRFTOON.TabStop = true;
            this.rbRFTOON.UseVisualStyleBackColor = true;
            this.rbRFTOON.CheckedChanged += new System.EventHandler(this.rbRFTOON_CheckedChanged);

            resources.ApplyResources(this.rbRFTOOFF, "rbRFTOOFF");
            this.rbRFTOOFF.Name = "rbRFTOOFF";
            this.rbRFTOOFF.UseVisualStyleBackColor = true;
            this.rbRFTOOFF.CheckedChanged += new System.EventHandler(this.rbRFTOON_CheckedChanged);

            resources.ApplyResources(this.txtRFTO, "txtRFTO");
            this.txtRFTO.Name = "txtRFTO";
            this.txtRFTO.Validating += new System.ComponentModel.CancelEventHandler(this.txtRFTO_Validating);

            this.panel4.Controls.Add(this.rbLBTON);
            this.panel4.Controls.Add(this.rbLBTOFF);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";

            resources.ApplyResources(this.rbLBTON, "rbLBTON");
            this.rbLBTON.Name = "rbLBTON";
            this.rbLBTON.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rbLBTOFF, "rbLBTOFF");
            this.rbLBTOFF.Checked = true;
            this.rbLBTOFF.Name = "rbLBTOFF";
            this.rbLBTOFF.TabStop = true;
            this.rbLBTOFF.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.lblCONFIRM1, "lblCONFIRM1");
            this.lblCONFIRM1.Name = "lblCONFIRM1";

            resources.ApplyResources(this.lblRFTO, "lblRFTO");
            this.lblRFTO.Name = "lblRFTO";

            this.cmbCONFIRM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCONFIRM2.FormattingEnabled = true;
            this.cmbCONFIRM2.Items.AddRange(new object[] {
            resources.GetString("cmbCONFIRM2.Items"),
            resources.GetString("cmbCONFIRM2.Items1"),
            resources.GetString("cmbCONFIRM2.Items2"),
            resources.GetString("cmbCONFIRM2.Items3"),
            resources.GetString("cmbCONFIRM2.Items4"),
            resources.GetString("cmbCONFIRM2.Items5"),
            resources.GetString("cmbCONFIRM2.Items6"),
            resources.GetString("cmbCONFIRM2.Items7"),
            resources.GetString("cmbCONFIRM2.Items8"),
            resources.GetString("cmbCONFIRM2.Items9"),
            resources.GetString("cmbCONFIRM2.Items10"),
            resources.GetString("cmbCONFIRM2.Items11"),
            resources.GetString("cmbCONFIRM2.Items12"),
            resources.GetString("cmbCONFIRM2.Items13"),
            resources.GetString("cmbCONFIRM2.Items14"),
            resources.GetString("cmbCONFIRM2.Items15")});
            resources.ApplyResources(this.cmbCONFIRM2, "cmbCONFIRM2");
            this.cmbCONFIRM2.Name = "cmbCONFIRM2";

            resources.ApplyResources(this.lblCONFIRM2, "lblCONFIRM2");
            this.lblCONFIRM2.Name = "lblCONFIRM2";

            this.cmbCONFIRM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCONFIRM1.FormattingEnabled = true;
            this.cmbCONFIRM1.Items.AddRange(new object[] {
            resources.GetString("cmbCONFIRM1.Items"),
            resources.GetString("cmbCONFIRM1.Items1")});
            resources.ApplyResources(this.cmbCONFIRM1, "cmbCONFIRM1");
            this.cmbCONFIRM1.Name = "cmbCONFIRM1";
            this.cmbCONFIRM1.SelectedIndexChanged += new System.EventHandler(this.cmbCONFIRM1_SelectedIndexChanged);

            resources.ApplyResources(this.lblLBT, "lblLBT");
            this.lblLBT.Name = "lblLBT";

            resources.ApplyResources(this.lblWorkMode, "lblWorkMode");
            this.lblWorkMode.Name = "lblWorkMode";

            #endregion

            #region 串口传输
            this.gbSerialport.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbSerialport.Controls.Add(this.chbE);
            this.gbSerialport.Controls.Add(this.cmbStop);
            this.gbSerialport.Controls.Add(this.cmbData);
            this.gbSerialport.Controls.Add(this.cmbCheck);
            this.gbSerialport.Controls.Add(this.lblCheckDataStop);
            this.gbSerialport.Controls.Add(this.cmbBaudRate);
            this.gbSerialport.Controls.Add(this.lblBaud);
            this.gbSerialport.Controls.Add(this.lblSerialPortSet);
            resources.ApplyResources(this.gbSerialport, "gbSerialport");
            this.gbSerialport.Name = "gbSerialport";
            this.gbSerialport.TabStop = false;
           
            //// 
            //// chbE 
            //// 
            resources.ApplyResources(this.chbE, "chbE"); 
            this.chbE.Checked = true; 
            this.chbE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbE.Name = "chbE";
            this.chbE.UseVisualStyleBackColor = true;
            this.chbE.CheckedChanged += new System.EventHandler(this.chbE_CheckedChanged);
            //// 
            //// cmbStop 
            //// 
            this.cmbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStop.FormattingEnabled = true;
            this.cmbStop.Items.AddRange(new object[] {
            resources.GetString("cmbStop.Items"),
            resources.GetString("cmbStop.Items1")});
            resources.ApplyResources(this.cmbStop, "cmbStop");
            this.cmbStop.Name = "cmbStop";
            //// 
            //// cmbData 
            //// 
            this.cmbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbData.FormattingEnabled = true;
            this.cmbData.Items.AddRange(new object[] {
            resources.GetString("cmbData.Items"),
            resources.GetString("cmbData.Items1")});
            resources.ApplyResources(this.cmbData, "cmbData");
            this.cmbData.Name = "cmbData";

            this.cmbCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheck.FormattingEnabled = true;
            this.cmbCheck.Items.AddRange(new object[] {
            resources.GetString("cmbCheck.Items"),
            resources.GetString("cmbCheck.Items1"),
            resources.GetString("cmbCheck.Items2")});
            resources.ApplyResources(this.cmbCheck, "cmbCheck");
            this.cmbCheck.Name = "cmbCheck";

            resources.ApplyResources(this.lblCheckDataStop, "lblCheckDataStop");
            this.lblCheckDataStop.Name = "lblCheckDataStop";

            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            resources.GetString("cmbBaudRate.Items"),
            resources.GetString("cmbBaudRate.Items1"),
            resources.GetString("cmbBaudRate.Items2"),
            resources.GetString("cmbBaudRate.Items3"),
            resources.GetString("cmbBaudRate.Items4"),
            resources.GetString("cmbBaudRate.Items5"),
            resources.GetString("cmbBaudRate.Items6"),
            resources.GetString("cmbBaudRate.Items7")});
            resources.ApplyResources(this.cmbBaudRate, "cmbBaudRate");
            this.cmbBaudRate.Name = "cmbBaudRate";

            resources.ApplyResources(this.lblBaud, "lblBaud");
            this.lblBaud.Name = "lblBaud";

            resources.ApplyResources(this.lblSerialPortSet, "lblSerialPortSet");
            this.lblSerialPortSet.Name = "lblSerialPortSet";
            #endregion

            #region 更多设置
            this.gbMore.Controls.Add(this.txtHEARTCFG2);
            this.gbMore.Controls.Add(this.panel2);
            this.gbMore.Controls.Add(this.lblFCHECK);
            this.gbMore.Controls.Add(this.chbAdvSet);
            this.gbMore.Controls.Add(this.cmbPOWER4);
            this.gbMore.Controls.Add(this.cmbPOWER3);
            this.gbMore.Controls.Add(this.cmbPOWER2);
            this.gbMore.Controls.Add(this.cmbPOWCFG4);
            this.gbMore.Controls.Add(this.cmbPOWCFG5);
            this.gbMore.Controls.Add(this.cmbPOWCFG6);
            this.gbMore.Controls.Add(this.cmbPOWCFG7);
            this.gbMore.Controls.Add(this.cmbPOWCFG3);
            this.gbMore.Controls.Add(this.cmbPOWCFG2);
            this.gbMore.Controls.Add(this.cmbPOWCFG1);
            this.gbMore.Controls.Add(this.cmbPOWCFG0);
            this.gbMore.Controls.Add(this.lblPOWER3);
            this.gbMore.Controls.Add(this.panel11);
            this.gbMore.Controls.Add(this.lblPOWCFG);
            this.gbMore.Controls.Add(this.lblPOWER);
            this.gbMore.Controls.Add(this.lblMULTICAST5);
            this.gbMore.Controls.Add(this.lblMULTICAST4);
            this.gbMore.Controls.Add(this.txtMULTICAST5);
            this.gbMore.Controls.Add(this.txtMULTICAST4);
            this.gbMore.Controls.Add(this.txtMULTICAST3);
            this.gbMore.Controls.Add(this.lblMULTICAST3);
            this.gbMore.Controls.Add(this.label17);
            this.gbMore.Controls.Add(this.cmbMULTICAST1);
            this.gbMore.Controls.Add(this.lblMULTICAST1);
            this.gbMore.Controls.Add(this.lblHEARTCFG4);
            this.gbMore.Controls.Add(this.txtHEARTCFG4);
            this.gbMore.Controls.Add(this.cmbHEARTCFG3);
            this.gbMore.Controls.Add(this.lblHEARTCFG3);
            this.gbMore.Controls.Add(this.lblHEARTCFG2);
            this.gbMore.Controls.Add(this.panel9);
            this.gbMore.Controls.Add(this.lblHEARTCFG1);
            this.gbMore.Controls.Add(this.panel7);
            this.gbMore.Controls.Add(this.panel8);
            this.gbMore.Controls.Add(this.lblINFO);
            this.gbMore.Controls.Add(this.lblMULTICAST);
            resources.ApplyResources(this.gbMore, "gbMore");
            this.gbMore.Name = "gbMore";
            this.gbMore.TabStop = false;
            // 
            // txtHEARTCFG2
            // 
            resources.ApplyResources(this.txtHEARTCFG2, "txtHEARTCFG2");
            this.txtHEARTCFG2.Name = "txtHEARTCFG2";
            this.txtHEARTCFG2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtHEARTCFG2_KeyUp);

            this.panel2.Controls.Add(this.rbFCHECKON);
            this.panel2.Controls.Add(this.rbFCHECKOFF);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";

            resources.ApplyResources(this.rbFCHECKON, "rbFCHECKON");
            this.rbFCHECKON.Name = "rbFCHECKON";
            this.rbFCHECKON.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rbFCHECKOFF, "rbFCHECKOFF");
            this.rbFCHECKOFF.Checked = true;
            this.rbFCHECKOFF.Name = "rbFCHECKOFF";
            this.rbFCHECKOFF.TabStop = true;
            this.rbFCHECKOFF.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.lblFCHECK, "lblFCHECK");
            this.lblFCHECK.Name = "lblFCHECK";

            resources.ApplyResources(this.chbAdvSet, "chbAdvSet");
            this.chbAdvSet.Checked = true;
            this.chbAdvSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAdvSet.Name = "chbAdvSet";
            this.chbAdvSet.UseVisualStyleBackColor = true;
            this.chbAdvSet.CheckedChanged += new System.EventHandler(this.chbAdvSet_CheckedChanged);

            this.cmbPOWER4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWER4.DropDownWidth = 125;
            this.cmbPOWER4.FormattingEnabled = true;
            this.cmbPOWER4.Items.AddRange(new object[] {
            resources.GetString("cmbPOWER4.Items"),
            resources.GetString("cmbPOWER4.Items1"),
            resources.GetString("cmbPOWER4.Items2"),
            resources.GetString("cmbPOWER4.Items3"),
            resources.GetString("cmbPOWER4.Items4"),
            resources.GetString("cmbPOWER4.Items5"),
            resources.GetString("cmbPOWER4.Items6"),
            resources.GetString("cmbPOWER4.Items7")});
            resources.ApplyResources(this.cmbPOWER4, "cmbPOWER4");
            this.cmbPOWER4.Name = "cmbPOWER4";
            this.cmbPOWER4.SelectedIndexChanged += new System.EventHandler(this.cmbPOWER2_SelectedIndexChanged);

            this.cmbPOWER3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWER3.FormattingEnabled = true;
            this.cmbPOWER3.Items.AddRange(new object[] {
            resources.GetString("cmbPOWER3.Items"),
            resources.GetString("cmbPOWER3.Items1"),
            resources.GetString("cmbPOWER3.Items2"),
            resources.GetString("cmbPOWER3.Items3"),
            resources.GetString("cmbPOWER3.Items4"),
            resources.GetString("cmbPOWER3.Items5"),
            resources.GetString("cmbPOWER3.Items6"),
            resources.GetString("cmbPOWER3.Items7")});
            resources.ApplyResources(this.cmbPOWER3, "cmbPOWER3");
            this.cmbPOWER3.Name = "cmbPOWER3";
            this.cmbPOWER3.SelectedIndexChanged += new System.EventHandler(this.cmbPOWER2_SelectedIndexChanged);

            this.cmbPOWER2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWER2.DropDownWidth = 156;
            this.cmbPOWER2.FormattingEnabled = true;
            this.cmbPOWER2.Items.AddRange(new object[] {
            resources.GetString("cmbPOWER2.Items"),
            resources.GetString("cmbPOWER2.Items1"),
            resources.GetString("cmbPOWER2.Items2"),
            resources.GetString("cmbPOWER2.Items3"),
            resources.GetString("cmbPOWER2.Items4"),
            resources.GetString("cmbPOWER2.Items5"),
            resources.GetString("cmbPOWER2.Items6"),
            resources.GetString("cmbPOWER2.Items7")});
            resources.ApplyResources(this.cmbPOWER2, "cmbPOWER2");
            this.cmbPOWER2.Name = "cmbPOWER2";
            this.cmbPOWER2.SelectedIndexChanged += new System.EventHandler(this.cmbPOWER2_SelectedIndexChanged);

            this.cmbPOWCFG4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWCFG4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPOWCFG4, "cmbPOWCFG4");
            this.cmbPOWCFG4.Name = "cmbPOWCFG4";
            this.cmbPOWCFG4.SelectedIndexChanged += new System.EventHandler(this.cmbPOWCFG0_SelectedIndexChanged);

            this.cmbPOWCFG5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWCFG5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPOWCFG5, "cmbPOWCFG5");
            this.cmbPOWCFG5.Name = "cmbPOWCFG5";
            this.cmbPOWCFG5.SelectedIndexChanged += new System.EventHandler(this.cmbPOWCFG0_SelectedIndexChanged);

            this.cmbPOWCFG6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWCFG6.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPOWCFG6, "cmbPOWCFG6");
            this.cmbPOWCFG6.Name = "cmbPOWCFG6";
            this.cmbPOWCFG6.SelectedIndexChanged += new System.EventHandler(this.cmbPOWCFG0_SelectedIndexChanged);

            this.cmbPOWCFG7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWCFG7.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPOWCFG7, "cmbPOWCFG7");
            this.cmbPOWCFG7.Name = "cmbPOWCFG7";
            this.cmbPOWCFG7.SelectedIndexChanged += new System.EventHandler(this.cmbPOWCFG0_SelectedIndexChanged);

            this.cmbPOWCFG3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWCFG3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPOWCFG3, "cmbPOWCFG3");
            this.cmbPOWCFG3.Name = "cmbPOWCFG3";
            this.cmbPOWCFG3.SelectedIndexChanged += new System.EventHandler(this.cmbPOWCFG0_SelectedIndexChanged);

            this.cmbPOWCFG2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWCFG2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPOWCFG2, "cmbPOWCFG2");
            this.cmbPOWCFG2.Name = "cmbPOWCFG2";
            this.cmbPOWCFG2.SelectedIndexChanged += new System.EventHandler(this.cmbPOWCFG0_SelectedIndexChanged);

            this.cmbPOWCFG1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWCFG1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPOWCFG1, "cmbPOWCFG1");
            this.cmbPOWCFG1.Name = "cmbPOWCFG1";
            this.cmbPOWCFG1.SelectedIndexChanged += new System.EventHandler(this.cmbPOWCFG0_SelectedIndexChanged);

            this.cmbPOWCFG0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOWCFG0.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPOWCFG0, "cmbPOWCFG0");
            this.cmbPOWCFG0.Name = "cmbPOWCFG0";
            this.cmbPOWCFG0.SelectedIndexChanged += new System.EventHandler(this.cmbPOWCFG0_SelectedIndexChanged);

            resources.ApplyResources(this.lblPOWER3, "lblPOWER3");
            this.lblPOWER3.Name = "lblPOWER3";

            this.panel11.Controls.Add(this.rbPOWERon);
            this.panel11.Controls.Add(this.rbPOWERoff);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";

            resources.ApplyResources(this.rbPOWERon, "rbPOWERon");
            this.rbPOWERon.Name = "rbPOWERon";
            this.rbPOWERon.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rbPOWERoff, "rbPOWERoff");
            this.rbPOWERoff.Checked = true;
            this.rbPOWERoff.Name = "rbPOWERoff";
            this.rbPOWERoff.TabStop = true;
            this.rbPOWERoff.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.lblPOWCFG, "lblPOWCFG");
            this.lblPOWCFG.Name = "lblPOWCFG";

            resources.ApplyResources(this.lblPOWER, "lblPOWER");
            this.lblPOWER.Name = "lblPOWER";

            resources.ApplyResources(this.lblMULTICAST5, "lblMULTICAST5");
            this.lblMULTICAST5.Name = "lblMULTICAST5";

            resources.ApplyResources(this.lblMULTICAST4, "lblMULTICAST4");
            this.lblMULTICAST4.Name = "lblMULTICAST4";

            resources.ApplyResources(this.txtMULTICAST5, "txtMULTICAST5");
            this.txtMULTICAST5.Name = "txtMULTICAST5";
            this.txtMULTICAST5.TextChanged += new System.EventHandler(this.txtMULTICAST5_TextChanged);

            resources.ApplyResources(this.txtMULTICAST4, "txtMULTICAST4");
            this.txtMULTICAST4.Name = "txtMULTICAST4";
            this.txtMULTICAST4.TextChanged += new System.EventHandler(this.txtMULTICAST4_TextChanged);

            resources.ApplyResources(this.txtMULTICAST3, "txtMULTICAST3");
            this.txtMULTICAST3.Name = "txtMULTICAST3";
            this.txtMULTICAST3.TextChanged += new System.EventHandler(this.txtMULTICAST3_TextChanged);

            resources.ApplyResources(this.lblMULTICAST3, "lblMULTICAST3");
            this.lblMULTICAST3.Name = "lblMULTICAST3";

            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";

            this.cmbMULTICAST1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMULTICAST1.FormattingEnabled = true;
            this.cmbMULTICAST1.Items.AddRange(new object[] {
            resources.GetString("cmbMULTICAST1.Items"),
            resources.GetString("cmbMULTICAST1.Items1"),
            resources.GetString("cmbMULTICAST1.Items2"),
            resources.GetString("cmbMULTICAST1.Items3")});
            resources.ApplyResources(this.cmbMULTICAST1, "cmbMULTICAST1");
            this.cmbMULTICAST1.Name = "cmbMULTICAST1";
            this.cmbMULTICAST1.SelectedIndexChanged += new System.EventHandler(this.cmbMULTICAST1_SelectedIndexChanged);

            resources.ApplyResources(this.lblMULTICAST1, "lblMULTICAST1");
            this.lblMULTICAST1.Name = "lblMULTICAST1";

            resources.ApplyResources(this.lblHEARTCFG4, "lblHEARTCFG4");
            this.lblHEARTCFG4.Name = "lblHEARTCFG4";

            resources.ApplyResources(this.txtHEARTCFG4, "txtHEARTCFG4");
            this.txtHEARTCFG4.Name = "txtHEARTCFG4";
            this.txtHEARTCFG4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHEARTCFG4_KeyPress);

            this.cmbHEARTCFG3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbHEARTCFG3, "cmbHEARTCFG3");
            this.cmbHEARTCFG3.FormattingEnabled = true;
            this.cmbHEARTCFG3.Items.AddRange(new object[] {
            resources.GetString("cmbHEARTCFG3.Items"),
            resources.GetString("cmbHEARTCFG3.Items1")});
            this.cmbHEARTCFG3.Name = "cmbHEARTCFG3";

            resources.ApplyResources(this.lblHEARTCFG3, "lblHEARTCFG3");
            this.lblHEARTCFG3.Name = "lblHEARTCFG3";

            resources.ApplyResources(this.lblHEARTCFG2, "lblHEARTCFG2");
            this.lblHEARTCFG2.Name = "lblHEARTCFG2";

            this.panel9.Controls.Add(this.rbHEARTCFGON);
            this.panel9.Controls.Add(this.rbHEARTCFGOFF);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";

            resources.ApplyResources(this.rbHEARTCFGON, "rbHEARTCFGON");
            this.rbHEARTCFGON.Name = "rbHEARTCFGON";
            this.rbHEARTCFGON.UseVisualStyleBackColor = true;
            this.rbHEARTCFGON.CheckedChanged += new System.EventHandler(this.rbHEARTCFGON_CheckedChanged);

            resources.ApplyResources(this.rbHEARTCFGOFF, "rbHEARTCFGOFF");
            this.rbHEARTCFGOFF.Checked = true;
            this.rbHEARTCFGOFF.Name = "rbHEARTCFGOFF";
            this.rbHEARTCFGOFF.TabStop = true;
            this.rbHEARTCFGOFF.UseVisualStyleBackColor = true;
            this.rbHEARTCFGOFF.CheckedChanged += new System.EventHandler(this.rbHEARTCFGON_CheckedChanged);

            resources.ApplyResources(this.lblHEARTCFG1, "lblHEARTCFG1");
            this.lblHEARTCFG1.Name = "lblHEARTCFG1";

            this.panel7.Controls.Add(this.rbINFOon);
            this.panel7.Controls.Add(this.rbINFOoff);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";

            resources.ApplyResources(this.rbINFOon, "rbINFOon");
            this.rbINFOon.Name = "rbINFOon";
            this.rbINFOon.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rbINFOoff, "rbINFOoff");
            this.rbINFOoff.Checked = true;
            this.rbINFOoff.Name = "rbINFOoff";
            this.rbINFOoff.TabStop = true;
            this.rbINFOoff.UseVisualStyleBackColor = true;

            this.panel8.Controls.Add(this.rbMULTICASToff);
            this.panel8.Controls.Add(this.rbMULTICASTon);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";

            resources.ApplyResources(this.rbMULTICASToff, "rbMULTICASToff");
            this.rbMULTICASToff.Checked = true;
            this.rbMULTICASToff.Name = "rbMULTICASToff";
            this.rbMULTICASToff.TabStop = true;
            this.rbMULTICASToff.UseVisualStyleBackColor = true;
            this.rbMULTICASToff.CheckedChanged += new System.EventHandler(this.rbMULTICASTon_CheckedChanged);

            resources.ApplyResources(this.rbMULTICASTon, "rbMULTICASTon");
            this.rbMULTICASTon.Name = "rbMULTICASTon";
            this.rbMULTICASTon.UseVisualStyleBackColor = true;
            this.rbMULTICASTon.CheckedChanged += new System.EventHandler(this.rbMULTICASTon_CheckedChanged);
            
            resources.ApplyResources(this.lblINFO, "lblINFO");
            this.lblINFO.Name = "lblINFO";

            resources.ApplyResources(this.lblMULTICAST, "lblMULTICAST");
            this.lblMULTICAST.Name = "lblMULTICAST";

            #endregion

            //// 
            //// panel3 
            //// 
            this.panel3.Controls.Add(this.tabConn);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3"; 
            //// 
            //// tabConn 
            //// 
            this.tabConn.Controls.Add(this.tbPLoraConn);
            resources.ApplyResources(this.tabConn, "tabConn"); 
            this.tabConn.Name = "tabConn"; 
            this.tabConn.SelectedIndex = 0; 
            //// 
            //// gbEUI 
            //// 
            this.gbEUI.BackColor = System.Drawing.SystemColors.HighlightText; 
            this.gbEUI.Controls.Add(this.lblDevInfo); 
            this.gbEUI.Controls.Add(this.txtFwVer); 
            this.gbEUI.Controls.Add(this.txtDEVEUI); 
            this.gbEUI.Controls.Add(this.lblVer); 
            this.gbEUI.Controls.Add(this.lb_EUI);
            resources.ApplyResources(this.gbEUI, "gbEUI"); 
            this.gbEUI.Name = "gbEUI"; 
            this.gbEUI.TabStop = false; 
            //// 
            //// tmrSendTimer 
            //// 
            this.tmrSendTimer.Interval = 6000; 
            this.tmrSendTimer.Tick += new System.EventHandler(this.TmrSendTimer_Tick); 
            //// 
            //// panel1 
            //// 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.gbEUI);
            resources.ApplyResources(this.panel1, "panel1"); 
            this.panel1.Name = "panel1"; 
            //// 
            //// WH_L101_LPanel 
            //// 
            resources.ApplyResources(this, "$this"); 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "WH_L101_LPanel";
            this.Load += new System.EventHandler(this.L101_L_H20Panel_Load);
            this.tbPLoraConn.ResumeLayout(false);
            this.panelLoraBasic.ResumeLayout(false);
            this.gbRegion.ResumeLayout(false);
            this.gbRegion.PerformLayout();
            this.grp_lorawanParams.ResumeLayout(false);
            this.grp_lorawanParams.PerformLayout();
            this.pnlOTTA.ResumeLayout(false);
            this.pnlOTTA.PerformLayout();
            this.pMSmode.ResumeLayout(false);
            this.pMSmode.PerformLayout();
            this.pnlABP.ResumeLayout(false);
            this.pnlABP.PerformLayout();
            this.gb_RateAndCHMask.ResumeLayout(false);
            this.gb_RateAndCHMask.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.gb_Work.ResumeLayout(false);
            this.gb_Work.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.gbSerialport.ResumeLayout(false);
            this.gbSerialport.PerformLayout();
            this.gbMore.ResumeLayout(false);
            this.gbMore.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabConn.ResumeLayout(false);
            this.gbEUI.ResumeLayout(false);
            this.gbEUI.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);  
        } 

        #endregion

        #region Controls

        /// <summary>
        /// Owns the send timer and both tooltips, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
     
        private System.Windows.Forms.Label lb_EUI; 
        private System.Windows.Forms.Label lblVer; 
        private System.Windows.Forms.Label lblDevInfo; 
        private System.Windows.Forms.TextBox txtFwVer; 
        /// <summary>
        /// Holds the device EUI. SetParam requires exactly 16 characters here, and the DEVEUI query
        /// reply also fills txtDevEUI2.
        /// </summary>
        private System.Windows.Forms.TextBox txtDEVEUI; 
        private System.Windows.Forms.TabPage tbPLoraConn;

        private System.Windows.Forms.FlowLayoutPanel panelLoraBasic;
        
        // 区域和速率
        private System.Windows.Forms.GroupBox gbRegion;

        private System.Windows.Forms.Label lblREGION; 
 
        private System.Windows.Forms.GroupBox grp_lorawanParams;
        private System.Windows.Forms.ComboBox cmbCLASS; 
        private System.Windows.Forms.Label lblCLASS;

        /// <summary>
        /// Its checked state is restored from the application INI key dontModify in UIinit.
        /// </summary>
        private System.Windows.Forms.CheckBox chbdontModify; 
        private System.Windows.Forms.ComboBox cmbJOIN1; 
        private System.Windows.Forms.Label lblJOIN1; 
        private System.Windows.Forms.Label lblJoinSet;

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabConn;
        private System.Windows.Forms.GroupBox gbEUI;
        /// <summary>
        /// Drives sending, resends and timeouts for the order list every 6000 ms once started.
        /// Stopping it mid-run would leave the head order waiting until the next direct tick call.
        /// </summary>
        private System.Windows.Forms.Timer tmrSendTimer;
        private System.Windows.Forms.ToolTip toolTip1;

 

        /// <summary>
        /// Region list. Its positions 0, 1 and 2 correspond to the CN470, EU868 and AU915 replies
        /// mapped in PerformParseOrder, and several checks branch on position 0 or 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbRegion;
        private System.Windows.Forms.Label lblProtolVersion;
        private System.Windows.Forms.RadioButton rdbtnVer2;
        private System.Windows.Forms.RadioButton rdbtnVer1;
        /// <summary>
        /// Carries the localized tooltips set on pnlInfoCh and pnlProtolVer in UIinit.
        /// </summary>
        private System.Windows.Forms.ToolTip toolInfo;
        private System.Windows.Forms.Panel pnlInfoCh;
        private System.Windows.Forms.Panel pnlProtolVer;
        private UserControls.TextBoxUi txtAPPEUI;
        private System.Windows.Forms.Label lblAppKey;
        private System.Windows.Forms.Panel pnlABP;

        private UserControls.TextBoxUi txtAPPSKEY;
        private System.Windows.Forms.Label lblAppSKey;

        private UserControls.TextBoxUi txtDEVADDR;
        private System.Windows.Forms.Label lblDevAddr;
        private UserControls.TextBoxUi txtNwkSKey;
        private System.Windows.Forms.Label lblNwkSKey;
        // 速率和信道
        private System.Windows.Forms.GroupBox gb_RateAndCHMask;

        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.RadioButton rbADROpen;
        private System.Windows.Forms.RadioButton rbADRClose;
        private System.Windows.Forms.Label lblADR;

        /// <summary>
        /// Upper channel bound, paired with txtCHMASK1 and sent as "&lt;low&gt;,&lt;high&gt;" in
        /// the CHS order.
        /// </summary>
        private System.Windows.Forms.TextBox txtCHMASK2;
        private System.Windows.Forms.TextBox txtCHMASK1;
        private System.Windows.Forms.Label lblRX2Rate;
        /// <summary>
        /// RX2 rate list whose items are rebuilt whenever the region changes, so the same index can
        /// mean a different rate in another region.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbRX2;
        private System.Windows.Forms.Label lblRX2;
        private System.Windows.Forms.Label lblRX;

 
        private System.Windows.Forms.Label lblCHMASK;
       
       
        private System.Windows.Forms.ComboBox cmbDATARATE;
        private System.Windows.Forms.Label lblDATARATE;
        private System.Windows.Forms.Label lblTX;
        private System.Windows.Forms.Label lblRateAndChmaskSet;

        // 串口传输
        private System.Windows.Forms.GroupBox gbSerialport;
        /// <summary>
        /// ON/OFF value sent with the ENABLE order and set from the ENABLE query reply.
        /// </summary>
        private System.Windows.Forms.CheckBox chbE;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.ComboBox cmbCheck;
        private System.Windows.Forms.Label lblCheckDataStop;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label lblBaud;
        private System.Windows.Forms.Label lblSerialPortSet;

        /// <summary>
        /// RX2 frequency, sent after the rate index in the RX2 order. Its range is checked in
        /// txtRX2_Validating.
        /// </summary>
        private UserControls.TextBoxUi txtRX2;

        private System.Windows.Forms.Panel pnlOTTA;
        private UserControls.TextBoxUi txtAPPKEY;
        private UserControls.TextBoxUi txtDevEUI2;
        private System.Windows.Forms.Label lblDevEUI;
        private System.Windows.Forms.Label lblJOIN2;
        private System.Windows.Forms.Panel pMSmode;
        /// <summary>
        /// Decides the ON or OFF field of the OTAA join order, and is also exported and imported as
        /// FEC.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbtnJOINOpen;
        private System.Windows.Forms.RadioButton rdbtnJOINClose;

        private System.Windows.Forms.Label lblAPPEUI;
 
        

        private System.Windows.Forms.GroupBox gb_Work;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton rbRFTOON;
        private System.Windows.Forms.RadioButton rbRFTOOFF;
        /// <summary>
        /// Timeout value sent when rbRFTOON is checked. It is disabled while the timeout is off.
        /// </summary>
        private UserControls.TextBoxUi txtRFTO;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbLBTON;
        private System.Windows.Forms.RadioButton rbLBTOFF;
        private System.Windows.Forms.Label lblCONFIRM1;
        private System.Windows.Forms.Label lblRFTO;
        /// <summary>
        /// Retry count, sent as its list index after the leading 1 when confirmed mode is chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCONFIRM2;
        private System.Windows.Forms.Label lblCONFIRM2;
        private System.Windows.Forms.ComboBox cmbCONFIRM1;
        private System.Windows.Forms.Label lblLBT;
        private System.Windows.Forms.Label lblWorkMode;

        //Hearbet
        private System.Windows.Forms.GroupBox gbMore;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rbHEARTCFGON;
        private System.Windows.Forms.RadioButton rbHEARTCFGOFF;
        private System.Windows.Forms.Label lblHEARTCFG1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rbINFOon;
        private System.Windows.Forms.RadioButton rbINFOoff;
       
        private UserControls.TextBoxUi txtHEARTCFG2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton rbMULTICASTon;
        private System.Windows.Forms.RadioButton rbMULTICASToff;
        private System.Windows.Forms.Label lblINFO;
        private System.Windows.Forms.Label lblMULTICAST;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Multicast slot selector. Its index is the key into DicMULTICAST and the first field of
        /// the MULTICAST order.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMULTICAST1;
        private System.Windows.Forms.Label lblMULTICAST1;
        private System.Windows.Forms.Label lblHEARTCFG4;
        private UserControls.TextBoxUi txtHEARTCFG4;
        private System.Windows.Forms.ComboBox cmbHEARTCFG3;
        private System.Windows.Forms.Label lblHEARTCFG3;
        private System.Windows.Forms.Label lblHEARTCFG2;
        private System.Windows.Forms.Label lblMULTICAST3;
        private System.Windows.Forms.Label lblMULTICAST5;
        private System.Windows.Forms.Label lblMULTICAST4;

        private UserControls.TextBoxUi txtMULTICAST5;
        private UserControls.TextBoxUi txtMULTICAST4;
        private UserControls.TextBoxUi txtMULTICAST3;

        private System.Windows.Forms.Label lblPOWER3;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton rbPOWERon;
        private System.Windows.Forms.RadioButton rbPOWERoff;
        private System.Windows.Forms.Label lblPOWCFG;
        private System.Windows.Forms.Label lblPOWER;
        /// <summary>
        /// Like the other POWCFG boxes, it gets no designer items and is filled by UIinit. Parsing
        /// subtracts its start value to find the index.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPOWCFG0;
        private System.Windows.Forms.ComboBox cmbPOWCFG4;
        private System.Windows.Forms.ComboBox cmbPOWCFG5;
        private System.Windows.Forms.ComboBox cmbPOWCFG6;
        private System.Windows.Forms.ComboBox cmbPOWCFG7;
        private System.Windows.Forms.ComboBox cmbPOWCFG3;
        private System.Windows.Forms.ComboBox cmbPOWCFG2;
        private System.Windows.Forms.ComboBox cmbPOWCFG1;
        /// <summary>
        /// Default power. cmbPOWER3 and cmbPOWER4 are compared against it as the minimum and
        /// maximum in cmbPOWER2_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPOWER2;
        private System.Windows.Forms.ComboBox cmbPOWER4;
        private System.Windows.Forms.ComboBox cmbPOWER3;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Gates all advanced orders in SetParam and sets the height of gbMore.
        /// </summary>
        private System.Windows.Forms.CheckBox chbAdvSet;
        private System.Windows.Forms.Label lblDATARATE2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbFCHECKON;
        private System.Windows.Forms.RadioButton rbFCHECKOFF;
        private System.Windows.Forms.Label lblFCHECK;



        #region 指令处理
        /// <summary>
        /// ERR replies counted during a run. It is 0 at the start of a query or set and -1 after
        /// the tick finds the list empty.
        /// </summary>
        int SetErrParamNum = 0;
        /// <summary>
        /// Receive buffer for partial replies. It starts null, and += treats null as empty text. It
        /// is cleared once a full reply or the "a" handshake has been handled.
        /// </summary>
        public string RcvStr;
        #endregion

        /// <summary>
        /// Upper rate limit, compared by index with cmbDATARATE and cmbDATARATEmin, and sent as the
        /// third TXP field.
        /// </summary>
        private ComboBox cmbDATARATEmax;
        /// <summary>
        /// Lower rate limit, sent as the second TXP field. Its selection change runs the same range
        /// check as the other two rate boxes.
        /// </summary>
        private ComboBox cmbDATARATEmin;
        #endregion
    }
}
