/*
 * Main window that finds FTG and FTB power devices over LAN or a serial port, shows one tile per
 * device, and forwards each tile action to that device's wrapper according to PowerDeviceType. On
 * Load it fills the mode and protection tables and starts two poll threads that idle until
 * GetDisplaySwitch is true. Connecting runs either a UDP broadcast search, whose replies
 * RecvThread gathers, or a serial id scan. Both fill _deviceObj and ch_titleControls, call
 * LoadDeviceToForm and then set the switch. The state thread then decodes each device's status
 * register, and the display thread shows readings and writes them to a data file while output is
 * on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Xml.XPath;
using ZedGraph; // 必须先添加引用，选中项目中的“引用”-》右击“添加引用”-》浏览，找到ZedGraph.dll所在路径添加引用即可。
using System.Diagnostics;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using CommEnumClass;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;
using DataConvert = Zalterel.Power.ProductManagementPlatform.MELRIRO.DataConvert;
using FTGWapper = Zalterel.Power.ProductManagementPlatform.MELRIRO.JALVODEXWapper;
namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One tile per found device, in the same order as _deviceObj. Each tile is built with its
        /// index, and that index comes back as chIndex in every tile event handled below.
        /// </summary>
        private CH_TitleDisplayControl[] ch_titleControls;

        //FTP 对象
        private DeviceObject[] _deviceObj;
        //连接参数对象
        private AppConectionConfig appConfig = null;

        /// <summary>
        /// Reads voltage, current and power from every online device once per sleepAllTime and
        /// feeds the data file. It is started on Load and runs until the form closes.
        /// </summary>
        private Thread GetDeviceDisplayThread;
        /// <summary>
        /// Reads each online device's status register about every 700 ms and stores its on/off
        /// state, protection code and test mode in the DeviceObject, where the handlers check them.
        /// </summary>
        private Thread GetDeviceStateThread;
        /// <summary>
        /// Gate for both poll threads: they touch _deviceObj and ch_titleControls only while it is
        /// true. A search sets it after filling both arrays, and disconnect clears it before
        /// anything else.
        /// </summary>
        private bool GetDisplaySwitch = false;

        // 序列输出形状窗口对象
        private Wave_Show_Form waveShowFrm;

        /// <summary>
        /// Created on the first LAN search and bound to appConfig.LocalAddress, or to any address,
        /// with a system-chosen port. It is kept for later searches, so a changed local address
        /// does not reach it until the program restarts.
        /// </summary>
        private UdpClient client;

        /// <summary>
        /// Folder for test data files. It is read from Link_config.xml on connect and changed
        /// through the save path dialog. A new value applies to files opened at the next start of
        /// output.
        /// </summary>
        private string FIFO_SAVE_PATCH = String.Empty;

        /// <summary>
        /// Log text buffers reused by every handler and by the poll threads. When Language matches
        /// none of the three codes, the branches leave them untouched, so the previous message is
        /// logged again.
        /// </summary>
        private string infoMsg = String.Empty;
        private string errorMsg = String.Empty;
        /// <summary>
        /// Holds "zh-CN", "zh-CHT" or "en-US". It is read from settings on Load and set by the
        /// language menu, and every message picks its wording by comparing against these strings.
        /// </summary>
        private string Language = String.Empty;


        /// <summary>
        /// Test mode names by mode code, shown in each tile's lb_temp2. They are static and filled
        /// with Add on Load, so filling them a second time in the same process would throw on the
        /// duplicate keys.
        /// </summary>
        private static Dictionary<int, string> FTG_testModeDic = new Dictionary<int, string>();
        private static Dictionary<int, string> FTB_testModeDic = new Dictionary<int, string>();

        /// <summary>
        /// Protection names by protection code. ChangeDisply reads them only for codes above 0. A
        /// code with no entry (FTG 1, 8, 15 or 31, for instance) throws in the lookup, and that
        /// device's status pass ends in ChangeDisply's catch.
        /// </summary>
        private static Dictionary<int, string> FTG_protectedState = new Dictionary<int, string>();
        private static Dictionary<int, string> FTB_protectedState = new Dictionary<int, string>();
        /// <summary>
        /// Builds only the controls; device state, threads and lookup tables wait for the Load
        /// event.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Target length in milliseconds of one display poll pass, also handed to the data file
        /// writer when output starts. Defaults to 100 and is replaced from the FIFO_Speed entry
        /// when connecting.
        /// </summary>
        private int sleepAllTime = 100;
        /// <summary>
        /// Keeps the device tab filling the width and the space above the log tab, then moves the
        /// log tab under it. Any exception here, for instance during early layout, is swallowed.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                tabControl1.Width = this.Width - 25;
                // The height is what the form has left after the log tab, status strip, toolbar
                // and an 80 px allowance. For example, an 800 px form with a 150 px log tab, a 22
                // px status strip and a 25 px toolbar gives 800 - 150 - 22 - 25 - 80 = 523.
                tabControl1.Height = this.Height - tabControl2.Height - statusStrip1.Height - toolStrip1.Height - 80;
                // The log tab keeps its own X position and sits 10 px below the device tab.
                tabControl2.Location = new Point(tabControl2.Location.X, tabControl1.Location.Y + tabControl1.Height + 10);
                tabControl2.Width = this.Width - 25;
                richTextBox1.Width = tabControl2.Width;

                // Tiles exist only after a search, so before that there is nothing to re-flow.
                if (ch_titleControls != null)
                {
                    ChangeControlDisplay();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Fills the FTG and FTB mode name tables. It must run once before the state thread decodes
        /// a mode, which Load ensures by calling it before starting the threads.
        /// </summary>
        private void InitFTG_TestModeDictionary()
        {
            // FTG keys 0 to 7 follow the same order as the items FindComBoxConrolSetitem_FTG puts
            // in comboBox3, so a polled mode code also serves as the combo index.
            FTG_testModeDic.Add(0, "VI");
            FTG_testModeDic.Add(1, "CP");
            FTG_testModeDic.Add(2, "SEQ");
            FTG_testModeDic.Add(3, "IRES");
            FTG_testModeDic.Add(4, "RAMP");
            FTG_testModeDic.Add(5, "DYNA");
            FTG_testModeDic.Add(6, "Wave");
            FTG_testModeDic.Add(7, "CHARGE");



            // FTB codes 0 to 6 follow the order of the FTB combo list. Code 7 has a name here but
            // no combo item.
            FTB_testModeDic.Add(0, "Static");
            FTB_testModeDic.Add(1, "CR");
            FTB_testModeDic.Add(2, "SEQ");
            FTB_testModeDic.Add(3, "CHAR");
            FTB_testModeDic.Add(4, "DISC");
            FTB_testModeDic.Add(5, "RAMP");
            FTB_testModeDic.Add(6, "Wave");
            FTB_testModeDic.Add(7, "PV-SIM");
        }

        /// <summary>
        /// Fills the protection name tables. The codes are sparse and differ between the two device
        /// types, so each type has its own table.
        /// </summary>
        private void InitFTG_ProtectedStateDictionary()
        {
            // Code 0 means no protection. ChangeDisply shows ON or OFF in that case, so it never
            // reads this entry.
            FTG_protectedState.Add(0, "无保护");
            FTG_protectedState.Add(2, "OP");
            FTG_protectedState.Add(3, "OV");
            FTG_protectedState.Add(4, "OC");
            FTG_protectedState.Add(5, "RV");
            FTG_protectedState.Add(6, "TSD");
            FTG_protectedState.Add(7, "OTP");
            FTG_protectedState.Add(9, "OPP");
            FTG_protectedState.Add(10, "OVP");
            FTG_protectedState.Add(11, "OCP");
            FTG_protectedState.Add(12, "LVP");
            FTG_protectedState.Add(13, "ALTP");
            FTG_protectedState.Add(14, "CMF");
            FTG_protectedState.Add(16, "PMF");
            FTG_protectedState.Add(17, "FAULT");
            FTG_protectedState.Add(18, "SD");
            FTG_protectedState.Add(19, "NGA");
            FTG_protectedState.Add(20, "OCVP");
            FTG_protectedState.Add(21, "HALT");
            FTG_protectedState.Add(22, "SLA1");
            FTG_protectedState.Add(23, "SLA2");
            FTG_protectedState.Add(24, "SLA3");
            FTG_protectedState.Add(25, "SLA4");
            FTG_protectedState.Add(26, "SLA5");
            FTG_protectedState.Add(27, "SLA6");
            FTG_protectedState.Add(28, "SLA7");
            FTG_protectedState.Add(29, "SLA8");
            FTG_protectedState.Add(30, "SLA9");


            // FTB codes run without gaps from 0 to 23. The FTB protection field is 6 bits wide, so
            // codes 24 to 63 have no entry.
            FTB_protectedState.Add(0, "无保护");
            FTB_protectedState.Add(1, "PMF");
            FTB_protectedState.Add(2, "TSD");
            FTB_protectedState.Add(3, "OTP2");
            FTB_protectedState.Add(4, "OTP1");
            FTB_protectedState.Add(5, "RV");
            FTB_protectedState.Add(6, "OC");
            FTB_protectedState.Add(7, "OV");
            FTB_protectedState.Add(8, "OP");
            FTB_protectedState.Add(9, "OCP");
            FTB_protectedState.Add(10, "OVP");
            FTB_protectedState.Add(11, "OPP");
            FTB_protectedState.Add(12, "LVP");
            FTB_protectedState.Add(13, "ALTP");
            FTB_protectedState.Add(14, "CMF");
            FTB_protectedState.Add(15, "SLA1");
            FTB_protectedState.Add(16, "SLA2");
            FTB_protectedState.Add(17, "SLA3");
            FTB_protectedState.Add(18, "SLA4");
            FTB_protectedState.Add(19, "SLA5");
            FTB_protectedState.Add(20, "SLA6");
            FTB_protectedState.Add(21, "SLA7");
            FTB_protectedState.Add(22, "SLA8");
            FTB_protectedState.Add(23, "SLA9");
        }


        /// <summary>
        /// Opens the connection settings dialog modally and hands it this form.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            Connection_Set_Form connFrm = new Connection_Set_Form(this);
            connFrm.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Sends the three boxes to NetServiceObject as IP address, subnet mask and gateway, in
            // that order. These are the same boxes ReadPcNetWorkInfo fills on Load.
            NetServiceObject.SetNetworkAdapter(this.txtIpAddress.Text, this.textBox6.Text, this.textBox7.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 反射主机Ip地址
        /// </summary>
        private void ReadPcNetWorkInfo()
        {
            // Fills the PC network boxes on Load. Any exception, whether from the lookup or from
            // an address the split below cannot handle, logs a red notice instead.
            try
            {
                string subNetMask = string.Empty;
                string gatewayIpAddress = string.Empty;

                // The subnet mask and gateway come back through the ref parameters.
                System.Net.IPAddress pcIp = NetServiceObject.GetEthernetIPAddress(ref subNetMask, ref gatewayIpAddress);
                this.txtIpAddress.Text = pcIp.ToString();
                this.textBox6.Text = subNetMask;
                this.textBox7.Text = pcIp.ToString().Split('.')[0] + "." + pcIp.ToString().Split('.')[1] + "." + pcIp.ToString().Split('.')[2] + ".1";
            }
            catch
            {
                // Set before the language checks, so a language outside the three codes still gets
                // the simplified Chinese text.
                this.infoMsg = string.Format("在程序加载时未正确获取计算机IP,如需使用LAN连接，请配置好网络信息并重启系统");
                if (Language == "zh-CN")
                {
                    this.infoMsg = string.Format("在程序加载时未正确获取计算机IP,如需使用LAN连接，请配置好网络信息并重启系统");
                }
                else if (Language == "zh-CHT")
                {
                    this.infoMsg = string.Format(" 在程式加載時未正確獲取電腦IP，如需使用LAN連接，請配寘好網絡資訊並重啓系統 ");
                }
                else if (Language == "en-US")
                {
                    this.infoMsg = string.Format(" The computer IP was not correctly obtained when the program was loaded. If you need to use LAN connection, please configure the network information and restart the system ");
                }
                // SetTextLighColor finds the message again in the log and marks it red.
                this.SetrichTextBox(this.infoMsg);
                this.SetTextLighColor(this.infoMsg, Color.Red);
            }
        }
        /// <summary>
        /// Puts the window in its unconnected state. The disconnect item and toolbar buttons 6, 2
        /// and 5 stay disabled until a search succeeds, since they need a device list. It then
        /// loads the language and lookup tables and starts the poll threads.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.断开DToolStripMenuItem.Enabled = false;
                this.toolStripButton6.Enabled = false;
                this.toolStripButton2.Enabled = false;
                this.toolStripButton5.Enabled = false;
                Language = Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties.Settings.Default.DefaultLanguage;
                // The tables must be filled before the threads start, because the state thread
                // looks up mode names in them.
                InitFTG_TestModeDictionary();
                InitFTG_ProtectedStateDictionary();
                // panel3 is the search banner holding label1; it is shown only while a search
                // runs.
                this.panel3.Visible = false;
                // The poll threads and the UDP receive thread hand their control changes to the UI
                // thread (Invoke, or the log and tile helpers' BeginInvoke).
                Control.CheckForIllegalCrossThreadCalls = false;
                // appConfig.ConnType later chooses between LAN and serial search, and its local
                // address, port and comm settings are used for every connection.
                appConfig = ConfigSerialzation.GetAppConfig();

                ReadPcNetWorkInfo();
                //创建序列返回线程对象
                GetDeviceDisplayThread = new Thread(ThreadGetDispalyFunction);
                GetDeviceStateThread = new Thread(ThreadGetDeviceStateFunction);
                GetDeviceStateThread.Start();
                GetDeviceDisplayThread.Start();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// Opens the detail window for the tile's device, using the FTG or FTB form according to
        /// PowerDeviceType. Any other type opens nothing.
        /// </summary>
        private void MainForm_ShowDeviceInfoEvent(int chIndex)
        {

            if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
            {
                FTP_MainForm deviceInfoFrm = new FTP_MainForm(chIndex, this._deviceObj[chIndex]);
                deviceInfoFrm.ShowDialog();
            }
            else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
            {
                Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_MainForm deviceInfoFrm = new Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_MainForm(chIndex, this._deviceObj[chIndex]);
                deviceInfoFrm.ShowDialog();
            }

        }

        /// <summary>
        /// Re-flows the tiles into as many columns as fit in tabPage1's current width, filling left
        /// to right and then down.
        /// </summary>
        private void ChangeControlDisplay()
        {
            try
            {
                int width = this.tabPage1.Width;
                int height = this.tabPage1.Height;
                // Column count: a 1000 px tab with 240 px tiles gives 1000 / 245 = 4. A tab
                // narrower than one tile gives 0, the modulo below then throws, and the catch
                // leaves the layout as it was.
                int whilelines = width / (ch_titleControls[0].Width + 5);
                int line = 0;
                int row = 0;
                for (int i = 1; i <= this.ch_titleControls.Length; i++)
                {
                    // A new grid row starts every whilelines tiles. With 4 columns, tile 6 gives
                    // (6 - 1) / 4 = 1, so its line is one tile height plus 5 px down and row
                    // restarts at 0.
                    if ((i - 1) % whilelines == 0)
                    {
                        line = (i - 1) / whilelines * (ch_titleControls[i - 1].Height + 5);
                        row = 0;
                    }
                    Console.WriteLine(i);
                    // row counts the column within the grid row, and x is 1 + row × (tile width +
                    // 5). For example, the third column with 240 px tiles sits at 1 + 2 × 245 =
                    // 491.
                    ch_titleControls[i - 1].Location = new Point(1 + row * (ch_titleControls[i - 1].Width + 5), line);
                    row++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the Text of a tile's direct child found by name. All tile text updates, whether
        /// from the UI thread or the poll threads, go through here.
        /// </summary>
        private void FindConrolChangeDisplay(CH_TitleDisplayControl chDispCtl, string ctlName, string value)
        {
            // From another thread the change is posted to the UI thread, as in SetrichTextBox.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<CH_TitleDisplayControl, string, string>(FindConrolChangeDisplay), chDispCtl, ctlName, value);
                return;
            }
            // Only direct children of the tile are searched. An unknown name yields an empty
            // array, so the [0] index below throws to the caller.
            Control[] chCTl = chDispCtl.Controls.Find(ctlName, false);
            if (chCTl != null)
            {
                chCTl[0].Text = value;
            }
        }


        /// <summary>
        /// Selects a combo item by mode code. It does not post to the UI thread; it works on the
        /// combo from whichever thread calls it.
        /// </summary>
        private void FindComBoxConrolChangeDisplay(CH_TitleDisplayControl chDispCtl, string ctlName, int value)
        {
            Control[] chCTl = chDispCtl.Controls.Find(ctlName, false);
            if (chCTl != null)
            {
                // A mode with no item in the list (an FTB unit left in PV-SIM) selects none.
                (chCTl[0] as ComboBox).SelectedIndex = value < (chCTl[0] as ComboBox).Items.Count ? value : -1;
            }
        }

        /// <summary>
        /// Replaces the mode list with the FTB modes, so indexes 0 to 6 match FTB mode codes 0 to
        /// 6. Clearing first keeps a second load from doubling the list.
        /// </summary>
        private void FindComBoxConrolSetitem(CH_TitleDisplayControl chDispCtl, string ctlName)
        {
            Control[] chCTl = chDispCtl.Controls.Find(ctlName, false);
            if (chCTl != null)
            {
                (chCTl[0] as ComboBox).Items.Clear();
                (chCTl[0] as ComboBox).Items.Add("STATIC");
                (chCTl[0] as ComboBox).Items.Add("CR");
                (chCTl[0] as ComboBox).Items.Add("SEQ");
                (chCTl[0] as ComboBox).Items.Add("CHARGE");
                (chCTl[0] as ComboBox).Items.Add("DISCHARGE");
                (chCTl[0] as ComboBox).Items.Add("RAMP");
                (chCTl[0] as ComboBox).Items.Add("Wave");
            }
        }

        /// <summary>
        /// FTG mode list. Its eight items let indexes 0 to 7 match every FTG mode code named in
        /// FTG_testModeDic.
        /// </summary>
        private void FindComBoxConrolSetitem_FTG(CH_TitleDisplayControl chDispCtl, string ctlName)
        {
            Control[] chCTl = chDispCtl.Controls.Find(ctlName, false);
            if (chCTl != null)
            {
                (chCTl[0] as ComboBox).Items.Clear();
                (chCTl[0] as ComboBox).Items.Add("VI");
                (chCTl[0] as ComboBox).Items.Add("CP");
                (chCTl[0] as ComboBox).Items.Add("SEQ");
                (chCTl[0] as ComboBox).Items.Add("IRES");
                (chCTl[0] as ComboBox).Items.Add("RAMP");
                (chCTl[0] as ComboBox).Items.Add("DYNA");
                (chCTl[0] as ComboBox).Items.Add("Wave");

                (chCTl[0] as ComboBox).Items.Add("CHG");
            }
        }

        /// <summary>
        /// Color counterpart of FindConrolChangeDisplay, with the same posting to the UI thread and
        /// the same name lookup.
        /// </summary>
        private void FindConrolChangeColor(CH_TitleDisplayControl chDispCtl, string ctlName, Color foreColor)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<CH_TitleDisplayControl, string, Color>(FindConrolChangeColor), chDispCtl, ctlName, foreColor);
                return;
            }
            Control[] chCTl = chDispCtl.Controls.Find(ctlName, false);
            if (chCTl != null)
            {
                chCTl[0].ForeColor = foreColor;
            }
        }

        /// <summary>
        /// Reads a tile's named check box. The batch start and stop buttons use checkBox1 to pick
        /// the devices to act on.
        /// </summary>
        private bool GetCheckBoxState(CH_TitleDisplayControl chDispCtl, string ctlName)
        {
            Control[] chCTl = chDispCtl.Controls.Find(ctlName, false);
            if (chCTl != null)
            {
                return (chCTl[0] as CheckBox).Checked;
            }
            return false;
        }
        /// <summary>
        /// Connect: shows the search banner and loads the save path and sampling interval from
        /// Link_config.xml. It then runs the LAN or serial search according to appConfig.ConnType.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                this.panel3.Visible = true;
                // Disabled so a second search cannot start while this one runs. The search failure
                // paths and disconnect re-enable it.
                this.toolStripButton1.Enabled = false;
                this.FIFO_SAVE_PATCH = XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Save", "patch");
                // Speed id to interval: 0 → 100 ms, 1 → 200 ms, 2 → 1 s, 3 → 5 s, 4 → 10 s, 5 → 30
                // s, 6 → 60 s. Any other id keeps the current sleepAllTime, and a non-numeric
                // entry throws into the catch.
                int fifoSpeedId = int.Parse(XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Speed", "Speed"));
                if (fifoSpeedId == 0)
                {
                    this.sleepAllTime = 100;
                }
                else if (fifoSpeedId == 1)
                {
                    this.sleepAllTime = 200;
                }
                else if (fifoSpeedId == 2)
                {
                    this.sleepAllTime = 1 * 1000;
                }
                else if (fifoSpeedId == 3)
                {
                    this.sleepAllTime = 5 * 1000;
                }
                else if (fifoSpeedId == 4)
                {
                    this.sleepAllTime = 10 * 1000;
                }
                else if (fifoSpeedId == 5)
                {
                    this.sleepAllTime = 30 * 1000;
                }
                else if (fifoSpeedId == 6)
                {
                    this.sleepAllTime = 60 * 1000;
                }

                if (Language == "zh-CN")
                {
                    this.infoMsg = string.Format("系统提示:[测试数据文件默认存放路径为{0}]", this.FIFO_SAVE_PATCH);
                    this.SetrichTextBox(this.infoMsg);
                }
                else if (Language == "zh-CHT")
                {
                    this.infoMsg = string.Format("系統提示：[測試資料檔案默認存放路徑為{0}]", this.FIFO_SAVE_PATCH);
                    this.SetrichTextBox(this.infoMsg);
                }
                else if (Language == "en-US")
                {
                    this.infoMsg = string.Format("System prompt: [the default storage path of test data file is{0}]", this.FIFO_SAVE_PATCH);
                    this.SetrichTextBox(this.infoMsg);
                }

                // ConnType 1 means LAN; every other value takes the serial path.
                if (appConfig.ConnType == 1)
                {
                    if (Language == "zh-CN")
                    {
                        this.infoMsg = string.Format("系统提示:[当前系统通信方式为LAN网络通信，正在查找在线设备]");
                        this.SetrichTextBox(this.infoMsg);
                    }
                    else if (Language == "zh-CHT")
                    {
                        this.infoMsg = string.Format(" 系統提示：[當前系統通信方式為LAN網路通信，正在查找線上設備] ");
                        this.SetrichTextBox(this.infoMsg);
                    }
                    else if (Language == "en-US")
                    {
                        this.infoMsg = string.Format(" System prompt: [the current system communication mode is LAN network communication, looking for online devices] ");
                        this.SetrichTextBox(this.infoMsg);
                    }
                    // The dialog is modal, so SearchDevice starts only after it closes.
                    // SearchDevice returns once the broadcast is sent, and the receive thread
                    // builds the device list later.
                    Search_ServerID_Set_Form search_sid_frm = new Search_ServerID_Set_Form();
                    search_sid_frm.ShowDialog();
                    SearchDevice();
                }
                else
                {
                    if (Language == "zh-CN")
                    {
                        this.infoMsg = string.Format("系统提示:[当前系统通信方式为串口通信，正在查找在线设备]");
                        this.SetrichTextBox(this.infoMsg);
                    }
                    else if (Language == "zh-CHT")
                    {
                        this.infoMsg = string.Format(" 系統提示：[當前系統通信方式為串口通信，正在查找線上設備] ");
                        this.SetrichTextBox(this.infoMsg);
                    }
                    else if (Language == "en-US")
                    {
                        this.infoMsg = string.Format(" System prompt: [the current system communication mode is serial communication, looking for online devices] ");
                        this.SetrichTextBox(this.infoMsg);
                    }
                    // Serial path: after the modal id dialog, SearchRsDevice probes every id
                    // synchronously on the UI thread.
                    RS_Search_IDSet_Form rs_search_sid_frm = new RS_Search_IDSet_Form();
                    rs_search_sid_frm.ShowDialog();
                    SearchRsDevice();
                }
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// Serial discovery probes each server id from BeginId to EndId over one port and keeps the
        /// ids whose status register answers. It then builds the device list with FTG or FTB
        /// wrappers and loads the tiles.
        /// </summary>
        private void SearchRsDevice()
        {
            try
            {
                // Records whether the port opened. It is set only on the first id and then reused
                // for every later id.
                bool OpenS = false;
                //1、打开网络设备
                //2、查询已经在线设备

                int beginId = int.Parse(XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//BeginId", "Id"));
                // The id count is inclusive, so BeginId 1 and EndId 5 give 5 ids. With EndId below
                // BeginId nothing is probed, device.FTGObject stays unset, and the disconnect
                // after the loop throws into the catch.
                int endId = int.Parse(XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//EndId", "Id"));
                int maxIndex = endId - beginId + 1;
                // One probe object serves all ids; each pass gives it a new FTG wrapper with the
                // current id.
                DeviceObject device = new DeviceObject();
                List<int> serverIds = new List<int>();
                for (int i = 0; i < maxIndex; i++)
                {
                    device.ServerId = (byte)(i + beginId);
                    device.PowerDeviceIp = "127.0.0.1";
                    device.LocalIp = this.appConfig.LocalAddress;
                    device.PowerDeviceType = FTEngineeringType.FTG;
                    device.FTGObject = new FTGWapper();
                    device.FTGObject.ServerId = (byte)(i + beginId);
                    device.FTGObject.SetConnType(0);
                    device.ConnType = 0;
                    device.FTGObject.EnableDebugLog = true;
                    // OpenConn is called only for the first id, with the configured port name,
                    // baud and local address. Later ids use new wrappers that do not call
                    // OpenConn.
                    if (i == 0)
                    {
                        if (device.FTGObject.OpenConn(this.appConfig.LocalCommName, this.appConfig.LocalCommBute, this.appConfig.LocalAddress, 7000))
                        {
                            OpenS = true;
                        }
                        else
                        {
                            OpenS = false;
                        }
                    }
                    if (OpenS)
                    {
                        // A status read of -1 counts as no answer; any other value records the id.
                        if (device.FTGObject.GET_STATE_REGSITER1() != -1)
                        {
                            serverIds.Add((int)device.ServerId);
                            string s2 = device.FTGObject.GET_MACHINE_VERSION();
                            // A version text that names FTB and not FTG marks an FTB unit;
                            // anything else stays FTG. The same test is repeated below when the
                            // final list is built.
                            if (!s2.ToUpper().Trim().Contains("FTG") && s2.ToUpper().Trim().Contains("FTB"))
                            {
                                device.PowerDeviceType = FTEngineeringType.FTB;
                                device.FTBObject = new FTBWapper();
                                device.FTBObject.ServerId = (byte)(i + beginId);
                                device.FTBObject.SetConnType(0);
                                device.ConnType = 0;
                                device.FTBObject.EnableDebugLog = true;
                            }
                        }
                    }

                }
                // Closes the connection of the last probe wrapper before the final wrappers are
                // created.
                device.FTGObject.DisConnection();
                device.FTGObject.FreeObject();
                // Both arrays are sized to the number of answering ids, so tile i and device i
                // always pair. DeviceNumber is the 1-based position, later passed to the data file
                // writer.
                ch_titleControls = new CH_TitleDisplayControl[serverIds.Count];
                this._deviceObj = new DeviceObject[serverIds.Count];
                for (int i = 0; i < serverIds.Count; i++)
                {
                    _deviceObj[i] = new DeviceObject();
                    _deviceObj[i].DeviceNumber = i + 1;
                    _deviceObj[i].ServerId = (byte)serverIds[i];
                    _deviceObj[i].PowerDeviceIp = "127.0.0.1";
                    _deviceObj[i].LocalIp = this.appConfig.LocalAddress;
                    _deviceObj[i].FTGObject = new FTGWapper();
                    _deviceObj[i].FTGObject.ServerId = (byte)serverIds[i];
                    _deviceObj[i].FTGObject.SetConnType(0);
                    _deviceObj[i].ConnType = 0;
                    _deviceObj[i].FTGObject.EnableDebugLog = true;
                    // Serial devices are marked online without a further check, since each id has
                    // just answered the probe.
                    _deviceObj[i].OnlineState = true;
                    // As in the probe loop, only the first wrapper opens the port.
                    if (i == 0)
                    {
                        _deviceObj[i].FTGObject.OpenConn(this.appConfig.LocalCommName, this.appConfig.LocalCommBute,
                    this.appConfig.LocalAddress, 7000);    //建立连接控制对象
                    }

                    string s2 = _deviceObj[i].FTGObject.GET_MACHINE_VERSION();
                    // An FTB unit has its FTG wrapper disconnected and gets an FTB wrapper with
                    // the same id. For the first device, that FTB wrapper opens the port after the
                    // version queries.
                    if (!s2.ToUpper().Trim().Contains("FTG") && s2.ToUpper().Trim().Contains("FTB"))
                    {
                        _deviceObj[i].FTGObject.DisConnection();
                        _deviceObj[i].PowerDeviceType = FTEngineeringType.FTB;
                        _deviceObj[i].FTBObject = new FTBWapper();
                        _deviceObj[i].FTBObject.ServerId = (byte)serverIds[i];
                        _deviceObj[i].FTBObject.SetConnType(0);
                        _deviceObj[i].ConnType = 0;
                        _deviceObj[i].FTBObject.EnableDebugLog = true;
                        string ccc = _deviceObj[i].FTBObject.GET_MACHINE_VERSION() + "/" + _deviceObj[i].FTBObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
                        if (i == 0)
                        {
                            _deviceObj[i].FTBObject.OpenConn(this.appConfig.LocalCommName, this.appConfig.LocalCommBute,
                          this.appConfig.LocalAddress, 7000);    //建立连接控制对象
                        }
                    }

                }
                // This runs on the UI thread, so LoadDeviceToForm adds the tiles directly.
                this.LoadDeviceToForm();//将控制器添加进来
                this.panel3.Visible = false;
                this.toolStripButton2.Enabled = true;
                this.toolStripButton5.Enabled = true;
                this.toolStripButton6.Enabled = true;
                // Set last, because the poll threads start reading both arrays as soon as it is
                // true, and by now both are filled.
                GetDisplaySwitch = true;//打开读取开关

            }
            catch (Exception ex)
            {
                // On failure the window returns to the unconnected state so the user can search
                // again.
                this.toolStripButton6.Enabled = false;
                this.toolStripButton1.Enabled = true;
                FormSysMessage.ShowException(ex);
            }

        }

        /// <summary>
        /// 将控制器添加进入用户交互界面
        /// </summary>
        private void LoadDeviceToForm()
        {
            // Builds one tile per device and wires its events. It fills model, IP and mode from
            // the device, places the tile in a 4-column grid and adds it to tabPage1.
            try
            {
                // lines is the tile's y offset, and row is its column in the current grid row.
                int lines = 0;//行数
                int row = 0;//列数
                string deviceModel;

                MethodInvoker networkMethodInvoker = null;
                for (int i = 1; i <= this._deviceObj.Length; i++)
                {
                    // The index given to the tile is what it passes back as chIndex in each event
                    // below.
                    ch_titleControls[i - 1] = new CH_TitleDisplayControl(i - 1);
                    ch_titleControls[i - 1].ShowDeviceInfoEvent += new CH_TitleDisplayControl.ShowDeviceInfoDelegate(MainForm_ShowDeviceInfoEvent);
                    ch_titleControls[i - 1].SetVoltEvent += new CH_TitleDisplayControl.SetVoltDelegate(MainForm_SetVoltEvent);
                    ch_titleControls[i - 1].SetCurrentEvent += new CH_TitleDisplayControl.SetCurrentDelegate(MainForm_SetCurrentEvent);
                    ch_titleControls[i - 1].DeviceSetEvent += new CH_TitleDisplayControl.DeviceSettingDelegate(MainForm_DeviceSetEvent);
                    ch_titleControls[i - 1].StartTestEvent += new CH_TitleDisplayControl.StartTestDelegate(MainForm_StartTestEvent);
                    ch_titleControls[i - 1].StopTestEvent += new CH_TitleDisplayControl.StopTestDelegate(MainForm_StopTestEvent);
                    ch_titleControls[i - 1].ShowWaveEvent += new CH_TitleDisplayControl.ShowWaveDelegate(MainForm_ShowWaveEvent);
                    ch_titleControls[i - 1].ShowSEQEDITEvent += new CH_TitleDisplayControl.ShowSEQEDITDelegate(MainForm_ShowSEQEDITEvent);
                    ch_titleControls[i - 1].ShowWAVEEDITEvent += new CH_TitleDisplayControl.ShowWAVEEDITDelegate(MainForm_ShowWAVEEDITEvent);
                    ch_titleControls[i - 1].SetTestModeEvent += new CH_TitleDisplayControl.SetTestModeDelegate(MainForm_SetTestModeEvent);
                    ch_titleControls[i - 1].ClearProtecedEvent += new CH_TitleDisplayControl.ClearProtecedDelegate(MainForm_ClearProtecedEvent);
                    ch_titleControls[i - 1].TrrigeEvent += new CH_TitleDisplayControl.TrrigeDelegate(MainForm_TrrigeEvent);
                    ch_titleControls[i - 1].PV_Event += new CH_TitleDisplayControl.PV_Delegate(MainForm_PV_Event);

                    // The load layout uses a fixed 4 columns, and ChangeControlDisplay re-flows
                    // the tiles to the window width on resize. Tile 5 gets ((5 - 1) / 4) × (height
                    // + 5), which places it in the second grid row.
                    if ((i - 1) % 4 == 0)
                    {
                        lines = ((i - 1) / 4) * (ch_titleControls[i - 1].Height + 5);
                        row = 0;
                    }
                    // label2 shows the 1-based tile number.
                    this.FindConrolChangeDisplay(ch_titleControls[i - 1], "label2", i.ToString());
                    deviceModel = string.Empty;
                    if (_deviceObj[i - 1].PowerDeviceType == FTEngineeringType.FTG)
                    {
                        deviceModel = _deviceObj[i - 1].FTGObject.GET_MACHINE_VERSION() + "/" + _deviceObj[i - 1].FTGObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
                        float voltBackTemp = _deviceObj[i - 1].FTGObject.GET_VI_VOLT();
                        float currentBackTemp = _deviceObj[i - 1].FTGObject.GET_VI_CURRENT();
                        // The polled mode code doubles as the combo index, so the list must be
                        // filled before an item is selected.
                        int testModeTemp = _deviceObj[i - 1].FTGObject.GET_TEST_FUNCTION();
                        this.FindComBoxConrolSetitem_FTG(ch_titleControls[i - 1], "comboBox3");
                        this.FindComBoxConrolChangeDisplay(ch_titleControls[i - 1], "comboBox3", testModeTemp);
                        FindConrolChangeDisplay(ch_titleControls[i - 1], "label1", _deviceObj[i - 1].FTGObject.GET_DEVICE_IPADDRESS());
                    }
                    else if (_deviceObj[i - 1].PowerDeviceType == FTEngineeringType.FTB)
                    {
                        deviceModel = _deviceObj[i - 1].FTBObject.GET_MACHINE_VERSION() + "/" + _deviceObj[i - 1].FTBObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
                        float voltBackTemp = _deviceObj[i - 1].FTBObject.GET_VI_VOLT();
                        float currentBackTemp = _deviceObj[i - 1].FTBObject.GET_VI_CURRENT();
                        int testModeTemp = _deviceObj[i - 1].FTBObject.GET_TEST_FUNCTION();
                        this.FindComBoxConrolSetitem(ch_titleControls[i - 1], "comboBox3");
                        this.FindComBoxConrolChangeDisplay(ch_titleControls[i - 1], "comboBox3", testModeTemp);
                        FindConrolChangeDisplay(ch_titleControls[i - 1], "label1", _deviceObj[i - 1].FTBObject.GET_DEVICE_IPADDRESS());
                    }
                    // The model text is the version and rating joined with a slash, read from
                    // whichever wrapper matches the device type.
                    FindConrolChangeDisplay(ch_titleControls[i - 1], "lb_chName_1", deviceModel);
                    this.ch_titleControls[i - 1].Location = new Point(1 + row * (ch_titleControls[i - 1].Width + 5), lines);

                    // After a LAN search this is called from the receive thread, so the add is
                    // marshalled. Invoke waits for the delegate to run, and the delegate reads i
                    // when it runs. Each call therefore adds the current tile even though the
                    // delegate is built only once.
                    if (this.tabPage1.InvokeRequired)
                    {
                        if (networkMethodInvoker == null)
                        {
                            networkMethodInvoker = delegate { tabPage1.Controls.Add(this.ch_titleControls[i - 1]); };

                        }

                        this.tabPage1.Invoke(networkMethodInvoker);
                    }
                    else
                    {
                        this.tabPage1.Controls.Add(this.ch_titleControls[i - 1]);
                    }

                    row++;
                }
                // Sets the tile captions to the current language once all tiles exist.
                this.SetUserControlLange();

            }
            catch (Exception ex)
            {
                // Invoke is used because this method may run on the receive thread; on the UI
                // thread it runs the delegate directly.
                this.Invoke((MethodInvoker)delegate
                {
                    this.toolStripButton6.Enabled = false;
                    this.toolStripButton1.Enabled = true;
                });
                FormSysMessage.ShowException(ex);

            }

        }

        /// <summary>
        /// PV settings exist only for FTB units, so a PV event from an FTG tile does nothing.
        /// </summary>
        private void MainForm_PV_Event(int chIndex)
        {
            if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
            {
                Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_PV_SET_FORM pvFrm = new Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_PV_SET_FORM(this._deviceObj[chIndex].FTBObject);
                pvFrm.ShowDialog();
            }
        }

        private void MainForm_TrrigeEvent(int chIndex)
        {
            if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
            {
                _deviceObj[chIndex].FTGObject.SET_TRIGGER_SIGNAL();
            }
            else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
            {
                _deviceObj[chIndex].FTBObject.SET_TRIGGER_SIGNAL();
            }
            if (Language == "zh-CN")
            {
                this.infoMsg = String.Format("[{0},{1}] 对设备[{2}]进行触发操作", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
            }
            else if (Language == "zh-CHT")
            {
                this.infoMsg = String.Format(" [{0}，{1}]對設備[{2}] 進行觸發操作  ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
            }
            else if (Language == "en-US")
            {
                this.infoMsg = String.Format("[{0}, {1}] Performs a  Trigger operation  operation on Device [{2}]", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
            }
            this.SetrichTextBox(this.infoMsg);

        }

        /// <summary>
        /// Sends a protection clear. The tile's state text changes once the next status poll sees
        /// the code drop to 0.
        /// </summary>
        private void MainForm_ClearProtecedEvent(int chIndex)
        {
            if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
            {
                _deviceObj[chIndex].FTGObject.SET_PROTECTION_CLEAR();
            }
            else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
            {
                _deviceObj[chIndex].FTBObject.SET_PROTECTION_CLEAR();
            }

            if (Language == "zh-CN")
            {
                this.infoMsg = String.Format("[{0},{1}] 对设备[{2}]执行清除保护操作", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
            }
            else if (Language == "zh-CHT")
            {
                this.infoMsg = String.Format(" [{0}，{1}]對設備[{2}]執行清除保護操作 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
            }
            else if (Language == "en-US")
            {
                this.infoMsg = String.Format("[{0}, {1}] Performs a clear protection operation on Device [{2}]", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
            }
            this.SetrichTextBox(this.infoMsg);

        }
        /// <summary>
        /// Handles a mode combo change from a tile. While output is on, the switch is refused and
        /// the combo is put back. Otherwise the code is sent, and the stored mode follows on the
        /// next status read.
        /// </summary>
        private void MainForm_SetTestModeEvent(int chIndex, int testModeCode)
        {
            if (_deviceObj[chIndex].OnOffState)
            {
                // IS_SHOW_CHANGE_ERROR stops the refusal from being logged again until a switch is
                // accepted, which clears the flag.
                if (_deviceObj[chIndex].IS_SHOW_CHANGE_ERROR == false)
                {
                    // Puts the combo back to the mode last stored by the state thread.
                    this.FindComBoxConrolChangeDisplay(ch_titleControls[chIndex], "comboBox3", _deviceObj[chIndex].TestMode);
                    if (Language == "zh-CN")
                    {
                        this.infoMsg = String.Format("[{0},{1}] 设备[{2}]在ON状态,不允许切换测试功能操作", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        this.infoMsg = String.Format("[{0}，{1}]設備[{2}]在ON狀態，不允許切換測試功能操作 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        this.infoMsg = String.Format("  [{0}, {1}] device [{2}] is in on state, and switching test function operation is not allowed ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    this.SetrichTextBox(this.infoMsg);
                    this.SetTextLighColor(this.infoMsg, Color.Red);
                    _deviceObj[chIndex].IS_SHOW_CHANGE_ERROR = true;
                }
            }
            else
            {
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    // testModeCode is the combo index. It matches the device mode code because the
                    // combo list and the tables share the same ordering.
                    _deviceObj[chIndex].FTGObject.SET_TEST_FUNCTION(testModeCode);
                }
                else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    _deviceObj[chIndex].FTBObject.SET_TEST_FUNCTION(testModeCode);
                }
                _deviceObj[chIndex].IS_SHOW_CHANGE_ERROR = false;
                if (Language == "zh-CN")
                {
                    this.infoMsg = String.Format("[{0},{1}] 对设备[{2}]切换测试功能操作", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                }
                else if (Language == "zh-CHT")
                {
                    this.infoMsg = String.Format(" [{0}，{1}]對設備[{2}]切換測試功能操作 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                }
                else if (Language == "en-US")
                {
                    this.infoMsg = String.Format(" [{0}, {1}] switch test function operation for device [{2}] ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                }
                this.SetrichTextBox(this.infoMsg);

            }

        }

        /// <summary>
        /// Opens the wave project editor for this tile's device, whatever its mode.
        /// </summary>
        private void MainForm_ShowWAVEEDITEvent(int chIndex)
        {
            CreateNowTestProject waveFrm = new CreateNowTestProject(_deviceObj[chIndex]);
            waveFrm.ShowDialog();
        }
        /// <summary>
        /// Opens the settings editor for the mode the state thread last stored, choosing the FTG or
        /// FTB form by type. FTB codes follow FTB_testModeDic, so 3 CHAR, 4 DISC and 5 RAMP open
        /// the charge, discharge and ramp forms. Mode 0 has an editor only for FTB.
        /// </summary>
        private void MainForm_ShowSEQEDITEvent(int chIndex)
        {
            if (_deviceObj[chIndex].TestMode == 0)
            {
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.VIP_SET_FORM vsetFrm = new Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.VIP_SET_FORM(chIndex, this._deviceObj[chIndex]);
                    vsetFrm.ShowDialog();
                }
            }
            else if (_deviceObj[chIndex].TestMode == 1)
            {
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    CP_SET_Form crsetFrm = new CP_SET_Form(chIndex, this._deviceObj[chIndex]);
                    crsetFrm.ShowDialog();
                }
                else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.CR_SET_FORM crsetFrm = new Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.CR_SET_FORM(chIndex, this._deviceObj[chIndex]);
                    crsetFrm.ShowDialog();
                }
            }
            else if (_deviceObj[chIndex].TestMode == 2)
            {
                // Sequences cannot be edited while output is on. The message uses the current
                // language, and the editor is not opened.
                if (_deviceObj[chIndex].OnOffState)
                {
                    if (Language == "zh-CN")
                    {
                        MessageBox.Show("ON状态下不允许编辑序列");
                    }
                    else if (Language == "zh-CHT")
                    {
                        MessageBox.Show("ON 狀態下不允許編輯序列 ");
                    }
                    else if (Language == "en-US")
                    {
                        MessageBox.Show("ON Editing sequence is not allowed in status ");
                    }

                    return;
                }
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    SEQ_EDIT_FORM seqFrm = new SEQ_EDIT_FORM(chIndex, this._deviceObj[chIndex]);
                    seqFrm.ShowDialog();
                }
                else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_SEQ_EDIT_FORM seqFrm = new Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_SEQ_EDIT_FORM(chIndex, this._deviceObj[chIndex]);
                    seqFrm.ShowDialog();
                }
            }
            else if (_deviceObj[chIndex].TestMode == 3)
            {
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    IRES_SET_FORM seqFrm = new IRES_SET_FORM(chIndex, this._deviceObj[chIndex]);
                    seqFrm.ShowDialog();
                }
                else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {

                    Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.CHAR_SET_Form ireFrm = new Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.CHAR_SET_Form(chIndex, this._deviceObj[chIndex]);
                    ireFrm.ShowDialog();
                }
            }
            else if (_deviceObj[chIndex].TestMode == 4)
            {
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    RAMP_SET_Form rampSetFrm = new RAMP_SET_Form(chIndex, this._deviceObj[chIndex]);
                    rampSetFrm.ShowDialog();
                }
                else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.DISH_SET_FORM rampSetFrm = new Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.DISH_SET_FORM(chIndex, this._deviceObj[chIndex]);
                    rampSetFrm.ShowDialog();
                }
            }
            else if (_deviceObj[chIndex].TestMode == 5)
            {
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    DYNA_SET_Form dynaSetFrm = new DYNA_SET_Form(chIndex, this._deviceObj[chIndex]);
                    dynaSetFrm.ShowDialog();
                }
                else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_RAMP_SET_Form dynaSetFrm = new Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_RAMP_SET_Form(chIndex, this._deviceObj[chIndex]);
                    dynaSetFrm.ShowDialog();
                }
            }
            else if (_deviceObj[chIndex].TestMode == 6)
            {
                // Like sequences, waves are blocked while output is on.
                if (_deviceObj[chIndex].OnOffState)
                {
                    if (Language == "zh-CN")
                    {
                        MessageBox.Show("ON状态下不允许编辑波形");
                    }
                    else if (Language == "zh-CHT")
                    {
                        MessageBox.Show("ON 狀態下不允許編輯波形 ");
                    }
                    else if (Language == "en-US")
                    {
                        MessageBox.Show("ON Editing wave is not allowed in status ");
                    }

                    return;
                }
                CreateNowTestProject waveFrm = new CreateNowTestProject(_deviceObj[chIndex]);
                waveFrm.ShowDialog();
            }
            else if (_deviceObj[chIndex].TestMode == 7)
            {
                // Mode 7 opens the same charge form for both device types.
                CHARGE_SET_Form chargeFrm = new CHARGE_SET_Form(chIndex, this._deviceObj[chIndex]);
                chargeFrm.ShowDialog();
            }

        }

        // 显示形状
        private void MainForm_ShowWaveEvent(int chIndex)
        {
            // The static isShow flag allows one wave window at a time; while it is open, clicks on
            // any tile do nothing. Disconnect closes the window and clears the flag.
            if (Wave_Show_Form.isShow == false)
            {
                waveShowFrm = new Wave_Show_Form(this._deviceObj[chIndex]);//测试数据窗口
                Wave_Show_Form.isShow = true;
                waveShowFrm.Show();
            }

        }

        /// <summary>
        /// Turns output off only if the last status poll saw it on; otherwise nothing is sent or
        /// logged. The display thread closes the data file once the poll sees OFF.
        /// </summary>
        private void MainForm_StopTestEvent(int chIndex)
        {
            if (_deviceObj[chIndex].OnOffState)
            {
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    _deviceObj[chIndex].FTGObject.SET_TEST_ON_OFF(0);
                }
                else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    _deviceObj[chIndex].FTBObject.SET_TEST_ON_OFF(0);
                }
                if (Language == "zh-CN")
                {
                    this.infoMsg = String.Format("[{0},{1}] 对设备[{2}]关闭输出操作", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                }
                else if (Language == "zh-CHT")
                {
                    this.infoMsg = String.Format(" [{0}，{1}]對設備[{2}]關閉輸出操作 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                }
                else if (Language == "en-US")
                {
                    this.infoMsg = String.Format(" [{0}, {1}] turns off output operation for device [{2}] ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                }
                this.SetrichTextBox(this.infoMsg);
            }
        }

        /// <summary>
        /// Starts output. It refuses while the device is protected, asks for a run file in sequence
        /// or wave mode, turns output on, waits briefly for the poll to confirm, and then opens the
        /// data file. A device that is already on only produces a warning.
        /// </summary>
        private void MainForm_StartTestEvent(int chIndex)
        {
            try
            {
                //获取设备的保护状态
                if (_deviceObj[chIndex].ProctedState > 0)
                {
                    if (Language == "zh-CN")
                    {
                        this.infoMsg = String.Format("[{0},{1}] 设备[{2}]处于保护状态,无法进行输出操作,请先清除保护", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        this.infoMsg = String.Format("[{0},{1}]設備[{2}]處於保護狀態，無法進行輸出操作，請先清除保護  ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        this.infoMsg = String.Format("  [{0}, {1}] device [{2}] is under protection and cannot be output. Please clear the protection first  ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    this.SetrichTextBox(this.infoMsg);
                    this.SetTextLighColor(this.infoMsg, Color.Red);
                    return;
                }

                // OnOffState also comes from the poll, so a start issued within one poll period of
                // a stop can still see ON and be refused as a repeat.
                if (!_deviceObj[chIndex].OnOffState)
                {
                    if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                    {
                        // Sequence mode: the dialog starts at the device's current run file, and
                        // its event writes the choice to the device. Because the dialog is modal,
                        // this happens before ON is sent.
                        if (_deviceObj[chIndex].TestMode == 2)
                        {
                            int ssss = _deviceObj[chIndex].FTGObject.GET_SEQ_RUN_FILE();
                            SET_SEQ_RUNFILE_FORM seq_runSetFrm = new SET_SEQ_RUNFILE_FORM(chIndex, ssss);
                            seq_runSetFrm.SET_SEQ_RUNFILE_Event += new SET_SEQ_RUNFILE_FORM.SET_SEQ_RUNFILE_Delegate(seq_runSetFrm_SET_SEQ_RUNFILE_Event);
                            seq_runSetFrm.ShowDialog();
                        }
                        else if (_deviceObj[chIndex].TestMode == 6)
                        {
                            int ssss = _deviceObj[chIndex].FTGObject.GET_WAVE_RUN_FILEID();
                            SET_WAVE_RUNFILE_FORM wave_runSetFrm = new SET_WAVE_RUNFILE_FORM(chIndex, ssss);
                            wave_runSetFrm.SET_WAVE_RUNFILE_Event += new SET_WAVE_RUNFILE_FORM.SET_WAVE_RUNFILE_Delegate(wave_runSetFrm_SET_WAVE_RUNFILE_Event);
                            wave_runSetFrm.ShowDialog();
                        }


                        // Output is switched on only after any run file choice has been made.
                        this._deviceObj[chIndex].FTGObject.SET_TEST_ON_OFF(1);
                        // Waits up to 10 × 100 ms on the UI thread, as the FTB branch below, for
                        // the state thread (polling about every 700 ms) to report ON.
                        for (int i = 0; i < 10; i++)
                        {
                            if (_deviceObj[chIndex].OnOffState) break;
                            Thread.Sleep(100);
                        }
                        // Allow_WriteData is set whether or not ON was seen. If the display thread
                        // passes while OnOffState is still false (a state pass slower than the
                        // wait), it clears the flag and calls CloseFile.
                        this._deviceObj[chIndex].Allow_WriteData = true;//允许写文件
                        // Opens this device's data file with the save folder, its device number
                        // and the sampling interval. The display thread then appends records to
                        // it.
                        this._deviceObj[chIndex].TestFilefFfoObject.InitFIFO_Write_FILE_Stream(FIFO_SAVE_PATCH, _deviceObj[chIndex].DeviceNumber, this.sleepAllTime);

                    }
                    else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                    {
                        if (_deviceObj[chIndex].TestMode == 2)
                        {
                            int ssss = _deviceObj[chIndex].FTBObject.GET_SEQ_RUN_FILE();
                            SET_SEQ_RUNFILE_FORM seq_runSetFrm = new SET_SEQ_RUNFILE_FORM(chIndex, ssss);
                            seq_runSetFrm.SET_SEQ_RUNFILE_Event += new SET_SEQ_RUNFILE_FORM.SET_SEQ_RUNFILE_Delegate(seq_runSetFrm_SET_SEQ_RUNFILE_Event);
                            seq_runSetFrm.ShowDialog();
                        }
                        else if (_deviceObj[chIndex].TestMode == 6)
                        {
                            int ssss = _deviceObj[chIndex].FTBObject.GET_WAVE_RUN_FILEID();
                            SET_WAVE_RUNFILE_FORM wave_runSetFrm = new SET_WAVE_RUNFILE_FORM(chIndex, ssss);
                            wave_runSetFrm.SET_WAVE_RUNFILE_Event += new SET_WAVE_RUNFILE_FORM.SET_WAVE_RUNFILE_Delegate(wave_runSetFrm_SET_WAVE_RUNFILE_Event);
                            wave_runSetFrm.ShowDialog();
                        }


                        // The FTB steps match the FTG branch: ON, wait for the poll, allow writes,
                        // open the file.
                        this._deviceObj[chIndex].FTBObject.SET_TEST_ON_OFF(1);
                        for (int i = 0; i < 10; i++)
                        {
                            if (_deviceObj[chIndex].OnOffState) break;
                            Thread.Sleep(100);
                        }
                        this._deviceObj[chIndex].Allow_WriteData = true;//允许写文件
                        this._deviceObj[chIndex].TestFilefFfoObject.InitFIFO_Write_FILE_Stream(FIFO_SAVE_PATCH, _deviceObj[chIndex].DeviceNumber, this.sleepAllTime);

                    }
                    // The log reports output as switched on even when the short wait did not see
                    // ON.
                    if (Language == "zh-CN")
                    {
                        this.infoMsg = String.Format("[{0},{1}] 对设备[{2}]开启输出操作", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        this.infoMsg = String.Format(" [{0}，{1}]對設備[{2}]開啟輸出操作 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        this.infoMsg = String.Format(" [{0}, {1}] turns on output operation for device [{2}] ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    this.SetrichTextBox(this.infoMsg);
                }
                else
                {
                    if (Language == "zh-CN")
                    {
                        this.infoMsg = String.Format("[{0},{1}] 设备[{2}]已经开启输出，请勿重复操作", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        this.infoMsg = String.Format(" [{0}，{1}]設備[{2}]已經開啟輸出，請勿重複操作 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        this.infoMsg = String.Format(" [{0}, {1}] device [{2}] has enabled output. Please do not repeat the operation ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    this.SetrichTextBox(this.infoMsg);
                    this.SetTextLighColor(this.infoMsg, Color.Red);
                }
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// Writes the chosen wave run file id to the device. Failures are swallowed, and the start
        /// continues.
        /// </summary>
        private void wave_runSetFrm_SET_WAVE_RUNFILE_Event(int chIndex, int fileId)
        {
            try
            {
                if (this._deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    this._deviceObj[chIndex].FTGObject.SET_WAVE_RUN_FILEID(fileId);
                }
                else if (this._deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    this._deviceObj[chIndex].FTBObject.SET_WAVE_RUN_FILEID(fileId);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sequence counterpart of the wave run file handler.
        /// </summary>
        private void seq_runSetFrm_SET_SEQ_RUNFILE_Event(int chIndex, int fileId)
        {
            try
            {
                if (this._deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    this._deviceObj[chIndex].FTGObject.SET_SEQ_RUN_FILE(fileId);
                }
                else if (this._deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    this._deviceObj[chIndex].FTBObject.SET_SEQ_RUN_FILE(fileId);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 设备配置项目
        /// </summary>
        private void MainForm_DeviceSetEvent(int chIndex)
        {
            // Opens the FTG or FTB configuration dialog, passing this form and the device.
            // Exceptions are swallowed.
            try
            {
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    DeviceConfigForm deviceSetFrm = new DeviceConfigForm(this, this._deviceObj[chIndex]);
                    deviceSetFrm.ShowDialog();
                }
                else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_DeviceInfo_Form deviceSetFrm = new Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_DeviceInfo_Form(this, this._deviceObj[chIndex]);
                    deviceSetFrm.ShowDialog();
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Sets the current from a tile's entry and logs the result. On failure, the tile's current
        /// box is rewritten from element 1 of the array GET_VI_CURRENT_RANGER returns.
        /// </summary>
        private void MainForm_SetCurrentEvent(int chIndex, float current)
        {
            try
            {
                // Starts as success, so a device of neither type logs a success message.
                ModBusReturnResult setResult = ModBusReturnResult.ControlSucceed;
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    setResult = _deviceObj[chIndex].FTGObject.SET_VI_CURRENT(current);
                }
                else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    setResult = _deviceObj[chIndex].FTBObject.SET_VI_CURRENT(current);
                }

                if (setResult == ModBusReturnResult.ControlSucceed)
                {
                    if (Language == "zh-CN")
                    {
                        this.infoMsg = String.Format("[{0},{1}] 设置设备[{2}]电流成功", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        this.infoMsg = String.Format(" [{0}，{1}]設定設備[{2}]電流成功 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        this.infoMsg = String.Format(" [{0}, {1}] set device [{2}] current successfully ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    this.SetrichTextBox(this.infoMsg);
                }
                else
                {
                    if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                    {
                        FindConrolChangeDisplay(ch_titleControls[chIndex], "textBox7", _deviceObj[chIndex].FTGObject.GET_VI_CURRENT_RANGER()[1].ToString());
                    }
                    else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                    {
                        FindConrolChangeDisplay(ch_titleControls[chIndex], "textBox7", _deviceObj[chIndex].FTBObject.GET_VI_CURRENT_RANGER()[1].ToString());
                    }

                    if (Language == "zh-CN")
                    {
                        this.errorMsg = String.Format("[{0},{1}] 设置设备[{2}]电流失败", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        this.errorMsg = String.Format(" [{0}，{1}]設定設備[{2}]電流失敗 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        this.errorMsg = String.Format(" [{0}, {1}] failed to set device [{2}] current ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    // The error text is logged and then marked red by searching the log for it.
                    this.SetrichTextBox(this.errorMsg);
                    this.SetTextLighColor(errorMsg, Color.Red);
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Voltage counterpart of MainForm_SetCurrentEvent, which resets textBox8 from the voltage
        /// range on failure. Here exceptions reach the message box instead of being swallowed.
        /// </summary>
        private void MainForm_SetVoltEvent(int chIndex, float volt)
        {
            try
            {
                ModBusReturnResult setResult = ModBusReturnResult.ControlSucceed;
                if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                {
                    setResult = _deviceObj[chIndex].FTGObject.SET_VI_VOLT(volt);
                }
                else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                {
                    setResult = _deviceObj[chIndex].FTBObject.SET_VI_VOLT(volt);
                }

                if (setResult == ModBusReturnResult.ControlSucceed)
                {
                    if (Language == "zh-CN")
                    {
                        this.infoMsg = String.Format("[{0},{1}] 设置设备[{2}]电压成功", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        this.infoMsg = String.Format(" [{0}，{1}]設定設備[{2}]電壓成功 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        this.infoMsg = String.Format(" [{0}, {1}] set device [{2}] voltage successfully ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    this.SetrichTextBox(this.infoMsg);
                }
                else
                {
                    if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTG)
                    {
                        FindConrolChangeDisplay(ch_titleControls[chIndex], "textBox8", _deviceObj[chIndex].FTGObject.GET_VI_VOLT_RANGER()[1].ToString());
                    }
                    else if (_deviceObj[chIndex].PowerDeviceType == FTEngineeringType.FTB)
                    {
                        FindConrolChangeDisplay(ch_titleControls[chIndex], "textBox8", _deviceObj[chIndex].FTBObject.GET_VI_VOLT_RANGER()[1].ToString());
                    }

                    if (Language == "zh-CN")
                    {
                        this.errorMsg = String.Format("[{0},{1}] 设置设备[{2}]电压失败", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        this.errorMsg = String.Format(" [{0}，{1}]設定設備[{2}]電壓失敗 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        this.errorMsg = String.Format(" [{0}, {1}] failed to set device [{2}] voltage ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), _deviceObj[chIndex].PowerDeviceIp);
                    }
                    this.SetrichTextBox(this.errorMsg);
                    this.SetTextLighColor(this.errorMsg, Color.Red);

                }

            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// Broadcast search: builds a discovery frame for the configured server id, starts the
        /// receiver, sends the frame and returns. RecvThread completes the connections.
        /// </summary>
        private void SearchDevice()
        {
            try
            {
                // The configured id is cast to byte, so values above 255 wrap; 257 becomes 1.
                byte sId = (byte)int.Parse(XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//ServerId", "Id"));//serverId
                // This wrapper only builds the frame; it is never connected.
                FTGWapper fTGWapper = new FTGWapper();
                fTGWapper.SetConnType(1);
                if (client == null)
                {
                    if (!string.IsNullOrEmpty(appConfig.LocalAddress))
                    {
                        client = new UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(appConfig.LocalAddress), 0));

                    }
                    else
                    {
                        client = new UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0));
                    }
                }
                // Discovery goes to the search address of Link_config.xml (shipped: the limited
                // broadcast address) on port 7000, the same port the device connections open to below.
                IPEndPoint iep = new IPEndPoint(IPAddress.Parse(XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//SearchAddress", "Ip")), 7000);
                byte[] tBuff = null;

                //开始接收搜索设备
                Thread m_recvThread = new Thread(RecvThread);
                m_recvThread.IsBackground = true;
                m_recvThread.Start(client);

                fTGWapper.ServerId = (byte)sId;
                string ip = "";

                // The frame comes from GetRadioData, and its hex form is printed to the console
                // before sending.
                tBuff = fTGWapper.GetRadioData();
                {

                    ip = Zalterel.Power.ProductManagementPlatform.MELRIRO.DataConvert.bytesToHexString(tBuff);
                    System.Console.WriteLine(ip);
                    client.Send(tBuff, tBuff.Length, iep);
                    // Pauses 200 ms on the UI thread after sending.
                    System.Threading.Thread.Sleep(200);
                    fTGWapper = null;
                }
            }
            catch
            {
                this.toolStripButton1.Enabled = true;
                this.toolStripButton6.Enabled = false;
                this.panel3.Visible = false;
                if (Language == "zh-CN")
                {
                    MessageBox.Show("查找设备出现异常，请正确设置PC机IP");
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show(" 查找設備出現異常，請正確設定PC機IP ");
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" If there is an exception in finding the device, please set the PC IP correctly ");
                }
            }
        }

        /// <summary>
        /// Collects discovery replies for 5 s, sorts them by the last address octet, connects to
        /// each device, loads the tiles and turns polling on. If no replies arrive, it logs an
        /// error and resets the UI.
        /// </summary>
        private void RecvThread(object client)
        {
            try
            {
                UdpClient udpClient = client as UdpClient;
                // Short timeouts make Receive give up every 100 ms, so the 5 s deadline is checked
                // even when no device answers.
                udpClient.Client.SendTimeout = 100;
                udpClient.Client.ReceiveTimeout = 100;
                IPEndPoint iep = new IPEndPoint(IPAddress.Any, 0);
                List<TmpDevice> NewDeviceList = new List<TmpDevice>();
                DateTime first = DateTime.Now;
                while ((DateTime.Now - first).TotalSeconds <= 5)
                {
                    try
                    {
                        // A timeout throws, gets printed, and the loop continues. Each reply adds
                        // an entry, so a device that answers twice is listed twice.
                        byte[] tBuff = udpClient.Receive(ref iep);
                        if (tBuff != null)
                        {

                            TmpDevice lc = new TmpDevice();
                            // The first reply byte is taken as the device's server id, and the
                            // sender address as its IP.
                            lc.ServerId = tBuff[0];
                            lc.PowerDeviceIp = iep.Address.ToString();
                            NewDeviceList.Add(lc);
                            // Invoke waits for the banner update. lc is new for each reply, so
                            // each update shows its own address.
                            this.Invoke((MethodInvoker)delegate
                            {
                                if (Language == "zh-CN")
                                {
                                    label1.Text = string.Format("找到设备{0}", lc.PowerDeviceIp);
                                }
                                else if (Language == "zh-CHT")
                                {
                                    label1.Text = string.Format("找到設備{0}", lc.PowerDeviceIp);
                                }
                                else if (Language == "en-US")
                                {
                                    label1.Text = string.Format(" Find device {0}", lc.PowerDeviceIp);
                                }
                            });

                        }
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                    }
                }
                if (NewDeviceList.Count > 0)
                {

                    // Exchange sort on the last octet in ascending order, swapping IP and server
                    // id together: .20, .5, .12 becomes .5, .12, .20. Only the last octet is
                    // compared.
                    for (int i = 0; i < NewDeviceList.Count; i++)
                    {
                        for (int j = i + 1; j < NewDeviceList.Count; j++)
                        {

                            int numCompArrayFirst = int.Parse(NewDeviceList[i].PowerDeviceIp.Split('.')[3]);
                            int numCompArraySecond = int.Parse(NewDeviceList[j].PowerDeviceIp.Split('.')[3]);
                            if (numCompArrayFirst > numCompArraySecond)
                            {
                                string pip = NewDeviceList[i].PowerDeviceIp;
                                byte p_serverId = NewDeviceList[i].ServerId;
                                NewDeviceList[i].PowerDeviceIp = NewDeviceList[j].PowerDeviceIp;
                                NewDeviceList[i].ServerId = NewDeviceList[j].ServerId;
                                NewDeviceList[j].PowerDeviceIp = pip;
                                NewDeviceList[j].ServerId = p_serverId;
                            }
                        }

                    }
                    // New arrays replace any left from an earlier search; the poll threads stay
                    // idle until GetDisplaySwitch is set below.
                    this.ch_titleControls = new CH_TitleDisplayControl[NewDeviceList.Count];
                    this._deviceObj = new DeviceObject[NewDeviceList.Count];
                    for (int i = 0; i < NewDeviceList.Count; i++)
                    {
                        _deviceObj[i] = new DeviceObject();
                        _deviceObj[i].DeviceNumber = i + 1;
                        _deviceObj[i].ServerId = NewDeviceList[i].ServerId;
                        _deviceObj[i].PowerDeviceIp = NewDeviceList[i].PowerDeviceIp;
                        _deviceObj[i].LocalIp = this.appConfig.LocalAddress;
                        // Every device starts as FTG; the version reply below can turn it into
                        // FTB.
                        _deviceObj[i].PowerDeviceType = FTEngineeringType.FTG;
                        _deviceObj[i].FTGObject = new FTGWapper();
                        _deviceObj[i].FTGObject.ServerId = NewDeviceList[i].ServerId;
                        _deviceObj[i].FTGObject.SetConnType(1);
                        _deviceObj[i].ConnType = 1;
                        _deviceObj[i].FTGObject.EnableDebugLog = true;
                        // Connects from appConfig's local address and port to the device on port
                        // 7000.
                        if (_deviceObj[i].FTGObject.OpenConn(this.appConfig.LocalAddress, this.appConfig.LocalPort,
                            _deviceObj[i].PowerDeviceIp, 7000))
                        {
                            _deviceObj[i].OnlineState = true;
                            string s2 = _deviceObj[i].FTGObject.GET_MACHINE_VERSION();
                            // An FTB reply frees the FTG wrapper and opens an FTB wrapper to the
                            // same address.
                            if (!s2.ToUpper().Trim().Contains("FTG") && s2.ToUpper().Trim().Contains("FTB"))
                            {
                                _deviceObj[i].FTGObject.DisConnection();
                                _deviceObj[i].FTGObject.FreeObject();
                                _deviceObj[i].FTBObject = new FTBWapper();
                                _deviceObj[i].PowerDeviceType = FTEngineeringType.FTB;
                                _deviceObj[i].FTBObject.ServerId = NewDeviceList[i].ServerId;
                                _deviceObj[i].FTBObject.SetConnType(1);
                                _deviceObj[i].ConnType = 1;
                                _deviceObj[i].FTBObject.EnableDebugLog = true;
                                _deviceObj[i].FTBObject.OpenConn(this.appConfig.LocalAddress, this.appConfig.LocalPort,
                            _deviceObj[i].PowerDeviceIp, 7000);
                            }
                        }
                        else
                        {
                            // A device that cannot be opened still gets a tile, but the poll
                            // threads skip it while OnlineState is false.
                            _deviceObj[i].OnlineState = false;
                        }
                    }
                    // This runs on the receive thread. LoadDeviceToForm adds the title controls
                    // through Invoke, and the tile helpers post their changes to the UI thread.
                    this.LoadDeviceToForm();//将控制器添加进来
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.panel3.Visible = false;
                        this.toolStripButton6.Enabled = true;
                        this.toolStripButton2.Enabled = true;
                        this.toolStripButton5.Enabled = true;
                        this.断开DToolStripMenuItem.Enabled = true;
                        this.打开OToolStripMenuItem.Enabled = false;
                    });
                    // Set after the tiles are in place, so the poll threads see filled arrays.
                    GetDisplaySwitch = true;//打开读取开关
                }
                else
                {
                    if (Language == "zh-CN")
                    {
                        errorMsg = string.Format("[{0},{1}] 未找到任何设备，请检查配置项目与设备配置", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());
                    }
                    else if (Language == "zh-CHT")
                    {
                        errorMsg = string.Format("[{0},{1}]  未找到任何設備，請檢查配寘項目與設備配置 ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());
                    }
                    else if (Language == "en-US")
                    {
                        errorMsg = string.Format("[{0},{1}]  No device found, please check the configuration item and device configuration ", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());
                    }
                    // Logging posts to the UI thread, while the button reset is done through
                    // Invoke.
                    this.SetrichTextBox(errorMsg);
                    this.SetTextLighColor(errorMsg, Color.Red);
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.toolStripButton1.Enabled = true;
                        this.toolStripButton6.Enabled = false;
                        this.panel3.Visible = false;
                    });
                }
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// Appends a line to the log tab.
        /// </summary>
        private void SetrichTextBox(string value)
        {
            // Called from the poll and receive threads too: those post it to the UI thread and
            // go on without waiting, so a start that waits on the UI thread for the state poll
            // still sees it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(SetrichTextBox), value);
                return;
            }
            // Once the log passes 30 lines, it is cleared before the new line is added, so it
            // holds at most about 31 lines.
            if (this.richTextBox1.Lines.Length > 30)
            {
                this.richTextBox1.Clear();
            }
            // The caret moves to the end and the box scrolls there before the append, so the new
            // line comes into view.
            this.richTextBox1.Focus();
            this.richTextBox1.Select(this.richTextBox1.TextLength, 0);
            this.richTextBox1.ScrollToCaret();
            this.richTextBox1.AppendText(value + Environment.NewLine);
        }

        /// <summary>
        /// Marks every place strKey appears in the log in bold, underline and the given color,
        /// including earlier copies of the same message.
        /// </summary>
        private void SetTextLighColor(string strKey, Color disColor)
        {
            // This is posted after the matching SetrichTextBox post, and the UI queue runs them in
            // order, so the text is present when searched.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string, Color>(SetTextLighColor), strKey, disColor);
                return;
            }
            try
            {
                int nStart = 0;
                int MaxLen = this.richTextBox1.Text.Length;
                // Find with no options selects each match it finds, and the style and color below
                // apply to that selection.
                int nLeng = this.richTextBox1.Find(strKey, nStart, MaxLen, 0);
                while (nLeng != -1)
                {
                    richTextBox1.SelectionFont = new Font(richTextBox1.SelectionFont, FontStyle.Bold | FontStyle.Underline);
                    richTextBox1.SelectionColor = disColor;
                    // The search resumes after each match and ends when Find returns -1.
                    nStart = nLeng + strKey.Length;
                    nLeng = this.richTextBox1.Find(strKey, nStart, MaxLen, 0);
                }
            }
            catch
            {

            }
        }

        //关闭设备
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // Cleared first so the poll threads stop at their next check; they test it only at the
            // top of each loop.
            GetDisplaySwitch = false;// 关闭读取开关
            if (_deviceObj != null)
            {
                for (int i = 0; i < _deviceObj.Length; i++)
                {
                    // Each device is marked offline, its wrapper is disconnected and freed, and
                    // its tile is removed. The arrays themselves remain until the next search
                    // replaces them.
                    _deviceObj[i].OnlineState = false;
                    if (_deviceObj[i].PowerDeviceType == FTEngineeringType.FTG)
                    {
                        _deviceObj[i].FTGObject.DisConnection();
                        _deviceObj[i].FTGObject.FreeObject();
                    }
                    else if (_deviceObj[i].PowerDeviceType == FTEngineeringType.FTB)
                    {
                        _deviceObj[i].FTBObject.DisConnection();
                        _deviceObj[i].FTBObject.FreeObject();
                    }
                    this.tabPage1.Controls.Remove(this.ch_titleControls[i]);
                }
                // Back to the unconnected state: connect is enabled, while disconnect and batch
                // start/stop are disabled.
                this.toolStripButton6.Enabled = false;
                this.toolStripButton1.Enabled = true;
                this.toolStripButton2.Enabled = false;
                this.toolStripButton5.Enabled = false;
            }
            // The wave window was opened for one of these devices, so it is closed along with
            // them.
            if (Wave_Show_Form.isShow == true)
            {
                waveShowFrm.Close();
                Wave_Show_Form.isShow = false;
            }
        }

        /// <summary>
        /// 序列信息读取线程
        /// </summary>
        public void ThreadGetDispalyFunction()
        {
            // Loops for the life of the process. While the switch is on, each pass reads every
            // online device, updates its tile, writes file records, and then pads the pass to
            // sleepAllTime.
            while (true)
            {
                if (GetDisplaySwitch)
                {
                    try
                    {
                        DateTime datetime_first = DateTime.Now;
                        for (int i = 0; i < _deviceObj.Length; i++)
                        {
                            if (_deviceObj[i].OnlineState)
                            {
                                // A null result from GET_DISPLAY_DATA counts as a failed read.
                                float[] displayValue = new float[5];
                                if (_deviceObj[i].PowerDeviceType == FTEngineeringType.FTG)
                                {
                                    displayValue = _deviceObj[i].FTGObject.GET_DISPLAY_DATA();
                                }
                                else if (_deviceObj[i].PowerDeviceType == FTEngineeringType.FTB)
                                {
                                    displayValue = _deviceObj[i].FTBObject.GET_DISPLAY_DATA();
                                }
                                // Retries while reads fail and RetryTime is below 5. RetryTime is
                                // reset only when a retry succeeds, so failures add up across
                                // passes. A device that fails every read reaches 5 within its
                                // first pass.
                                while (displayValue == null && _deviceObj[i].RetryTime < 5)
                                {
                                    if (_deviceObj[i].PowerDeviceType == FTEngineeringType.FTG)
                                    {
                                        displayValue = _deviceObj[i].FTGObject.GET_DISPLAY_DATA();
                                    }
                                    else if (_deviceObj[i].PowerDeviceType == FTEngineeringType.FTB)
                                    {
                                        displayValue = _deviceObj[i].FTBObject.GET_DISPLAY_DATA();
                                    }
                                    if (displayValue == null)
                                    {
                                        _deviceObj[i].RetryTime++;
                                    }
                                    else
                                    {
                                        _deviceObj[i].RetryTime = 0;
                                    }
                                }
                                // At 5 the device is taken offline and its tile disabled. It stays
                                // that way until a new search builds a new DeviceObject.
                                if (_deviceObj[i].RetryTime >= 5)
                                {
                                    string retryStr = string.Empty;
                                    if (Language == "zh-CN")
                                    {
                                        retryStr = string.Format("系统提示: [与设备{0}通信多次失败,现在断开与设备的连接]", _deviceObj[i].PowerDeviceIp);
                                    }
                                    else if (Language == "zh-CHT")
                                    {
                                        retryStr = string.Format("系统提示: [与设备{0}通信多次失败,现在断开与设备的连接]", _deviceObj[i].PowerDeviceIp);
                                    }
                                    else if (Language == "en-US")
                                    {
                                        retryStr = string.Format(" System prompt: [Communication with device {0} has failed multiple times, now disconnect from the device] ", _deviceObj[i].PowerDeviceIp);
                                    }
                                    this.SetrichTextBox(retryStr);
                                    this.SetTextLighColor(retryStr, Color.Red);
                                    _deviceObj[i].OnlineState = false;
                                    // Invoke waits, so the captured i is still this device's index
                                    // when the delegate runs.
                                    this.Invoke((MethodInvoker)delegate { ch_titleControls[i].Enabled = false; });
                                    // Without data, the device is skipped for this pass.
                                    if (displayValue == null)
                                    {
                                        continue;
                                    }
                                }
                                // Elements 0, 1 and 2 are shown as voltage, current and power with
                                // three decimals, so 12.5 becomes "12.500".
                                FindConrolChangeDisplay(ch_titleControls[i], "lb_Volt1", displayValue[0].ToString("f3"));
                                FindConrolChangeDisplay(ch_titleControls[i], "lb_Current1", displayValue[1].ToString("f3"));
                                FindConrolChangeDisplay(ch_titleControls[i], "lb_power", displayValue[2].ToString("f3"));
                                if (i == 1 && _deviceObj[i].OnOffState)
                                {
                                    Console.WriteLine("i={0},Allow_WriteData={1},OnOffState={2}", i, _deviceObj[i].Allow_WriteData, _deviceObj[i].OnOffState);
                                }
                                // Records are written only while writes are allowed and the last
                                // poll says ON. When the poll reports OFF with writes still
                                // allowed, the flag is cleared and the file closed, once per run.
                                if (_deviceObj[i].Allow_WriteData && _deviceObj[i].OnOffState)
                                {
                                    WriteTestFiFoDataToFile(i, displayValue[0], displayValue[1]);
                                }
                                else if (_deviceObj[i].Allow_WriteData && !_deviceObj[i].OnOffState)
                                {
                                    _deviceObj[i].Allow_WriteData = false;
                                    _deviceObj[i].TestFilefFfoObject.CloseFile();
                                }
                            }
                        }
                        // Pads each pass to sleepAllTime: with a 100 ms target and a 35 ms pass,
                        // SystemTimerClass.timer_ is asked for the remaining 65 ms. A pass at or
                        // over the target, or one measured as 0 ms, gets no padding.
                        DateTime datetime_second = DateTime.Now;
                        int intReadTime = (int)((datetime_second - datetime_first).TotalMilliseconds);
                        if (intReadTime > 0 && intReadTime < this.sleepAllTime)
                        {
                            SystemTimerClass systemTimerClass = new SystemTimerClass();
                            systemTimerClass.timer_(this.sleepAllTime - intReadTime);
                        }
                    }
                    catch (Exception ex)
                    {
                        FormSysMessage.ShowException(ex);
                    }
                }
                // Keeps the loop from spinning at full speed while the switch is off.
                Thread.Sleep(1);
            }
        }


        /// <summary>
        /// 读取状态线程
        /// </summary>
        public void ThreadGetDeviceStateFunction()
        {
            // Uses the same gating as the display thread. Each pass reads the status register of
            // every online device, decodes it in ChangeDisply, and then sleeps 700 ms.
            while (true)
            {
                if (GetDisplaySwitch)
                {
                    try
                    {

                        for (int i = 0; i < _deviceObj.Length; i++)
                        {
                            if (_deviceObj[i].OnlineState)
                            {
                                int stateData = 0;
                                if (_deviceObj[i].PowerDeviceType == FTEngineeringType.FTG)
                                {
                                    stateData = _deviceObj[i].FTGObject.GET_STATE_REGSITER1();
                                }
                                else if (_deviceObj[i].PowerDeviceType == FTEngineeringType.FTB)
                                {
                                    stateData = _deviceObj[i].FTBObject.GET_STATE_REGSITER1();
                                }
                                // Decoding updates the DeviceObject fields that the start, stop,
                                // mode and edit handlers read.
                                ChangeDisply(stateData, _deviceObj[i], i);
                            }
                        }
                        Thread.Sleep(700);
                    }
                    catch (Exception ex)
                    {
                        FormSysMessage.ShowException(ex);
                    }
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// 将chIndex设备测试值写入到FIFO文件中
        /// 数据结构
        /// 电压  电流 功率
        /// 4byte+4byte+4byte=12byte
        /// </summary>
        /// <param name="arrInx"></param>
        /// <param name="voltArray"></param>
        /// <param name="currArray"></param>
        private void WriteTestFiFoDataToFile(int arrInx, float voltArray, float currArray)
        {

            // Each record is 12 bytes: voltage, current and their product, 4 bytes each, in that
            // order.
            byte[] bufferdata = new byte[12];

            byte[] voltData = new byte[4];
            // Each float goes through FloatToIntString and strToToHexByte, and the first 4 bytes
            // of the result are copied into its slot.
            voltData = DataConvert.strToToHexByte(DataConvert.FloatToIntString(voltArray));
            for (int j = 0; j < 4; j++)
            {
                bufferdata[j] = voltData[j];
            }
            byte[] currData = new byte[4];
            currData = DataConvert.strToToHexByte(DataConvert.FloatToIntString(currArray));
            for (int j = 0; j < 4; j++)
            {
                bufferdata[4 + j] = currData[j];
            }
            byte[] mulData = new byte[4];
            // Power is computed here as voltage × current rather than taken from the device's
            // power reading, so 2.0 V and 1.5 A give 3.0.
            mulData = DataConvert.strToToHexByte(DataConvert.FloatToIntString(voltArray * currArray));
            for (int j = 0; j < 4; j++)
            {
                bufferdata[8 + j] = mulData[j];
            }

            // Hands the record to this device's data file object, which was opened when output
            // started.
            _deviceObj[arrInx].TestFilefFfoObject.Write_FIFO_DATA(bufferdata);

        }

        /// <summary>
        /// 改变显示状态
        /// </summary>
        /// <param name="stateData"></param>
        /// <param name="_devObject"></param>
        /// <param name="ch_index"></param>
        private void ChangeDisply(int stateData, DeviceObject _devObject, int ch_index)
        {
            // Decodes a status register value into OnOffState, ProctedState and TestMode on the
            // DeviceObject, and shows the mode and state text on the tile.
            try
            {
                string newState = stateData.ToString();
                // Converts the decimal text to binary digits.
                string bit32 = DataConvert.ConvertString(newState, 10, 2);

                // Binary text longer than 32 digits keeps only its last 16.
                if (bit32.Length > 32)
                {
                    bit32 = bit32.Substring(bit32.Length - 16, 16);
                }
                // Padded to 32 characters, because the fixed offsets below rely on that length.
                bit32 = DataConvert.PatingStr(bit32, 32);

                // The last character, counting the rightmost as bit 0, is the output on/off flag.
                _devObject.OnOffState = bit32.Substring(bit32.Length - 1, 1) == "1" ? true : false;
                if (_devObject.PowerDeviceType == FTEngineeringType.FTG)
                {
                    // FTG: characters 16 to 20 are bits 15 to 11 (the protection code, 0 to 31),
                    // and characters 23 to 27 are bits 8 to 4 (the mode code). For example, 33 =
                    // 100001 in binary gives ON, protection 0 and mode 00010 = 2, shown as SEQ.
                    _devObject.ProctedState = int.Parse(DataConvert.ConvertString(bit32.Substring(16, 5), 2, 10));
                    _devObject.TestMode = int.Parse(DataConvert.ConvertString(bit32.Substring(bit32.Length - 9, 5), 2, 10));
                    // TestMode is stored before the name lookup, so a code with no name still
                    // reaches the handlers. The lookup then throws into the catch, and the tile's
                    // text stays as it was.
                    FindConrolChangeDisplay(ch_titleControls[ch_index], "lb_temp2", FTG_testModeDic[_devObject.TestMode]);

                    // Tile state text priority: a protection code in red, otherwise ON, otherwise
                    // OFF, both in white.
                    if (_devObject.ProctedState > 0)
                    {
                        FindConrolChangeColor(ch_titleControls[ch_index], "lb_capa1", Color.Red);
                        FindConrolChangeDisplay(ch_titleControls[ch_index], "lb_capa1", FTG_protectedState[_devObject.ProctedState]);
                    }
                    else if (_devObject.OnOffState)
                    {
                        FindConrolChangeColor(ch_titleControls[ch_index], "lb_capa1", Color.White);
                        FindConrolChangeDisplay(ch_titleControls[ch_index], "lb_capa1", "ON");
                    }
                    else
                    {
                        FindConrolChangeColor(ch_titleControls[ch_index], "lb_capa1", Color.White);
                        FindConrolChangeDisplay(ch_titleControls[ch_index], "lb_capa1", "OFF");
                    }
                }
                else if (_devObject.PowerDeviceType == FTEngineeringType.FTB)
                {
                    // FTB: characters 10 to 15 are bits 21 to 16 (a 6-bit protection code), and
                    // characters 20 to 24 are bits 11 to 7 (the mode code). For example, 393857 =
                    // 6 × 65536 + 5 × 128 + 1 gives ON, mode 5 (RAMP) and protection 6, shown as
                    // OC in red.
                    _devObject.ProctedState = int.Parse(DataConvert.ConvertString(bit32.Substring(10, 6), 2, 10));
                    _devObject.TestMode = int.Parse(DataConvert.ConvertString(bit32.Substring(bit32.Length - 12, 5), 2, 10));
                    FindConrolChangeDisplay(ch_titleControls[ch_index], "lb_temp2", FTB_testModeDic[_devObject.TestMode]);
                    if (_devObject.ProctedState > 0)
                    {
                        FindConrolChangeColor(ch_titleControls[ch_index], "lb_capa1", Color.Red);
                        FindConrolChangeDisplay(ch_titleControls[ch_index], "lb_capa1", FTB_protectedState[_devObject.ProctedState]);
                    }
                    else if (_devObject.OnOffState)
                    {
                        FindConrolChangeColor(ch_titleControls[ch_index], "lb_capa1", Color.White);
                        FindConrolChangeDisplay(ch_titleControls[ch_index], "lb_capa1", "ON");
                    }
                    else
                    {
                        FindConrolChangeColor(ch_titleControls[ch_index], "lb_capa1", Color.White);
                        FindConrolChangeDisplay(ch_titleControls[ch_index], "lb_capa1", "OFF");
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }


        /// <summary>
        /// Stops output on every device, disconnects, aborts both poll threads and ends the
        /// process.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Before any search, ch_titleControls is null and the loop throws into the empty
                // catch. Each stop acts only on devices polled as ON.
                for (int i = 0; i < this.ch_titleControls.Length; i++)
                {
                    this.MainForm_StopTestEvent(i);
                }
            }
            catch
            {

            }
            // Performs the same teardown as the disconnect button.
            this.toolStripButton6_Click(null, null);
            if (GetDeviceDisplayThread != null)
            {
                // Both threads are aborted together. The null check covers only the display
                // thread, since Load creates both.
                GetDeviceDisplayThread.Abort();
                GetDeviceDisplayThread = null;
                GetDeviceStateThread.Abort();
                GetDeviceStateThread = null;
            }
            // Exit ends the process at once, whatever foreground threads are still running.
            System.Environment.Exit(0);
        }

        private void 设备配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the history window modeless.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {

            Show_Device_History_Form testDataForm = new Show_Device_History_Form();
            testDataForm.Show();
        }

        /// <summary>
        /// 设置FIFO文件存放路径
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The dialog's event updates FIFO_SAVE_PATCH and logs the change in blue.
            Set_SaveFIFO_Patch_Form set_saveFrm = new Set_SaveFIFO_Patch_Form();
            set_saveFrm.SetFIFOSavePatchEvent += new Set_SaveFIFO_Patch_Form.SetFIFOSavePatchDelegate(set_saveFrm_SetFIFOSavePatchEvent);
            set_saveFrm.ShowDialog();

        }

        /// <summary>
        /// Sets the folder used the next time output starts; files already open keep their folder.
        /// </summary>
        private void set_saveFrm_SetFIFOSavePatchEvent(string filePatch)
        {
            FIFO_SAVE_PATCH = filePatch;
            if (Language == "zh-CN")
            {
                infoMsg = string.Format("系统提示:[测试数据文件存放路径发生改变，现路径为{0}]", FIFO_SAVE_PATCH);
            }
            else if (Language == "zh-CHT")
            {
                infoMsg = string.Format(" 系統提示：[測試資料檔案存放路徑發生改變，現路徑為{0}] ", FIFO_SAVE_PATCH);
            }
            else if (Language == "en-US")
            {
                infoMsg = string.Format("System prompt: [the storage path of test data file has changed, and now the path is {0}]", FIFO_SAVE_PATCH);
            }
            this.SetrichTextBox(infoMsg);
            this.SetTextLighColor(infoMsg, Color.Blue);
        }

        /// <summary>
        ///启动设备
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {

            try
            {
                // Starts every device whose tile has checkBox1 ticked, one after another on the UI
                // thread, so each start can block for its wait and dialogs. An exception ends the
                // loop for the remaining devices.
                for (int i = 0; i < ch_titleControls.Length; i++)
                {
                    if (this.GetCheckBoxState(ch_titleControls[i], "checkBox1"))
                    {
                        this.MainForm_StartTestEvent(i);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        ///关闭设备
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops every ticked device; as with start, an exception skips the remaining ones.
                for (int i = 0; i < ch_titleControls.Length; i++)
                {

                    if (this.GetCheckBoxState(ch_titleControls[i], "checkBox1"))
                    {
                        this.MainForm_StopTestEvent(i);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The menu items reuse the toolbar handlers.
        /// </summary>
        private void 打开OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton1_Click(null, null);
        }

        private void 断开DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton6_Click(null, null);
        }

        private void 通信设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton10_Click(null, null);
        }

        private void 查询历史数据DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton9_Click(null, null);
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm aboutBox = new AboutForm();
            aboutBox.ShowDialog();
        }

        #region 多语言实现
        /// <summary>
        /// Switches to English. It stores the setting, tells MultiLanguage, reloads the open forms'
        /// resources and relabels the tiles. It then sets the window state to Normal and back to
        /// redo the layout.
        /// </summary>
        private void 英语EnglishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties.Settings.Default.DefaultLanguage = "en-US";
            Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties.Settings.Default.Save();
            MultiLanguage.SetDefaultLanguage("en-US");
            this.Language = "en-US";
            // Only forms that LoadAll knows by name are reloaded.
            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            this.SetUserControlLange();
            // Going through Normal re-runs the layout when the window was maximized or minimized;
            // a window already in Normal sees no change.
            FormWindowState wst = this.WindowState;
            this.WindowState = FormWindowState.Normal;
            this.WindowState = wst;
        }

        /// <summary>
        /// Simplified Chinese counterpart of the English handler.
        /// </summary>
        private void 中文ChineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties.Settings.Default.DefaultLanguage = "zh-CN";
            Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties.Settings.Default.Save();
            MultiLanguage.SetDefaultLanguage("zh-CN");
            this.Language = "zh-CN";
            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            this.SetUserControlLange();
            FormWindowState wst = this.WindowState;
            this.WindowState = FormWindowState.Normal;
            this.WindowState = wst;
        }

        /// <summary>
        /// Traditional Chinese counterpart; the stored code is "zh-CHT", the value the message
        /// branches test for.
        /// </summary>
        private void zhTWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties.Settings.Default.DefaultLanguage = "zh-CHT";
            Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties.Settings.Default.Save();
            MultiLanguage.SetDefaultLanguage("zh-CHT");
            this.Language = "zh-CHT";
            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            this.SetUserControlLange();
            FormWindowState wst = this.WindowState;
            this.WindowState = FormWindowState.Normal;
            this.WindowState = wst;
        }
        /// <summary>
        /// Matches forms by their Name text. A form named "AboutBox1" gets the AboutForm resources,
        /// and unlisted forms are left as they are.
        /// </summary>
        private void LoadAll(Form form)
        {
            if (form.Name == "MainForm")
            {
                MultiLanguage.LoadLanguage(form, typeof(MainForm));
            }
            else if (form.Name == "AboutBox1")
            {
                MultiLanguage.LoadLanguage(form, typeof(AboutForm));
            }
            else if (form.Name == "AddProjectNameForm")
            {
                MultiLanguage.LoadLanguage(form, typeof(AddProjectNameForm));
            }
        }
        #endregion

        /// <summary>
        /// Does the same as the save path toolbar button.
        /// </summary>
        private void 测试数据保存设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set_SaveFIFO_Patch_Form set_saveFrm = new Set_SaveFIFO_Patch_Form();
            set_saveFrm.SetFIFOSavePatchEvent += new Set_SaveFIFO_Patch_Form.SetFIFOSavePatchDelegate(set_saveFrm_SetFIFOSavePatchEvent);
            set_saveFrm.ShowDialog();
        }

        /// <summary>
        /// Writes the tile captions in the current language and returns at once before any search.
        /// An unknown language leaves the captions unchanged.
        /// </summary>
        private void SetUserControlLange()
        {
            if (_deviceObj == null) return;
            for (int i = 0; i < this._deviceObj.Length; i++)
            {
                if (Language == "zh-CN")
                {
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label7", "设备型号:");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label33", "回显电压(V):");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label29", "回显电流(A):");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label32", "回显功率(W):");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label31", "模式:");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label45", "状态:");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label3", "设备IP::");
                }
                else if (Language == "zh-CHT")
                {
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label7", "設備型號:");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label33", "回顯電壓(V):");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label29", "回顯電流(A):");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label32", "回顯功率(W):");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label31", "模式:");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label45", "狀態::");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label3", " 設備IP: :");
                }
                else if (Language == "en-US")
                {
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label7", "Device Model:");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label33", "Voltage(V):");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label29", "Current(A):");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label32", "Power(W):");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label31", "Mode:");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label45", "State:");
                    this.FindConrolChangeDisplay(ch_titleControls[i], "label3", "IP Address:");
                }
            }
        }

        private void 语言LToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the project editor with no device.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            CreateNowTestProject createProjFrm = new CreateNowTestProject(null);
            createProjFrm.ShowDialog();
        }

        /// <summary>
        /// Opens FTGHELP.pdf from the application folder with the program registered for that file
        /// type.
        /// </summary>
        private void 用户手册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath.ToString() + "\\FTGHELP.pdf");
        }

        /// <summary>
        /// The toolbar help button opens the same manual.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath.ToString() + "\\FTGHELP.pdf");
        }

        /// <summary>
        /// The connect handler reads FIFO_Speed from Link_config.xml each time it runs, so
        /// sleepAllTime changes only on connect.
        /// </summary>
        private void 采样频率设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Get_Data_FreqSetForm getdata_freqFrm = new Get_Data_FreqSetForm();
            getdata_freqFrm.ShowDialog();
        }
    }
}
