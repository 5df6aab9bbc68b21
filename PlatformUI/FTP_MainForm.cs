/*
 * Runs the control window for one power-device channel: it reads settings from the device into the
 * form's tabs, sends edited settings back, and keeps live readings and status on screen. Form load
 * reads the polling interval and the FIFO save path from Link_config.xml, fills the setting tabs
 * through devObject.FTGObject, and starts two polling threads. The display thread reads the
 * measurement array, handles retries and marking the device offline, updates the reading labels
 * and the chart, and paces itself to sleepAllTime. Both threads pass the status register to
 * ChangeDisply, which decodes it into OnOffState, ProctedState and TestMode on the shared
 * devObject. The start button and the label code read those fields, and button handlers log
 * results to richTextBox2 in the language held in Language.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Management;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using ZedGraph;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class FTP_MainForm : Form
    {
        /// <summary>
        /// Culture name taken from the application settings in LoadDeviceConfigInfo. Message code
        /// compares it with "zh-CN", "zh-CHT" and "en-US", so it stays empty until that method has
        /// run.
        /// </summary>
        private string Language = string.Empty;
        #region 转换模式 字典

        /// <summary>
        /// Maps the test-mode number decoded from the status register (0–7) to the short name shown
        /// in lb_StateTestMode. Any number without a key makes the lookup in ChangeDisply throw,
        /// and that handler catches it.
        /// </summary>
        Dictionary<int, string> FTG_testModeDic = new Dictionary<int, string>();
        /// <summary>
        /// Maps the protection code decoded from the status register to the text shown in
        /// lb_StateProtect. Codes 1, 8, 15 and those above 30 have no entry. Key 0 is never looked
        /// up, because ChangeDisply indexes this only when the code is above zero.
        /// </summary>
        Dictionary<int, string> FTG_protectedState = new Dictionary<int, string>();
        private string infoMsg = string.Empty;
        /// <summary>
        /// Folder for the FIFO record file, read from the FIFO_Save node of Link_config.xml on load
        /// and passed to InitFIFO_Write_FILE_Stream when output is switched on.
        /// </summary>
        private string FIFO_SAVE_PATCH = string.Empty;
        #endregion

        #region 显示线条
        /// <summary>
        /// The three point lists receive voltage, current and power, in that order, through
        /// ShowLine while output is on. They are emptied each time the start button is pressed.
        /// </summary>
        ZedGraph.PointPairList list1 = new PointPairList();
        ZedGraph.PointPairList list2 = new PointPairList();
        ZedGraph.PointPairList list3 = new PointPairList();
        DateTime startTime = DateTime.Now;
        #endregion

        /// <summary>
        /// Only stores the channel index and the device object here. All device reads, and the
        /// start of the polling threads, wait until the Load event.
        /// </summary>
        public FTP_MainForm(int _chId,DeviceObject devObj)
        {
            InitializeComponent();
            _ChIndex = _chId;
            devObject = devObj;
        }
     
        /// <summary>
        /// Called once from FTP_MainForm_Load. A second call would throw on the duplicate keys,
        /// since Dictionary.Add rejects an existing key.
        /// </summary>
        private void InitFTG_TestModeDictionary()
        {
            FTG_testModeDic.Add(0, "VI");
            FTG_testModeDic.Add(1, "CP");
            FTG_testModeDic.Add(2, "SEQ");
            FTG_testModeDic.Add(3, "RESI");
            FTG_testModeDic.Add(4, "RAMP");
            FTG_testModeDic.Add(5, "DYNA");
            FTG_testModeDic.Add(6, "Wave");
            FTG_testModeDic.Add(7, "CHAR");
        }
        /// <summary>
        /// Called once from FTP_MainForm_Load, for the same duplicate-key reason as the test-mode
        /// table. The codes are not contiguous, so lookups rely on the dictionary and not on a list
        /// position.
        /// </summary>
        private void InitFTG_ProtectedStateDictionary()
        {
            // Code 0, no protection, is kept for completeness. ChangeDisply hides lb_StateProtect
            // instead of showing this text.
            FTG_protectedState.Add(0, "无保护");
            FTG_protectedState.Add(2, "OP");//out put
            FTG_protectedState.Add(3, "OV");
            FTG_protectedState.Add(4, "OC");
            FTG_protectedState.Add(5, "RV");// reverse voltage
            FTG_protectedState.Add(6, "TSD");
            FTG_protectedState.Add(7, "OTP");
            FTG_protectedState.Add(9, "OPP");
            FTG_protectedState.Add(10, "OVP");
            FTG_protectedState.Add(11, "OCP");
            FTG_protectedState.Add(12, "LVP");
            FTG_protectedState.Add(13, "ALTP");
            FTG_protectedState.Add(14, "CMF");//communication failure
            FTG_protectedState.Add(16, "PMF");// power failure
            FTG_protectedState.Add(17, "FAULT");
            FTG_protectedState.Add(18, "SD");//shut down
            FTG_protectedState.Add(19, "NGA");//安培计反接不工作
            FTG_protectedState.Add(20, "OCVP");// over current voltage protection
            FTG_protectedState.Add(21, "HALT");//急停
            FTG_protectedState.Add(22, "SLA1");// input protection 1-9
            FTG_protectedState.Add(23, "SLA2");
            FTG_protectedState.Add(24, "SLA3");
            FTG_protectedState.Add(25, "SLA4");
            FTG_protectedState.Add(26, "SLA5");
            FTG_protectedState.Add(27, "SLA6");
            FTG_protectedState.Add(28, "SLA7");
            FTG_protectedState.Add(29, "SLA8");
            FTG_protectedState.Add(30, "SLA9");
        }
       
        private void tabPage12_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This is the display polling loop. It runs on its own thread and posts its changes to
        /// the form's controls to the UI thread (BeginInvoke), so it never waits for that thread.
        /// </summary>
        public void ThreadGetDispalyFunction()
        {
            while (true)
            {
                // GetDisplaySwitch is set at the end of FTP_MainForm_Load. Until then, and
                // whenever it is false, the loop only sleeps 1 ms per pass.
                if (GetDisplaySwitch)
                {
                    try
                    {
                        DateTime startDateTime = DateTime.Now;
                        #region 处理设备通信处理    调试程序确认通信
                        // continue goes straight to the next pass of the outer while, so an
                        // offline device gets no reads at all until OnlineState is set true again.
                        if (!devObject.OnlineState)
                        {
                            continue;
                        }
                        // One array holds a whole reading. Index 0 is voltage, 1 is current and 2
                        // is power, and in CHAR mode index 4 is shown as ampere-hours, so the
                        // array must have at least five elements for that mode.
                        float[] result = devObject.FTGObject.GET_DISPLAY_DATA();
                        // This re-reads while the result is null until RetryTime reaches 5. The
                        // count is kept on devObject, not in this loop, and is reset after a
                        // successful read.
                        while (result == null && devObject.RetryTime < 5)
                        {
                            // Each null result costs one step of the shared count. Starting from
                            // 0, a device that keeps returning null is read six times in this
                            // pass: once above and five times here.
                            result = devObject.FTGObject.GET_DISPLAY_DATA();
                            devObject.RetryTime += 1;
                        }
                        // A successful read clears the failure count, so only consecutive failures
                        // lead to the offline branch below.
                        if (result != null)
                        {
                            devObject.RetryTime = 0;
                        }
                        // This branch can be reached only with a null result, because any non-null
                        // result has just reset RetryTime to 0. The warning goes to the log box in
                        // red, and OnlineState false stops both polling loops from reading.
                        if (devObject.RetryTime >= 5)
                        {
                            string display = string.Format("系统提示: [与设备{0}通信多次失败,现在断开与设备的连接]", devObject.PowerDeviceIp);
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                SetrichTextBox(display);
                                SetTextLighColor(display, Color.Red);
                            });
                            devObject.OnlineState = false;
                            // With no data, the rest of this pass is skipped, as in MainForm.
                            if (result == null)
                            {
                                continue;
                            }
                        }
                        #endregion

                        #region 更新界面显示数据
                        // By this point result is known to be non-null, since every null case has
                        // left the pass with continue. The delegate still runs later, on the UI
                        // thread, with the array captured here.
                        this.BeginInvoke((MethodInvoker)delegate
                        {
                            lbVolt.Text = result[0].ToString("f3");
                            lbCurrent.Text = result[1].ToString("f3");
                            // TestMode is read when the delegate runs. It holds the value from the
                            // latest ChangeDisply call made by either polling thread, which may be
                            // newer than the reading in result.
                            if (devObject.TestMode == 3)//RESI
                            {
                                // In RESI mode the power label shows a separate device read, made
                                // on the UI thread, and the unit label switches to ohms.
                                lbPower.Text = devObject.FTGObject.GET_CR_DISPLAY_RISE().ToString("f3");
                                label73.Text = "Ω";
                            }
                            else if (devObject.TestMode == 7)
                            {
                                // In CHAR mode element 4 is shown in place of power, with the unit
                                // Ah.
                                lbPower.Text = result[4].ToString("f3");
                                label73.Text = "Ah";
                            }
                            else
                            {
                                lbPower.Text = result[2].ToString("f3");

                                label73.Text = "W";
                            }
                        });
                        #endregion
                        // The status register is read again on every display pass, on top of the
                        // 600 ms state loop. The on/off flag used just below is therefore at most
                        // one pass old.
                        int state = devObject.FTGObject.GET_STATE_REGSITER1();
                        ChangeDisply(state, devObject);
                        //如果运行 绘制线条
                        if (devObject.OnOffState)
                            this.BeginInvoke((MethodInvoker)delegate { ShowLine(result[0], result[1], result[2]); });
                        DateTime endDateTime = DateTime.Now;
                        //判断是否要休眠
                        int milliseconds = (int)(endDateTime - startDateTime).TotalMilliseconds;
                        // This keeps a fixed pass period. For example, with sleepAllTime 200 and a
                        // pass that took 35 ms, 165 ms is passed to the timer. A pass of 0 ms, or
                        // one at least as long as sleepAllTime, gets no extra wait.
                        if (milliseconds > 0 && milliseconds < FTP_MainForm.sleepAllTime)
                        {
                            SystemTimerClass systemTiemr = new SystemTimerClass();
                            systemTiemr.timer_(FTP_MainForm.sleepAllTime - milliseconds);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in a pass is reported, and the loop carries on with the
                        // next pass.
                        FormSysMessage.ShowException(ex);
                    }
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// A second loop that refreshes only the status register, with a pause of about 600 ms per
        /// read. Through ChangeDisply it updates the state labels and devObject fields even between
        /// display passes.
        /// </summary>
        public void ThreadGetDeviceStateFunction()
        {
            while (true)
            {
                // Shares GetDisplaySwitch with the display loop, so both loops start together once
                // the form has loaded.
                if (GetDisplaySwitch)
                {
                    try
                    {
                        // As in the display loop, continue skips both the read and the trailing
                        // sleep while the device is offline.
                        if (!devObject.OnlineState)
                        {
                            continue;
                        }
                        int workmodestate = devObject.FTGObject.GET_STATE_REGSITER1();
                        ChangeDisply(workmodestate, devObject);
                        //获得电源状态信息
                        Thread.Sleep(600);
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
        /// Appends one line to the log box. The box is emptied once it holds more than 30 lines, so
        /// older messages are lost instead of the box growing without bound.
        /// </summary>
        private void SetrichTextBox(string value)
        {
            // Lines.Length counts the lines already present. The new text is appended after this
            // check, so the box can hold a little over 30 lines before the next clear.
            if (richTextBox2.Lines.Length > 30)
                richTextBox2.Clear();
            //光标放在TEXT最后 
            this.richTextBox2.Focus();
            // The caret is moved to the end and scrolled to before the append, so the view follows
            // the end of the log.
            this.richTextBox2.Select(this.richTextBox2.TextLength, 0);
            //滚动到当前光标处，即最后位置 
            this.richTextBox2.ScrollToCaret();
            // The newline ends every entry, so the next message starts on its own line.
            this.richTextBox2.AppendText(value + Environment.NewLine);
        }

        /// <summary>
        /// Highlights every place strKey occurs in the whole log box, not only the line just added.
        /// An earlier identical message is restyled in the same way. Errors from the search or the
        /// styling are swallowed.
        /// </summary>
        private void SetTextLighColor(string strKey, Color disColor)
        {
            try
            {
                //设置选择字符串的起始点为文档起始位置 
                int fIndex = 0;

                //设置选择字符串的结束点为文档尾部 
                int fIndex1 = richTextBox2.Text.Length;

                //在文档中对任意地方出现的字符串进行搜索，如果搜索成功，返回值是要搜索的字符串在文档中第一次出现的位置 
                //如果查找失败则返回值是－1．搜索选项是对搜索动作的描述 
                int selectIndex = this.richTextBox2.Find(strKey, fIndex, fIndex1, RichTextBoxFinds.None);
                //使用循环不断的往下查找字符串 
                while (selectIndex != -1)
                {
                    //设置选择的文本的字体格式和风格 
                    this.richTextBox2.SelectionFont = new Font(this.richTextBox2.SelectionFont, FontStyle.Bold | FontStyle.Underline);

                    //设置选择的文本的前景色 
                    this.richTextBox2.SelectionColor = disColor;

                    //设置下次选择的起始点，上次选择的字符串结尾 
                    fIndex = selectIndex + strKey.Length;

                    //使用Find方法查找下一次符合搜索条件的字符串所在的位置 
                    selectIndex = this.richTextBox2.Find(strKey, fIndex, fIndex1, RichTextBoxFinds.None);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the status register once and returns bits 4–8 as the test mode. Any failure of the
        /// read or the conversion returns 0, which makes the VI tab the one selected on load.
        /// </summary>
        private int GetTestMode()
        {
            try
            {
                int stateData = devObject.FTGObject.GET_STATE_REGSITER1();
                string dataValue = stateData.ToString();
                string str_convert = Zalterel.Power.ProductManagementPlatform.MELRIRO.DataConvert.ConvertString(dataValue, 10, 2);//转成二进制、
                // A binary string longer than 32 characters is cut to its last 16 characters
                // before PatingStr is applied. The substrings below expect the width of 32 given
                // to PatingStr.
                if (str_convert.Length > 32)
                {
                    str_convert = str_convert.Substring(str_convert.Length - 16, 16);
                }
                str_convert = Zalterel.Power.ProductManagementPlatform.MELRIRO.DataConvert.PatingStr(str_convert, 32);

                // Positions Length-9 to Length-5 hold bits 8 down to 4, counted from bit 0 at the
                // right. For example, register 53 is binary 110101; bits 8..4 are 00011, which
                // gives mode 3 (RESI).
                int modeNum = int.Parse(Zalterel.Power.ProductManagementPlatform.MELRIRO.DataConvert.ConvertString(str_convert.Substring(str_convert.Length - 9, 5), 2, 10));
                return modeNum;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Turns a number of seconds into an hours:minutes:seconds text, each part padded to two
        /// digits. For example, 3725.5 gives minute 3725/60 = 62 and second 5.5, then hour 1 and
        /// minute 2, so the result is "01:02:05.5".
        /// </summary>
        private string GetHHMMSSString(double number)
        {
            string time = string.Empty;
            int hour = 0;
            int minute = 0;
            double second = 0;
            second = number;
            // The tests are strictly greater than, so exactly 60 seconds is not carried: 60 gives
            // "00:00:60". The (int) cast applies to second before the division, so the minute
            // count is a whole number.
            if (second > 60)
            {
                minute = (int)second / 60;
                second = second % 60;
            }
            if (minute > 60)
            {
                hour = minute / 60;
                minute = minute % 60;
            }
            if (hour < 10)
            {
                time = "0" + hour.ToString() + ":";
            }
            else
            {
                time = hour.ToString() + ":";
            }
            if (minute < 10)
            {
                time = time + "0" + minute.ToString() + ":";
            }
            else
            {
                time = time + minute.ToString() + ":";
            }
            // second keeps any fractional part, so the seconds field is printed with the fraction
            // the input had.
            if (second < 10)
            {
                time = time + "0" + second.ToString();
            }
            else
            {
                time = time + second.ToString();
            }
            return time;
        }

        /// <summary>
        /// Decodes a status register value into fields on the given device object and then updates
        /// the state labels on the UI thread. Both polling threads call this, so the fields are
        /// written from two threads.
        /// </summary>
        private void ChangeDisply(int stateData, DeviceObject _devObject)
        {
            try
            {
                string dataValue = stateData.ToString();
                string str_convert = Zalterel.Power.ProductManagementPlatform.MELRIRO.DataConvert.ConvertString(dataValue, 10, 2);//转成二进制、
                if (str_convert.Length > 32)
                {
                    str_convert = str_convert.Substring(str_convert.Length - 16, 16);
                }
                str_convert = Zalterel.Power.ProductManagementPlatform.MELRIRO.DataConvert.PatingStr(str_convert, 32);

                // Bit 0, the last character of the binary string, is the output on/off flag. The
                // start button's wait loop and the chart drawing in the display loop read this
                // flag.
                _devObject.OnOffState = (str_convert.Substring(str_convert.Length - 1, 1) == "1" ? true : false);
                // Only FTG devices have their protection and mode fields decoded or their labels
                // refreshed. For any other type, only OnOffState is updated.
                if (_devObject.PowerDeviceType == FTEngineeringType.FTG)
                {
                    // Characters 16–20 of the 32-character string are bits 15 down to 11. For
                    // example, register 6144 has bits 11 and 12 set, which gives 00011 = 3, shown
                    // as "OV".
                    _devObject.ProctedState = int.Parse(Zalterel.Power.ProductManagementPlatform.MELRIRO.DataConvert.ConvertString(str_convert.Substring(16, 5), 2, 10));
                    // The bit range is the same as in GetTestMode, bits 8 to 4, so the mode label
                    // and the selected tab read the register the same way.
                    _devObject.TestMode = int.Parse(Zalterel.Power.ProductManagementPlatform.MELRIRO.DataConvert.ConvertString(str_convert.Substring(str_convert.Length - 9, 5), 2, 10));
                    // The labels are set on the UI thread, after the fields above: a wait on the
                    // UI thread for OnOffState still sees them.
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        try
                        {
                            // A mode number that is not in the table throws here, and the catch
                            // below only writes to the console. The protection and input labels
                            // are then left as they were for this update.
                            lb_StateTestMode.Text = FTG_testModeDic[_devObject.TestMode];
                            // While a protection is active, only the protection label is
                            // refreshed. lb_StateInput keeps its last ON/OFF text until the
                            // protection code returns to 0.
                            if (_devObject.ProctedState > 0)
                            {
                                lb_StateProtect.Visible = true;
                                lb_StateProtect.Text = FTG_protectedState[_devObject.ProctedState];
                            }
                            else
                            {
                                // ON is shown in lime, and OFF in a pale yellow given by ARGB
                                // 255,255,128.
                                lb_StateProtect.Visible = false;
                                if (_devObject.OnOffState)
                                {
                                    lb_StateInput.Text = "ON";
                                    lb_StateInput.BackColor = Color.Lime;
                                }
                                else
                                {
                                    lb_StateInput.Text = "OFF";
                                    lb_StateInput.BackColor = Color.FromArgb(255, 255, 128);
                                }


                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Sets up the form in a fixed order. The interval and save path come from the config, then
        /// the chart, the lookup tables, the setting tabs and the current mode tab. The two polling
        /// threads are started last, so all tables exist before ChangeDisply can index them.
        /// </summary>
        private void FTP_MainForm_Load(object sender, EventArgs e)
        {
            // Setting Parent to null takes this tab page out of its TabControl, so it is not
            // shown.
            this.tabPage16.Parent = null;

            // int.Parse throws if the Speed attribute is not a number. Load then stops before any
            // of the later steps run.
            int type = int.Parse(XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Speed", "Speed"));
            // Speed codes 0 to 6 choose pass periods from 100 ms to 60 s. Any other code leaves
            // sleepAllTime at its previous value. The same value is handed to the FIFO file as its
            // interval when output starts.
            switch (type)
            {
                case 0:
                    FTP_MainForm.sleepAllTime = 100;
                    break;
                case 1:
                    FTP_MainForm.sleepAllTime = 200;
                    break;
                case 2:
                    FTP_MainForm.sleepAllTime = 1000;
                    break;
                case 3:
                    FTP_MainForm.sleepAllTime = 5000;
                    break;
                case 4:
                    FTP_MainForm.sleepAllTime = 10000;
                    break;
                case 5:
                    FTP_MainForm.sleepAllTime = 30000;
                    break;
                case 6:
                    FTP_MainForm.sleepAllTime = 60000;
                    break;
            }

            //初始化图形   
            ShowZedLine();

            // Both polling threads post their label and chart changes to the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            lb_StateProtect.Visible = false;
            // The window title is built from two device reads, the version text and the rating
            // text. A communication failure here throws out of Load.
            this.Text = devObject.FTGObject.GET_MACHINE_VERSION() + "   " + devObject.FTGObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
            // Read before any output can start. toolStripButton2_Click passes this path to the
            // FIFO writer.
            FIFO_SAVE_PATCH = XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Save", "patch");

            // The tables are filled before the threads start below, so the first ChangeDisply call
            // can look up names.
            InitFTG_TestModeDictionary();
            InitFTG_ProtectedStateDictionary();
            //界面初始化
            LoadDeviceInfo();
            // This call also sets Language. The Load_* calls after it can show error boxes, but
            // their message text does not depend on Language.
            LoadDeviceConfigInfo();
            LoadVI_SET();
            Load_CP_SET_DATA();
            Load_CR_SET_DATA();
            Load_CR_SET_DATA();
            Load_RAMP_SET_DATA();
            Load_LOAD_DYNA_SET_DATA();

            Load_CHARGE_SET_DATA();

            // The mode number is used directly as the tab index, so the tabs of tabControl2 are
            // expected in the same order as the mode numbers 0–7.
            tabControl2.SelectedIndex = GetTestMode();

            // Both threads are started before GetDisplaySwitch is set. Until then they only spin
            // on the 1 ms sleep.
            GetDeviceDisplayThread = new Thread(new ThreadStart(ThreadGetDispalyFunction));
            GetDeviceStateThread = new Thread(new ThreadStart(ThreadGetDeviceStateFunction));
            GetDeviceDisplayThread.Start();
            GetDeviceStateThread.Start();
            GetDisplaySwitch = true;
            label153.Text = devObject.FTGObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
        }

        #region 初始设定界面

        /// <summary>
        /// Shows the PV settings. The run mode decides which fields are read: mode 1 fills the four
        /// custom curve values, and any other mode shows the file id.
        /// </summary>
        private void Load_PV_SET_DATA()
        {
            try
            {
                int mode = devObject.FTGObject.GET_PV_RUN_MODE();
                comboBox9.SelectedIndex = mode;
                comboBox8.SelectedIndex = devObject.FTGObject.GET_PV_FITERING_SPEED();
                textBox30.Text = devObject.FTGObject.GET_PV_RUN_MAX_VOLTAGE().ToString("f3");
                if (mode == 1)
                {
                    textBox27.Text = devObject.FTGObject.GET_PV_CUSTOM_OPENCIRCUIT_VOLEAGE().ToString("f3");
                    textBox28.Text = devObject.FTGObject.GET_PV_CUSTOM_MAX_POWER_CURRENT().ToString("f3");
                    textBox29.Text = devObject.FTGObject.GET_PV_CUSTOM_MAX_POWER_VOLEAGE().ToString("f3");
                    textBox31.Text = devObject.FTGObject.GET_PV_CUSTOM_SHORT_CURRENT().ToString("f3");
                }
                else
                {
                    // NumericUpDown.Value throws if the id is outside its Minimum–Maximum range.
                    // That error is caught and shown below.
                    numericUpDown3.Value = devObject.FTGObject.GET_PV_EDIT_FILEID();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }          
        }

        /// <summary>
        /// Reads the charge (CHAR mode) limits. Any failed read shows a message box and leaves the
        /// fields after it unchanged.
        /// </summary>
        private void Load_CHARGE_SET_DATA()
        {
            try
            {
                textBox39.Text = devObject.FTGObject.GET_CHARGE_CHAR_VOLT().ToString("f3");
                textBox38.Text = devObject.FTGObject.GET_CHARGE_CHAR_CURRENT().ToString("f3");
                textBox37.Text = devObject.FTGObject.GET_CHARGE_STOP_VOLT().ToString("f3");
                textBox36.Text = devObject.FTGObject.GET_CHARGE_STOP_CURRENT().ToString("f3");
                textBox35.Text = devObject.FTGObject.GET_CHARGE_STOP_QUANTITY().ToString("f3");
                // The stop time is shown without the three-decimal format used for the other
                // fields.
                textBox34.Text = devObject.FTGObject.GET_CHARGE_STOP_TIMES().ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The DYNA run mode is used directly as the combo box index. A value outside the list
        /// throws and is reported with a message box.
        /// </summary>
        private void Load_LOAD_DYNA_SET_DATA()
        {
            try
            {
                comboBox4.SelectedIndex = devObject.FTGObject.GET_DYNA_RUN_MODE();
                textBox33.Text = devObject.FTGObject.GET_DYNA_VOLT1().ToString("f3");
                textBox32.Text = devObject.FTGObject.GET_DYNA_VOLT2().ToString("f3");
                textBox31.Text = devObject.FTGObject.GET_DYNA_RISINGSLOPE().ToString("f3");
                textBox30.Text = devObject.FTGObject.GET_DYNA_DESCENTSLOPE().ToString("f3");
                textBox29.Text = devObject.FTGObject.GET_DYNA_PULSEWIDTH1().ToString("f3");
                textBox28.Text = devObject.FTGObject.GET_DYNA_PULSEWIDTH2().ToString("f3");
                textBox27.Text = devObject.FTGObject.GET_DYNA_CURRENT().ToString("f3");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Fills the RAMP tab: three voltages, the two slopes between them, and the current.
        /// </summary>
        private void Load_RAMP_SET_DATA()
        {
            try
            {

                textBox26.Text = devObject.FTGObject.GET_RAMP_VOLT_A().ToString("f3");
                textBox25.Text = devObject.FTGObject.GET_RAMP_VOLT_B().ToString("f3");
                textBox24.Text = devObject.FTGObject.GET_RAMP_VOLT_C().ToString("f3");
                textBox23.Text = devObject.FTGObject.GET_RAMP_SLOPE_AB().ToString("f3");
                textBox22.Text = devObject.FTGObject.GET_RAMP_SLOPE_BC().ToString("f3");
                textBox21.Text = devObject.FTGObject.GET_RAMP_CURRENT().ToString("f3");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Fills the resistance-mode tab with its voltage and current limits and its resistance
        /// setting.
        /// </summary>
        private void Load_CR_SET_DATA()
        {
            try
            {
                textBox20.Text = devObject.FTGObject.GET_CR_MAX_VOLT().ToString("f3");
                textBox4.Text = devObject.FTGObject.GET_CR_MAX_CURRENT().ToString("f3");
                textBox3.Text = devObject.FTGObject.GET_CR_RISE().ToString("f3");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// The only loader that picks between the FTG and FTB device objects by device type. It
        /// fills the information labels from whichever one matches.
        /// </summary>
        private void LoadDeviceInfo()
        {
            try
            {
                if (devObject.PowerDeviceType == FTEngineeringType.FTG)
                {
                    lb_Type.Text = devObject.FTGObject.GET_MACHINE_VERSION();
                    lb_Specif.Text = devObject.FTGObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
                    lb_Serial.Text = devObject.FTGObject.GET_MACHINE_SERIAL_NUMBER();
                    lb_SaleDate.Text = devObject.FTGObject.GET_MACHINE_MADE_DATA();
                    lb_Company.Text = devObject.FTGObject.GET_MACHINE_COMPANY_NAME();
                    lb_MainVersion.Text = devObject.FTGObject.GET_MACHINE_MAINBORD_VERSION();
                    lb_CommVersion.Text = devObject.FTGObject.GET_MACHINE_COMMBORD_VERSION();
                    lb_IpAddress.Text = devObject.FTGObject.GET_DEVICE_IPADDRESS();
                }               
                else
                {
                    lb_Type.Text = devObject.FTBObject.GET_MACHINE_VERSION();
                    lb_Specif.Text = devObject.FTBObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
                    lb_Serial.Text = devObject.FTBObject.GET_MACHINE_SERIAL_NUMBER();
                    lb_SaleDate.Text = devObject.FTBObject.GET_MACHINE_MADE_DATA();
                    lb_Company.Text = devObject.FTBObject.GET_MACHINE_COMPANY_NAME();
                    lb_MainVersion.Text = devObject.FTBObject.GET_MACHINE_MAINBORD_VERSION();
                    lb_CommVersion.Text = devObject.FTBObject.GET_MACHINE_COMMBORD_VERSION();
                    lb_IpAddress.Text = devObject.FTBObject.GET_DEVICE_IPADDRESS();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Reads protection, communication and slope settings into their controls. The catch is
        /// empty, so one failed read or out-of-range combo index leaves all later controls at their
        /// designer values, with nothing shown.
        /// </summary>
        private void LoadDeviceConfigInfo()
        {
            try
            {
                // The language is read first, so it is set even when a later device read fails.
                Language = Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties.Settings.Default.DefaultLanguage;
                #region 保护条件设定
                textBox40.Text = devObject.FTGObject.GET_OVERVOLTAGE_PROTECTION().ToString();
                textBox41.Text = devObject.FTGObject.GET_OVERCURRENT_PROTECTION().ToString();
                textBox7.Text = devObject.FTGObject.GET_OVERPOWER_PROTECTION().ToString();
                textBox42.Text = devObject.FTGObject.GET_LOWVOLTAGE_PROTECTION().ToString();
                // Device values go straight into combo box indexes. Each list must be in the
                // device's numbering order, starting at 0.
                comboBox1.SelectedIndex = devObject.FTGObject.GET_REVERSE_CONNECTION_DETECTION_SWITCH();
                comboBox5.SelectedIndex = devObject.FTGObject.GET_MODE_CHANGE_PROTECTION();
                textBox6.Text = devObject.FTGObject.GET_MODE_CHANGE_PROTECTION_TIMES().ToString();
                #endregion

                #region 通信设置
                textBox47.Text = devObject.FTGObject.GET_DEVICE_IPADDRESS();
                textBox49.Text = devObject.FTGObject.GET_DEVICE_SUBNETMASK();
                // The baud rate arrives as an index into comboBox6's list, not as a rate.
                comboBox6.SelectedIndex = devObject.FTGObject.GET_DEVICE_SERIALBAUDRATE();
                comboBox2.SelectedIndex = devObject.FTGObject.GET_DEVICE_SERIAL_VERIFICATION();
                textBox48.Text = devObject.FTGObject.GET_DEVICE_GPIB_ADDRESS().ToString();
                comboBox3.SelectedIndex = devObject.FTGObject.GET_DEVICE_COMMUNICATION_PROTOCOL();
                textBox50.Text = devObject.FTGObject.GET_DEVICE_MODBUS_ADDRESS().ToString();
                #endregion

                #region 电流电压设置 DNM

                textBox43.Text = devObject.FTGObject.GET_VI_VOLT_RISING_SLOPE().ToString();
                textBox44.Text = devObject.FTGObject.GET_VI_VOLT_DESCENT_SLOPE().ToString();
                textBox45.Text = devObject.FTGObject.GET_VI_CURRENT_RISING_SLOPE().ToString();
                textBox46.Text = devObject.FTGObject.GET_VI_CURRENT_DESCENT_SLOPE().ToString();
                comboBox7.SelectedIndex = devObject.FTGObject.GET_OUT_VOLT_CURRENT_FIRST();
                #endregion
            }
            catch
            {
            }

        }

        /// <summary>
        /// Fills the VI tab. The slope values here match those shown in LoadDeviceConfigInfo, but
        /// with three decimals.
        /// </summary>
        private void LoadVI_SET()
        {
            try
            {
                textBox15.Text = devObject.FTGObject.GET_VI_VOLT().ToString("f3");
                textBox14.Text = devObject.FTGObject.GET_VI_CURRENT().ToString("f3");
                textBox12.Text = devObject.FTGObject.GET_VI_VOLT_RISING_SLOPE().ToString("f3");
                textBox11.Text = devObject.FTGObject.GET_VI_VOLT_DESCENT_SLOPE().ToString("f3");
                textBox10.Text = devObject.FTGObject.GET_VI_CURRENT_RISING_SLOPE().ToString("f3");
                textBox9.Text = devObject.FTGObject.GET_VI_CURRENT_DESCENT_SLOPE().ToString("f3");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Fills the CP tab. The speed is shown as a whole number without a format, unlike the
        /// other three fields.
        /// </summary>
        private void Load_CP_SET_DATA()
        {
            try
            {
                textBox19.Text = devObject.FTGObject.GET_CP_MAX_VOLT().ToString("f3");
                textBox18.Text = devObject.FTGObject.GET_CP_MAX_CURRENT().ToString("f3");
                textBox17.Text = devObject.FTGObject.GET_CP_POWER().ToString("f3");
                textBox16.Text = devObject.FTGObject.GET_CP_SPEED().ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region 系统配置

        /// <summary>
        /// Writes the output priority setting from comboBox7. Its message falls back to English for
        /// any language other than the two Chinese ones.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            // The combo index is sent to the device unchanged; a rejection or error is reported.
            try
            {
                // Any return code other than ReturnOK counts as failure. A success writes nothing
                // to the log.
                if (devObject.FTGObject.SET_OUT_VOLT_CURRENT_FIRST(comboBox7.SelectedIndex) != CommEnumClass.ModBusReturnResult.ReturnOK)
                {
                    string failMsg = Language == "zh-CN" ? "设置失败!" : Language == "zh-CHT" ? "設定失敗!" : " Setup failed! ";
                    SetrichTextBox(failMsg);
                    SetTextLighColor(failMsg, Color.Red);
                }
            }
            catch (Exception er)
            {
                SetrichTextBox(er.Message);
                SetTextLighColor(er.Message, Color.Red);
            }
        }

        #endregion

        #region 主控按钮

        /// <summary>
        /// Starts output. It clears the chart first, refuses while a protection is active, and
        /// otherwise switches the device on and opens the FIFO record file. The state it checks
        /// comes from the polling threads through ChangeDisply.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            try
            {               
                #region tag清零
                // The chart points and the x counter are reset on every press, including one that
                // is then refused.
                list1.Clear();
                list2.Clear();
                list3.Clear();
                xtag = 0;
                #endregion

                // ProctedState is the value last decoded by ChangeDisply. A protection raised
                // since the last poll is not seen here.
                if (devObject.ProctedState > 0)
                {
                    if (Language == "zh-CN")
                    {
                        infoMsg = string.Format("[{0},{1}] 设备[{2}]处于保护状态,无法进行输出操作,请先清除保护",
                                          DateTime.Now.ToShortDateString(),
                                          DateTime.Now.ToLongTimeString(),
                                          devObject.PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = string.Format("[{0},{1}]設備[{2}]處於保護狀態，無法進行輸出操作，請先清除保護  ",
                                          DateTime.Now.ToShortDateString(),
                                          DateTime.Now.ToLongTimeString(),
                                          devObject.PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = string.Format("  [{0}, {1}] device [{2}] is under protection and cannot be output. Please clear the protection first  ",
                                        DateTime.Now.ToShortDateString(),
                                        DateTime.Now.ToLongTimeString(),
                                        devObject.PowerDeviceIp);
                    }
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                    return;
                }
                // A press while output is already on only logs a warning in red and sends nothing
                // to the device.
                if (devObject.OnOffState == false)
                {
                    if (devObject.PowerDeviceType == FTEngineeringType.FTG)
                    {
                        // After the command, the loop waits up to 5 × 100 ms for a polling thread
                        // to report bit 0 as set. It continues whether or not that happens within
                        // the half second.
                        devObject.FTGObject.SET_TEST_ON_OFF(1);
                        for (int i = 0; i < 5; i++)
                        {
                            if (!devObject.OnOffState)
                                Thread.Sleep(100);
                        }
                        // Allow_WriteData is set, and the file opened, even if the device has not
                        // yet reported output on.
                        devObject.Allow_WriteData = true;
                        //初始化头文件
                        devObject.TestFilefFfoObject.InitFIFO_Write_FILE_Stream(FIFO_SAVE_PATCH, devObject.DeviceNumber, FTP_MainForm.sleepAllTime);
                    }
                    // The success message is logged without red highlighting, unlike the refusal
                    // and warning messages.
                    if (Language == "zh-CN")
                    {
                        infoMsg = string.Format("[{0},{1}] 对设备[{2}]开启输出操作",
                                           DateTime.Now.ToShortDateString(),
                                           DateTime.Now.ToLongTimeString(),
                                           devObject.PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = string.Format(" [{0}，{1}]對設備[{2}]開啟輸出操作 ",
                                          DateTime.Now.ToShortDateString(),
                                          DateTime.Now.ToLongTimeString(),
                                          devObject.PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = string.Format(" [{0}, {1}] turns on output operation for device [{2}] ",
                                        DateTime.Now.ToShortDateString(),
                                        DateTime.Now.ToLongTimeString(),
                                        devObject.PowerDeviceIp);
                    }
                    SetrichTextBox(infoMsg);
                }
                else
                {

                    if (Language == "zh-CN")
                    {
                        infoMsg = string.Format("[{0},{1}] 设备[{2}]已经开启输出，请勿重复操作",
                                           DateTime.Now.ToShortDateString(),
                                          DateTime.Now.ToLongTimeString(),
                                          devObject.PowerDeviceIp);
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = string.Format(" [{0}，{1}]設備[{2}]已經開啟輸出，請勿重複操作 ",
                                          DateTime.Now.ToShortDateString(),
                                          DateTime.Now.ToLongTimeString(),
                                          devObject.PowerDeviceIp);
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = string.Format(" [{0}, {1}] device [{2}] has enabled output. Please do not repeat the operation ",
                                        DateTime.Now.ToShortDateString(),
                                        DateTime.Now.ToLongTimeString(),
                                        devObject.PowerDeviceIp);
                    }
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        #endregion

        #region 设置恒压源输出

        /// <summary>
        /// Sends the six VI settings one by one. Each one that the device rejects is reported, and
        /// its box is replaced with element 1 of that setting's range array. The failures are then
        /// logged together, or a completion note is written if none failed.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                // float.Parse throws on an empty or non-numeric box. The catch at the end logs the
                // error, and nothing is sent, because all six values are parsed before the first
                // write.
                float volt = float.Parse(textBox15.Text);
                float currrent = float.Parse(textBox14.Text);
                float voltUpSlope = float.Parse(textBox12.Text);
                float voltDowSlope = float.Parse(textBox11.Text);
                float currUpSlope = float.Parse(textBox10.Text);
                float currDowSlope = float.Parse(textBox9.Text);
                string infoMsg = string.Empty;
                //验证范围              
                if (devObject.FTGObject.SET_VI_VOLT(volt) != CommEnumClass.ModBusReturnResult.ReturnOK)
                {
                    // The range is read only after a rejection. Element 1 of the returned array is
                    // written back into the box, so the user sees that value instead of the
                    // rejected one.
                    float[] maxminValue = devObject.FTGObject.GET_VI_VOLT_RANGER();
                    textBox15.Text = maxminValue[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg += "设置电压失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg += "設定電壓失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg += "Failed to set voltage!" + Environment.NewLine;
                    }
                }
                // Each write is tried even when an earlier one failed, so one bad value does not
                // block the others.
                if (devObject.FTGObject.SET_VI_CURRENT(currrent) != CommEnumClass.ModBusReturnResult.ReturnOK)
                {
                    float[] maxminValue = devObject.FTGObject.GET_VI_CURRENT_RANGER();
                    textBox14.Text = maxminValue[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg += "设置电流失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg += "设置電流失败!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg += "Failed to set  current!" + Environment.NewLine;
                    }
                }
                if (devObject.FTGObject.SET_VI_VOLT_RISING_SLOPE(voltUpSlope) != CommEnumClass.ModBusReturnResult.ReturnOK)
                {
                    float[] maxminValue = devObject.FTGObject.GET_VI_VOLT_UPSLOPE_RANGER();
                    textBox12.Text = maxminValue[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg += "设置电压上升斜率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg += "設定電壓上升斜率失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg += "  Failed to set voltage rise slope !" + Environment.NewLine;
                    }
                }
                if (devObject.FTGObject.SET_VI_VOLT_DESCENT_SLOPE(voltDowSlope) != CommEnumClass.ModBusReturnResult.ReturnOK)
                {
                    float[] maxminValue = devObject.FTGObject.GET_VI_VOLT_DOWNSLOPE_RANGER();
                    textBox11.Text = maxminValue[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg += "设置电压下降斜率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg += " 設定電壓下降斜率失敗 !" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg += "  Failed to set the voltage drop slope !" + Environment.NewLine;
                    }
                }
                if (devObject.FTGObject.SET_VI_CURRENT_RISING_SLOPE(currUpSlope) != CommEnumClass.ModBusReturnResult.ReturnOK)
                {
                    float[] maxminValue = devObject.FTGObject.GET_VI_CURRENT_UPSLOPE_RANGER();
                    textBox10.Text = maxminValue[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg += "设置电流上升斜率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg += " 設定電流上升斜率失敗 !" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg += " Failed to set the rising slope of  current !" + Environment.NewLine;
                    }
                }
                if (devObject.FTGObject.SET_VI_CURRENT_DESCENT_SLOPE(currDowSlope) != CommEnumClass.ModBusReturnResult.ReturnOK)
                {
                    float[] maxminValue = devObject.FTGObject.GET_VI_CURRENT_DOWNSLOPE_RANGER();
                    textBox9.Text = maxminValue[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg += "设置电流下降斜率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg += "設定電流下降斜率失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg += "  Failed to set the falling slope of  current !" + Environment.NewLine;
                    }
                }
                // infoMsg is local here, so an empty string means every write returned ReturnOK.
                if (string.IsNullOrEmpty(infoMsg))
                {
                    if (Language == "zh-CN")
                    {
                        SetrichTextBox("设置完成");
                    }
                    else if (Language == "zh-CHT")
                    {
                        SetrichTextBox("設定完成");
                    }
                    else if (Language == "en-US")
                    {
                        SetrichTextBox(" Setup complete ");
                    }
                }
                else
                {
                    // All failure lines go out as one log entry, and the whole block is
                    // highlighted in red.
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
            }
            catch (Exception ex)
            {
                // Parse and communication exceptions are logged in red in the same way as rejected
                // settings.
                SetrichTextBox(ex.Message);
                SetTextLighColor(ex.Message, Color.Red);
            }

        }

        #endregion
    }
}
