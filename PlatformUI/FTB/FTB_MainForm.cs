/*
 * Shows the live state and readings of one device channel in a maximized form. On load it reads
 * the refresh period from Link_config.xml, sets up a three-curve ZedGraph chart, fills the mode
 * and protection name tables, reads device info and settings, and starts a background display
 * thread. Each period that thread polls the display values and the state register. It decodes the
 * register into on/off, protection and test-mode fields on the shared device object, then posts
 * label, chart and log updates to the UI thread with BeginInvoke. Closing the form turns the
 * thread's switch off, waits about one period, then aborts and joins the thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;
using System.Windows.Forms;
using System.Collections.Generic;
using ZedGraph;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using DataConvert = Zalterel.Power.ProductManagementPlatform.MELRIRO.DataConvert;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    public partial class FTB_MainForm : Form
    {
        /// <summary>
        /// Shows the test-mode name looked up from the decoded state register on each display pass.
        /// </summary>
        private System.Windows.Forms.Label lb_StateTestMode;

        /// <summary>
        /// Culture name read from settings in LoadDeviceConfigInfo. It picks the language of the
        /// disconnect message and chart titles; for any value other than zh-CN, zh-CHT or en-US
        /// those texts are not set.
        /// </summary>
        private string Language = string.Empty;
        /// <summary>
        /// Maps the 5-bit test-mode field of the state register to a display name. It is filled
        /// once in LoadSystemData before the display thread starts, and it is looked up on every
        /// pass.
        /// </summary>
        private Dictionary<int, string> FTB_testModeDic = new Dictionary<int, string>();
        /// <summary>
        /// Maps the 6-bit protection field of the state register to a name; it is looked up only
        /// when that field is above zero.
        /// </summary>
        private Dictionary<int, string> FTB_protectedState = new Dictionary<int, string>();

        private string infoMsg = string.Empty;
        /// <summary>
        /// Read from the patch attribute of the FIFO_Save element during load.
        /// </summary>
        private string FIFO_SAVE_PATCH = string.Empty;

        /// <summary>
        /// Point lists shared with the curves made in ShowZedLine: list1 is voltage, list2 current
        /// and list3 power. Adding to them in ShowLine adds points to the chart, and ClearLine
        /// empties them in place.
        /// </summary>
        private PointPairList list1 = new PointPairList();
        private PointPairList list2 = new PointPairList();
        private PointPairList list3 = new PointPairList();

        /// <summary>
        /// Refresh period of the display thread in milliseconds; it stays 100 unless
        /// Link_config.xml selects another speed. It also sets how long FormClosing blocks before
        /// aborting the thread.
        /// </summary>
        private int sleepAllTime = 100;//每次显示的刷新的时间

        /// <summary>
        /// Time of the first plotted point. ShowLine sets it when xtag is 0 and measures later x
        /// values from it.
        /// </summary>
        private DateTime startTime = DateTime.Now; //曲线开始默认时间

        public FTB_MainForm(int _chId, DeviceObject devObj)
        {
            // Only stores the channel index and device object; device reads and the display thread
            // start in the Load handler.
            InitializeComponent();
            _ChIndex = _chId;
            this.devObject = devObj;
        }

        private void LoadSystemData()
        {
            // Both dictionaries must be filled before the thread starts, because every pass looks
            // up names in them. Dictionary.Add throws on a duplicate key, so this method can run
            // only once per form.
            InitFTB_TestModeDictionary();//模式状态
            InitFTB_ProtectedStateDictionary();//驱动器包护状态
            //载入设备信息
            LoadDeviceInfo();
            //载入设备配置信息
            LoadDeviceConfigInfo();
            // The thread is started before the switch is set; until the switch is on, each loop
            // turn only sleeps 1 ms and reads nothing.
            this.GetDeviceDisplayThread = new Thread(new ThreadStart(ThreadGetDispalyFunction));
            this.GetDeviceDisplayThread.Start();
            this.GetDisplaySwitch = true;
        }

        private void FTB_MainForm_Load(object sender, EventArgs e)
        {
            //形状窗体
            this.WindowState = FormWindowState.Maximized;

            // Setting a page's Parent to null takes it out of its tab control. The four mode
            // labels stay hidden until the display thread shows them for CHAR, DISC, SEQ or
            // BATINIT.
            tabPage11.Parent = null;
            tabPage10.Parent = null;
            label56.Visible = false;
            label132.Visible = false;
            label133.Visible = false;
            label136.Visible = false;

            // Speed index 0 to 6 maps to refresh periods from 100 ms to 60 s; for example, Speed 2
            // gives 1000 ms, and any other number keeps 100 ms. int.Parse throws if the attribute
            // is missing or not a number, which ends the rest of this handler.
            int sp = int.Parse(XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Speed", "Speed"));
            switch (sp)
            {
                case 0:
                    sleepAllTime = 100;
                    break;
                case 1:
                    sleepAllTime = 200;
                    break;
                case 2:
                    sleepAllTime = 1000;
                    break;
                case 3:
                    sleepAllTime = 5000;
                    break;
                case 4:
                    sleepAllTime = 10000;
                    break;
                case 5:
                    sleepAllTime = 30000;
                    break;
                case 6:
                    sleepAllTime = 60000;
                    break;
                default:
                    break;
            }
            // Builds the chart curves before the display thread starts, so ShowLine finds them on
            // its first call.
            ShowZedLine();
            // The display thread posts its label, chart and log box changes to the UI thread
            // (BeginInvoke), so it never waits for that thread.
            Control.CheckForIllegalCrossThreadCalls = false;

            lb_StateProtect.Visible = false;

            // The window title is the machine version followed by the device number.
            this.Text = devObject.FTBObject.GET_MACHINE_VERSION();
            this.Text = this.Text + string.Format("----Device Number{0}", devObject.DeviceNumber.ToString());
            FIFO_SAVE_PATCH = XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Save", "patch");//数据保存的地址
            // Starts the display thread, so the test-mode read and tab selection below already run
            // while the thread is polling the device.
            LoadSystemData();
            label153.Text = devObject.FTBObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
            // The decoded mode is used directly as the tab index, so the tab order must follow the
            // test-mode numbers. The PV and battery simulation modes are excluded, and a failed
            // read gives 0.
            int TestModeType = GetTestMode();

            if (TestModeType != (int)FTBConst.FTB_testMode.PVINIT && TestModeType != (int)FTBConst.FTB_testMode.BATINIT)
            {
                tabControl2.SelectedIndex = TestModeType;
            }
            if (tabControl2.SelectedIndex == (int)FTBConst.FTB_testMode.Static)
            {
                Load_VIP_SET_DATA();//恒压恒流功率设置值
            }
            ShowFunction();
        }

        // 关闭窗体：停止显示线程（与 FTP_MainForm 相同）；等过一个刷新周期，线程离开读数后再中止
        private void FTB_MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.GetDisplaySwitch = false;
            // Blocks the UI thread for one period plus 500 ms: 600 ms at the default 100 ms, and
            // 60.5 s at speed 6. Abort raises ThreadAbortException in the display thread, and Join
            // waits until that thread has ended.
            System.Threading.Thread.Sleep(this.sleepAllTime + 500);
            this.GetDeviceDisplayThread.Abort();
            this.GetDeviceDisplayThread.Join();
        }

        private void ShowFunction()
        {
            // Bit h of the function word (h = 0 to 23) tells whether the device offers the
            // function whose tab page has Tag h; pages whose bit is clear are detached. The value
            // is turned into a binary string, brought to 32 characters, and bit h is read at index
            // 31 - h, counting from the right end where the lowest bit sits. For example, a word
            // of 5 (binary 101) keeps tags 0 and 2 and removes tag 1.
            string hText = devObject.FTBObject.GET_POWER_FUNCTION().ToString();
            string binString = DataConvert.ConvertString(hText, 10, 2);
            #region 查一次有没有32位
            if (binString.Length > 32)
            {
                binString = binString.Substring(binString.Length - 16, 16);
            }
            binString = DataConvert.PatingStr(binString, 32);
            #endregion
            #region 2012.7.2
            for (int h = 0; h < 24; h++)
            {
                string ss = binString.Substring(31 - h, 1);
                if (ss == "0")
                {
                    foreach (TabPage fPage in tabControl2.TabPages)
                    {
                        // Every page in tabControl2 needs a Tag here, since a null Tag throws on
                        // ToString.
                        if (fPage.Tag.ToString() == h.ToString())
                        {
                            fPage.Parent = null;
                        }
                    }
                }
            }
            #endregion
        }

        #region 显示数据的线程
        public void ThreadGetDispalyFunction()
        {
            // Runs for the life of the form; only the Abort in FormClosing ends it. While the
            // switch is off, each turn only sleeps 1 ms.
            while (true)
            {
                if (this.GetDisplaySwitch)
                {
                    try
                    {
                        // Start time of the pass, used at the end to pad the pass out to
                        // sleepAllTime.
                        DateTime dt1 = DateTime.Now;
                        if (!this.devObject.OnlineState)
                        {
                            // continue jumps straight to the next loop turn, past the 1 ms sleep
                            // at the bottom.
                            continue;
                        }

                        #region 获取回读值
                        float[] floatArray = this.devObject.FTBObject.GET_DISPLAY_DATA();
                        // The retry count is kept on the device object and is reset after a
                        // successful read. Once it reaches 5, the device is marked offline and
                        // the loop at the top skips all further reads.
                        while (floatArray == null && devObject.RetryTime < 5)
                        {
                            floatArray = this.devObject.FTBObject.GET_DISPLAY_DATA();
                            devObject.RetryTime++;
                        }
                        // If every read fails, a single pass makes one read plus five retries (six
                        // reads in all) and ends with RetryTime at 5. A success on any try sets it
                        // back to 0.
                        if (floatArray != null)
                        {
                            devObject.RetryTime = 0;
                        }
                        if (this.devObject.RetryTime >= 5)
                        {

                            string errorMsg = string.Empty;

                            // The message language follows Language. For any other value errorMsg
                            // stays empty, and an empty line is still appended to the log.
                            if (Language == "zh-CN")
                            {
                                errorMsg = string.Format(" 系统提示: [与设备{0}通信多次失败,现在断开与设备的连接] ", devObject.PowerDeviceIp);
                            }
                            else if (Language == "zh-CHT")
                            {
                                errorMsg = string.Format(" 系统提示: [与设备{0}通信多次失败,现在断开与设备的连接] ", devObject.PowerDeviceIp);
                            }
                            else if (Language == "en-US")
                            {
                                errorMsg = string.Format(" System prompt: [Communication with device {0} has failed multiple times, now disconnect from the device] ", devObject.PowerDeviceIp);
                            }
                            // The log update is posted, not waited for, so the thread marks the
                            // device offline right away.
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                SetrichTextBox(errorMsg);
                                SetTextLighColor(errorMsg, Color.Red);
                            });
                            devObject.OnlineState = false;
                            // With no data, the rest of this pass is skipped, as in MainForm.
                            if (floatArray == null)
                            {
                                continue;
                            }
                        }

                        // floatArray is declared inside the loop body, so each posted delegate
                        // keeps the array from its own pass even if it runs after the next read.
                        // Index 0 is voltage and index 1 is current.
                        this.BeginInvoke((MethodInvoker)delegate
                        {
                            lbVolt.Text = floatArray[0].ToString("f3");//保持3位小数
                            lbCurrent.Text = floatArray[1].ToString("f3");
                        });


                        // The register is decoded on this thread. ChangeDisply writes OnOffState,
                        // ProctedState and TestMode to the device object before the code below
                        // reads them.
                        int stateData = this.devObject.FTBObject.GET_STATE_REGSITER1();
                        ChangeDisply(stateData, devObject);
                        #endregion

                        #region 按试样模式显示
                        this.BeginInvoke((MethodInvoker)delegate
                        {
                            try
                            {
                                // The mode is read from devObject when the delegate runs on the UI
                                // thread, which can be after a later pass has changed it. CHAR and
                                // DISC show index 4 with unit Ah plus the run time; SEQ and the
                                // other non-battery modes show index 2 in W.
                                if (this.devObject.TestMode == (int)FTBConst.FTB_testMode.CHAR ||
                                    this.devObject.TestMode == (int)FTBConst.FTB_testMode.DISC)
                                {
                                    label56.Visible = true;
                                    label132.Visible = false;
                                    label133.Visible = false;
                                    label136.Visible = false;
                                    lbPower.Text = floatArray[4].ToString("f3");
                                    label73.Text = "Ah";

                                    // This device read runs on the UI thread inside the delegate.
                                    // The value is treated as milliseconds and formatted by
                                    // GetHHMMSSString.
                                    int runtimers = this.devObject.FTBObject.GET_DISPLAY_RUNTIMES();
                                    label56.Text = GetHHMMSSString(runtimers);
                                }
                                else if (this.devObject.TestMode == (int)FTBConst.FTB_testMode.SEQ)
                                {
                                    label56.Visible = true;
                                    label132.Visible = false;
                                    label133.Visible = false;
                                    label136.Visible = false;
                                    lbPower.Text = floatArray[2].ToString("f3");
                                    label73.Text = "W";
                                    // Element 0 is shown as the cycle and element 1 as the step.
                                    int[] seqInfo = this.devObject.FTBObject.GET_SEQ_RUN_SETPINFO();
                                    label56.Text = string.Format("Cycle:{0}  Step:{1}", seqInfo[0], seqInfo[1]);
                                }
                                else if (this.devObject.TestMode == (int)FTBConst.FTB_testMode.BATINIT)
                                {
                                    label56.Visible = false;
                                    label132.Visible = true;
                                    label133.Visible = true;
                                    label136.Visible = true;
                                    // Battery simulation shows SOC, capacity and resistance from a
                                    // separate read; lbPower and its unit label keep their last
                                    // text in this mode.
                                    float[] batData = this.devObject.FTBObject.GET_BASI_DISPLAY();
                                    label132.Text = string.Format("SOC:{0}%", batData[0].ToString("f1"));
                                    label133.Text = string.Format("CAPA:{0}Ah", batData[1].ToString("f3"));
                                    label136.Text = string.Format("RISE:{0}mΩ", batData[2].ToString("f3"));
                                }
                                else
                                {
                                    label56.Visible = false;
                                    label132.Visible = false;
                                    label133.Visible = false;
                                    label136.Visible = false;
                                    lbPower.Text = floatArray[2].ToString("f3");
                                    label73.Text = "W";
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors in the posted update, such as a shorter array than the
                                // index needs, are reported without affecting the display thread.
                                FormSysMessage.ShowException(ex);
                            }
                        });
                        #endregion

                        #region 绘制曲线
                        // Points are added only while the input is on (bit 0 of the state
                        // register). Because x values come from the time elapsed since startTime,
                        // an off period leaves a gap on the x axis rather than being squeezed out.
                        if (this.devObject.OnOffState)//是开状态
                        {
                            //绘制3个参数的曲线
                            this.BeginInvoke((MethodInvoker)delegate { ShowLine(floatArray[0], floatArray[1], floatArray[2]); });
                        }
                        #endregion

                        DateTime dt2 = DateTime.Now;
                        // With a 1000 ms period and a 120 ms pass, 880 ms is handed to the timer.
                        // A pass measured at 0 ms, or at the full period or longer, gets no wait,
                        // so slow passes run back to back.
                        int ms = Convert.ToInt32((long)((TimeSpan)(dt2 - dt1)).TotalMilliseconds);
                        if (ms > 0 && ms < this.sleepAllTime)
                        {
                            SystemTimerClass systimer = new SystemTimerClass();
                            systimer.timer_((this.sleepAllTime - ms));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the pass is reported from this worker thread, and the
                        // loop carries on with the next turn.
                        FormSysMessage.ShowException(ex);
                    }
                }
                // Keeps the loop from spinning at full speed while the switch is off; it also runs
                // after each completed pass.
                Thread.Sleep(1);
            }
        }
        #endregion

        /// <summary>
        /// Turns milliseconds into HH:MM:SS. For example, 3,725,000 ms gives 3725 s, then 62 min 5
        /// s, then 1 h 2 min, so the result is "01:02:05". Fractions of a second are dropped and
        /// hours are not capped, so 100 hours gives "100:00:00".
        /// </summary>
        private string GetHHMMSSString(int number)
        {
            string resutlet = string.Empty;
            int hh = 0, mm = 0, ss = 0;
            ss = number / 1000; //ms to S
            if (ss >= 60)
            {
                mm = ss / 60;
                ss = ss % 60;
            }
            if (mm >= 60)
            {
                hh = mm / 60;
                mm = mm % 60;
            }
            if (hh < 10)
            {
                resutlet = "0" + hh.ToString() + ":";
            }
            else
            {
                resutlet = hh.ToString() + ":";
            }
            if (mm < 10)
            {
                resutlet = resutlet + "0" + mm.ToString() + ":";
            }
            else
            {
                resutlet = resutlet + mm.ToString() + ":";
            }
            if (ss < 10)
            {
                resutlet = resutlet + "0" + ss.ToString();
            }
            else
            {
                resutlet = resutlet + ss.ToString();
            }
            return resutlet;
        }

        #region 显示richTextBox

        private void SetrichTextBox(string value)
        {
            // Once the box holds more than 30 lines it is wiped before the new line is added, so
            // older messages are dropped rather than scrolled. Focus and the caret move make the
            // end visible, and they pull keyboard focus into the log on every message.
            if (richTextBox2.Lines.Length > 30)
            {
                richTextBox2.Clear();
            }
            richTextBox2.Focus();
            richTextBox2.Select(richTextBox2.TextLength, 0);//光标位置
            richTextBox2.ScrollToCaret();//滚动到控件光标处
            this.richTextBox2.AppendText(value + System.Environment.NewLine);
        }

        private void SetTextLighColor(string strKey, System.Drawing.Color disColor)
        {
            try
            {
                // Each Find selects its match, so SelectionFont and SelectionColor apply to that
                // match. The search then restarts just past it until no match is left, which also
                // recolors earlier lines with the same text. Any error is ignored and leaves the
                // text unstyled.
                int selStart = 0;
                int selEnd = this.richTextBox2.Text.Length;
                int resultIndex = this.richTextBox2.Find(strKey, selStart, selEnd, RichTextBoxFinds.None);
                while (resultIndex != -1)
                {
                    this.richTextBox2.SelectionFont = new System.Drawing.Font(this.richTextBox2.SelectionFont, FontStyle.Bold | FontStyle.Underline);
                    this.richTextBox2.SelectionColor = disColor;
                    selStart = resultIndex + strKey.Length;
                    resultIndex = this.richTextBox2.Find(strKey, selStart, selEnd, RichTextBoxFinds.None);
                }
            }
            catch
            {

            }
        }

        #endregion

        /// <summary>
        ///改变按钮及标签的显示情况
        /// </summary>
        /// <param name="stateData"></param>
        /// <param name="_devObject"></param>
        private void ChangeDisply(int stateData, DeviceObject _devObject)
        {
            try
            {
                #region 加一个32位转的2进制位
                string hText = stateData.ToString();
                string binString = DataConvert.ConvertString(hText, 10, 2);
                #region 查一次有没有32位
                if (binString.Length > 32)
                {
                    binString = binString.Substring(binString.Length - 16, 16);
                }
                binString = DataConvert.PatingStr(binString, 32);
                #endregion
                #endregion
                // Index i of the 32-character string holds bit 31 - i. The last character is bit 0
                // (input on), characters 10 to 15 are bits 21 to 16 (protection code), and
                // characters 20 to 24 are bits 11 to 7 (test mode). For example, 65665 (0x10081)
                // decodes to on, protection 1 and mode 1.
                bool _state = ((binString.Substring(binString.Length - 1, 1)) == "1") ? true : false;
                int _proctSta = int.Parse(DataConvert.ConvertString(binString.Substring(10, 6), 2, 10));
                int _TestMode = int.Parse(DataConvert.ConvertString(binString.Substring(binString.Length - 12, 5), 2, 10));
                _devObject.OnOffState = _state;
                _devObject.ProctedState = _proctSta;
                _devObject.TestMode = _TestMode; //试样模式传直到窗体
                // The labels are set on the UI thread, after the fields above.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        #region
                        //判断操作模式
                        lb_StateTestMode.Text = FTB_testModeDic[_devObject.TestMode];
                        //判断保护标识
                        if (_devObject.ProctedState > 0)
                        {
                            lb_StateProtect.Visible = true;
                            lb_StateProtect.Text = FTB_protectedState[_devObject.ProctedState];
                        }
                        else
                        {
                            if (_devObject.OnOffState)
                            {
                                lb_StateProtect.Visible = false;
                                lb_StateInput.Text = "ON";
                                lb_StateInput.BackColor = Color.Lime;
                            }
                            else
                            {
                                lb_StateProtect.Visible = false;
                                lb_StateInput.Text = "OFF";
                                lb_StateInput.BackColor = Color.FromArgb(255, 255, 128);
                            }
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #region 获取测试模式
        private int GetTestMode()
        {
            try
            {
                // Decodes bits 11 to 7 of one register read, the same way ChangeDisply does. Any
                // failure, in the device read or in the conversion, returns 0.
                int retData = this.devObject.FTBObject.GET_STATE_REGSITER1();

                string hText = retData.ToString();
                string binString = DataConvert.ConvertString(hText, 10, 2);
                #region 查一次有没有32位
                if (binString.Length > 32)
                {
                    binString = binString.Substring(binString.Length - 16, 16);
                }
                binString = DataConvert.PatingStr(binString, 32);
                #endregion

                int _TestMode = int.Parse(DataConvert.ConvertString(binString.Substring(binString.Length - 12, 5),
                                                            2, 10));
                return _TestMode;
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region 载入机器基本信息
        /// <summary>
        /// 载入机器基本信息
        /// </summary>
        private void LoadDeviceInfo()
        {
            try
            {
                //显示此操作人员设备
                lb_Type.Text = devObject.FTBObject.GET_MACHINE_VERSION();//型号
                // A failure in any read shows its message and leaves the labels after it unset.
                lb_Specif.Text = devObject.FTBObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS(); //规格
                lb_Serial.Text = devObject.FTBObject.GET_MACHINE_SERIAL_NUMBER(); //序列号
                lb_SaleDate.Text = devObject.FTBObject.GET_MACHINE_MADE_DATA(); ; //生产日期
                lb_Company.Text = devObject.FTBObject.GET_MACHINE_COMPANY_NAME(); //厂商名
                lb_MainVersion.Text = devObject.FTBObject.GET_MACHINE_MAINBORD_VERSION(); //显示板
                lb_CommVersion.Text = devObject.FTBObject.GET_MACHINE_COMMBORD_VERSION(); //通信板
                lb_IpAddress.Text = devObject.FTBObject.GET_DEVICE_IPADDRESS(); //IP地址
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 载入设备配置信息
        /// <summary>
        /// 载入设备配置信息
        /// </summary>
        private void LoadDeviceConfigInfo()
        {
            try
            {
                // Language is set before any device read, so it is available even if a later read
                // fails. Any failure is swallowed and leaves the remaining fields unset. The combo
                // boxes use the device codes directly as item indexes, so item order must match
                // the codes; a code outside the list throws and ends the method.
                this.Language = Properties.Settings.Default.DefaultLanguage;
                #region 功能设置
                textBox40.Text = this.devObject.FTBObject.GET_OVERVOLTAGE_PROTECTION().ToString(); // 读过电压保护
                textBox41.Text = this.devObject.FTBObject.GET_OVERCURRENT_PROTECTION().ToString(); //读过电流保护
                textBox7.Text = this.devObject.FTBObject.GET_OVERPOWER_PROTECTION().ToString(); //读过功率保护
                textBox42.Text = this.devObject.FTBObject.GET_LOWVOLTAGE_PROTECTION().ToString(); //读欠压保护
                comboBox1.SelectedIndex = this.devObject.FTBObject.GET_REVERSE_CONNECTION_DETECTION_SWITCH(); //是否开启反接保护
                comboBox5.SelectedIndex = this.devObject.FTBObject.GET_MODE_CHANGE_PROTECTION(); //是否进入模式后关断
                textBox6.Text = this.devObject.FTBObject.GET_CONTINUED_LOAD_TIMES().ToString(); //报警后继续带载次数
                #endregion
                #region 网络设置
                textBox47.Text = this.devObject.FTBObject.GET_DEVICE_IPADDRESS(); //IP地址
                textBox49.Text = this.devObject.FTBObject.GET_DEVICE_SUBNETMASK(); //子网掩码
                comboBox6.SelectedIndex = this.devObject.FTBObject.GET_DEVICE_SERIALBAUDRATE(); //串口波特说
                comboBox2.SelectedIndex = this.devObject.FTBObject.GET_DEVICE_SERIAL_VERIFICATION(); //串口验证
                textBox48.Text = this.devObject.FTBObject.GET_DEVICE_GPIB_ADDRESS().ToString(); //GPIB 地址
                comboBox3.SelectedIndex = this.devObject.FTBObject.GET_DEVICE_COMMUNICATION_PROTOCOL(); //通信协议
                textBox50.Text = this.devObject.FTBObject.GET_DEVICE_MODBUS_ADDRESS().ToString();//modbas地址
                #endregion
                comboBox7.SelectedIndex = this.devObject.FTBObject.GET_OUT_VOLT_CURRENT_FIRST();
            }
            catch
            {

            }
        }
        #endregion

        #region 初始化状态字典
        private void InitFTB_TestModeDictionary()
        {
            //程控直流电源模式
            FTB_testModeDic.Add((int)FTBConst.FTB_testMode.Static, "Static");
            // Keys are the enum values that the decoded 5-bit mode is looked up with, so a mode
            // missing here makes ChangeDisply's lookup fail. The PV and battery simulation modes
            // are named here although the Load handler never selects a tab for them.
            FTB_testModeDic.Add((int)FTBConst.FTB_testMode.CR, "CR");
            FTB_testModeDic.Add((int)FTBConst.FTB_testMode.SEQ, "SEQ");
            FTB_testModeDic.Add((int)FTBConst.FTB_testMode.CHAR, "CHAR");
            FTB_testModeDic.Add((int)FTBConst.FTB_testMode.DISC, "DISC");
            FTB_testModeDic.Add((int)FTBConst.FTB_testMode.RAMP, "RAMP");
            FTB_testModeDic.Add((int)FTBConst.FTB_testMode.Wave, "Wave");
            //光伏模式
            FTB_testModeDic.Add((int)FTBConst.FTB_testMode.PVINIT, "PV-SIM");
            FTB_testModeDic.Add((int)FTBConst.FTB_testMode.BATINIT, "BAT-SIM");
        }
        #endregion

        #region 初始要驱动器保护状态
        private void InitFTB_ProtectedStateDictionary()
        {

            // The None entry is never looked up by ChangeDisply, which names a protection only
            // when the code is above zero.
            FTB_protectedState.Add((int)FTBConst.FTB_protected.None, "无保护");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.PMF, "PMF");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.TSD, "TSD");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.OTP2, "OTP2");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.OTP1, "OTP1");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.OC, "OC");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.OV, "OV");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.OP, "OP");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.OCP, "OCP");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.OVP, "OVP");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.OPP, "OPP");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.LVP, "LVP");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.ALT, "ALT");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.CMF, "CMF");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.SLA1, "SLA1");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.SLA2, "SLA2");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.SLA3, "SLA3");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.SLA4, "SLA4");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.SLA5, "SLA5");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.SLA6, "SLA6");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.SLA7, "SLA7");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.SLA8, "SLA8");
            FTB_protectedState.Add((int)FTBConst.FTB_protected.SLA9, "SLA9");

        }
        #endregion

        #region 显示ZED3个曲线参数
        private void ShowZedLine()
        {
            try
            {
                // Voltage (list1, red) uses the left Y axis and current (list2) the right Y2 axis.
                // Power (list3) is added but hidden further down. All three axes start on a 0 to
                // 10 range, and any exception is swallowed, which leaves the chart only partly set
                // up.
                GraphPane pane = this.zedGraphControl2.GraphPane;
                curve1 = pane.AddCurve("", list1, Color.Red, SymbolType.Default);
                curve1.Line.Width = 3.0f;
                pane.IsPenWidthScaled = true;

                curve2 = pane.AddCurve("", list2, Color.LimeGreen, SymbolType.Default);
                curve2.IsY2Axis = true;//在Y2轴上显示
                curve3 = pane.AddCurve("", list3, Color.Tomato, SymbolType.Default);
                curve3.Line.Width = 3.0f;
                curve2.Line.Width = 1.8f;

                pane.Fill = new Fill(Color.White);//白色背景
                this.zedGraphControl2.MasterPane.Fill.IsVisible = false;
                this.zedGraphControl2.GraphPane.Chart.Fill.IsVisible = false;
                pane.Title.IsVisible = false;
                if (Language == "zh-CN")
                {
                    pane.Title.Text = "实时电压/电流曲线";
                    pane.YAxis.Title.Text = " 电压(V)"; //纵轴加上标题
                    pane.Y2Axis.Title.Text = " 电流(A) ";//纵轴加上标题
                    pane.XAxis.Title.Text = "秒(S) ";
                }
                else if (Language == "zh-CHT")
                {
                    pane.Title.Text = " 實时電壓/電流曲線 ";
                    pane.YAxis.Title.Text = " 電壓V)"; //纵轴加上标题
                    pane.Y2Axis.Title.Text = " 電流(A) ";//纵轴加上标题
                    pane.XAxis.Title.Text = "秒(S) ";
                }
                else if (Language == "en-US")
                {
                    pane.Title.Text = " Real time voltage / current curve ";
                    pane.YAxis.Title.Text = " Volt(V)"; //纵轴加上标题
                    pane.Y2Axis.Title.Text = " Current(A) ";//纵轴加上标题
                    pane.XAxis.Title.Text = "Second(S) ";
                }

                pane.Chart.Fill = new Fill(Color.White, Color.White, 45.0f);//白色背景

                pane.YAxis.IsVisible = true; //左侧调试显式
                pane.YAxis.CrossAuto = true;
                pane.YAxis.Scale.FontSpec.Size = 9.0f;
                pane.XAxis.Scale.FontSpec.Size = 9.0f;
                pane.Y2Axis.Scale.FontSpec.Size = 9.0f;//右侧字号
                pane.YAxis.Scale.MajorStep = 1; //大刻度步长

                pane.YAxis.Scale.Min = 0; //Y的最小值
                pane.YAxis.Scale.Max = 10; //Y的最大值

                pane.YAxis.Scale.MinorStepAuto = true;

                pane.Y2Axis.Scale.MajorStep = 1; //大刻度步长 
                pane.Y2Axis.Scale.Min = 0; //Y1的最小值 
                pane.Y2Axis.Scale.Max = 10; //Y1的最大值
                pane.Y2Axis.Scale.MinorStepAuto = true;

                pane.Y2Axis.IsVisible = true;//设置y右边次坐标

                pane.Y2Axis.Scale.MinorStep = 100;//设置右边横轴的步幅 对应的
                pane.YAxis.Scale.MinorStep = 100;//设置横轴的步幅

                pane.Y2Axis.MajorTic.IsOpposite = false;//左右2个刻度 //设置Y右边刻度相反
                pane.YAxis.MajorTic.IsOpposite = false;//左右2个刻度 //设置Y左边刻度相反

                pane.Y2Axis.MinorGrid.IsVisible = false;

                pane.XAxis.Scale.Min = 0;//x轴从0 秒开始显示
                pane.XAxis.Scale.Max = 10;

                pane.XAxis.MajorGrid.IsVisible = true; //显示横轴背景线
                pane.XAxis.MajorGrid.Color = Color.Black;
                pane.YAxis.MajorGrid.IsVisible = true; //显示纵轴背景线
                pane.YAxis.MajorGrid.Color = Color.Black;

                pane.YAxis.MajorGrid.DashOff = 3; //表示虚线
                pane.Y2Axis.MajorGrid.DashOff = 3; ; //表示虚线 
                // Recalculates the axes after the scale settings above.
                this.zedGraphControl2.AxisChange();

                curve3.IsVisible = false;

                this.zedGraphControl2.IsShowPointValues = true;
                // The hover text for points comes from MyPointValueHandler.
                this.zedGraphControl2.PointValueEvent += new ZedGraphControl.PointValueHandler(MyPointValueHandler);//回应当鼠标移动到节点时候，触发的事件。
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 回应当鼠标移动到节点时候，触发的事件。
        /// </summary>
        /// <param name="control"></param>
        /// <param name="pane"></param>
        /// <param name="curve"></param>
        /// <param name="iPt"></param>
        /// <returns></returns>
        private string MyPointValueHandler(ZedGraphControl control, GraphPane pane, CurveItem curve, int iPt)
        {
            // Get the PointPair that is under the mouse
            PointPair pt = curve[iPt];

            // The tag is the one ShowLine stored with the point: V means voltage, A means current,
            // and anything else is treated as power. The hover text is in Chinese for every
            // branch, and a point without a Tag would throw here.
            if (pt.Tag.ToString().ToUpper() == "V")
            {
                return "在" + pt.X.ToString() + "秒,电压的值为:" + pt.Y.ToString("f3") + pt.Tag.ToString();
            }
            else if (pt.Tag.ToString().ToUpper() == "A")
            {
                return "在" + pt.X.ToString() + "秒,电流的值为:" + pt.Y.ToString("f3") + pt.Tag.ToString();
            }
            else
            {
                return "在" + pt.X.ToString() + "秒,功率的值为:" + pt.Y.ToString("f3") + pt.Tag.ToString();
            }
        }
        #endregion


        #region 自定义菜单
        private void zedGraphControl2_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            // Renames ZedGraph's built-in context menu items by their Name to Chinese texts and
            // hides set_default. Items with other names keep their text.
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                switch (item.Name)
                {
                    case "copied_to_clip":
                        item.Text = "复制到剪贴板";
                        break;
                    case "copy":
                        item.Text = "复制";
                        break;
                    case "page_setup":
                        item.Text = "页面设置...";
                        break;
                    case "print":
                        item.Text = "打印...";
                        break;
                    case "save_as":
                        item.Text = "另存图表...";
                        break;
                    case "set_default":
                        item.Visible = false;
                        break;
                    case "show_val":
                        item.Text = "显示节点数值";
                        break;
                    case "undo_all":
                        item.Text = "恢复默认大小";
                        break;
                    case "unzoom":
                        item.Text = "还原缩放";
                        break;
                    case "x_title_def":
                        item.Text = "X 轴";
                        break;
                    case "y_title_def":
                        item.Text = "Y 轴";
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 刷新折线图
        //刷新图表
        private void ShowLine(double _vol, double _curr, double _pwr)
        {
            // Returns early if the chart has no first curve or its points cannot be edited, for
            // example when ShowZedLine failed.
            if (this.zedGraphControl2.GraphPane.CurveList.Count <= 0)
                return;
            LineItem curve = this.zedGraphControl2.GraphPane.CurveList[0] as LineItem;
            if (curve == null)
                return;
            IPointListEdit list = curve.Points as IPointListEdit;
            if (list == null)
                return;
            // The new point goes at the xtag value from before this call. The first call (xtag 0)
            // stamps startTime and plots at 0. Later calls plot at the previous value, then set
            // xtag to the whole seconds since startTime, plus one from the increment at the end.
            // At a 1 s period the points land at 0, 1, 2, and so on; at 100 ms, Convert.ToInt32
            // rounding makes several points share the same x.
            double x2 = xtag;//0;还没添加一个value的时候
            if (xtag == 0) //默认开始时间
            {
                startTime = DateTime.Now;
            }
            else
            {
                TimeSpan varTime = DateTime.Now - startTime;//当前值 减 开始时间
                xtag = Convert.ToInt32(varTime.TotalSeconds);//秒钟        
            }
            // Doubles the visible x range once a point passes it: 10 becomes 20 at x 11, then 40
            // at x 21.
            if (x2 >= this.zedGraphControl2.GraphPane.XAxis.Scale.Max + 1)
                this.zedGraphControl2.GraphPane.XAxis.Scale.Max = this.zedGraphControl2.GraphPane.XAxis.Scale.Max * 2; ;
            LineAutoFromSystem(_vol, _curr, _pwr);
            // The V, A and W tags feed the hover text in MyPointValueHandler.
            list1.Add(x2, _vol, "V");
            list2.Add(x2, _curr, "A");
            list3.Add(x2, _pwr, "W");

            //因为给list1 list2 list3加入了数据，所以，需要调用Axischange函数来刷新数据
            this.zedGraphControl2.AxisChange();
            this.zedGraphControl2.Invalidate();

            xtag++;
        }
        #endregion

        #region 清理曲线
        /// <summary>
        /// 清理曲线
        /// </summary>
        private void ClearLine()
        {
            try
            {
                // Empties the shared point lists in place, so the curves that hold them stay
                // attached to the chart. Each count is taken first, then that many points are
                // removed from the front.
                if (list1.Count > 0)
                {
                    int _c1 = list1.Count;
                    for (int i = 0; i < _c1; i++)
                    {
                        list1.RemoveAt(0);
                    }
                }
                if (list2.Count > 0)
                {
                    int _c2 = list2.Count;
                    for (int ii = 0; ii < _c2; ii++)
                    {
                        list2.RemoveAt(0);
                    }
                }
                if (list3.Count > 0)
                {
                    int _c3 = list3.Count;
                    for (int iii = 0; iii < _c3; iii++)
                    {
                        list3.RemoveAt(0);
                    }
                }
                // Setting xtag to 0 makes the next ShowLine restart timing at x 0. The axis ranges
                // go back to the starting values set in ShowZedLine.
                this.xtag = 0;
                this.zedGraphControl2.GraphPane.XAxis.Scale.Max = 10;
                this.zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                this.zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
                this.zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                this.zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                this.zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = 1;
                this.zedGraphControl2.GraphPane.Y2Axis.Scale.Max = 10;
            }
            catch
            {

            }
        }
        #endregion
    }
}
