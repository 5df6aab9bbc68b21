/*
 * Sends toolbar and button commands to the device through devObject.FTGObject, and draws a live
 * chart of voltage, current and power in zedGraphControl2. ShowZedLine builds the three curves
 * once on top of list1, list2 and list3. After that, each ShowLine call adds one sample to all
 * three lists, using xtag as the elapsed-seconds counter and startTime as its origin. ClearLine
 * empties the lists and puts the axes back to their starting ranges. The voltage, current and
 * power check boxes go through checkBox_CheckedChanged, which allows at most two boxes, splits the
 * curves between the Y and Y2 axes and rescales through LineAutoFromSystem. Several handlers
 * refuse to act while devObject.OnOffState is true, and status text goes to the log box in the
 * language chosen by Language.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using ZedGraph;
using System.Drawing;
using System.Threading;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class FTP_MainForm : Form
    {
        /// <summary>
        /// 重置通信设置
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            try
            {
                // Both addresses are parsed before anything is sent. Empty or non-numeric text
                // throws here and goes straight to the catch, so no setting is written in that
                // case.
                int gpibadd = int.Parse(textBox48.Text);
                int modadd = int.Parse(textBox50.Text);

                // Settings are written one by one. If a later call throws, the earlier ones stay
                // written on the device and only the error is reported; a rejected one is reported
                // instead of the completion text.
                bool ok = true;
                // The &= operator does not short-circuit, so all seven settings are sent even
                // after one fails. The IP and mask setters return a bool, while the other setters
                // are compared with ReturnOK.
                ok &= devObject.FTGObject.SET_DEVICE_IPADDRESS(this.textBox47.Text);
                ok &= devObject.FTGObject.SET_DEVICE_SUBNETMASK(this.textBox49.Text);
                // The combo box SelectedIndex is sent as the setting code, so the order of the
                // items must match the device's numbering. If nothing is selected, SelectedIndex
                // is -1 and that value is sent.
                ok &= devObject.FTGObject.SET_DEVICE_SERIALBAUDRATE((int)this.comboBox6.SelectedIndex) == CommEnumClass.ModBusReturnResult.ReturnOK;
                ok &= devObject.FTGObject.SET_DEVICE_SERIAL_VERIFICATION((int)this.comboBox2.SelectedIndex) == CommEnumClass.ModBusReturnResult.ReturnOK;
                ok &= devObject.FTGObject.SET_DEVICE_GPIB_ADDRESS(gpibadd) == CommEnumClass.ModBusReturnResult.ReturnOK;
                ok &= devObject.FTGObject.SET_DEVICE_COMMUNICATION_PROTOCOL((int)this.comboBox3.SelectedIndex) == CommEnumClass.ModBusReturnResult.ReturnOK;
                ok &= devObject.FTGObject.SET_DEVICE_MODBUS_ADDRESS(modadd) == CommEnumClass.ModBusReturnResult.ReturnOK;

                // One failure message covers any rejected setting; it does not say which of the
                // seven failed.
                if (!ok)
                {
                    string failMsg = Language == "zh-CN" ? "写入通讯配置失败!" : Language == "zh-CHT" ? "寫入通訊配置失敗!" : " Failed to write communication settings! ";
                    this.SetrichTextBox(failMsg);
                    this.SetTextLighColor(failMsg, Color.Red);
                }
                else if (Language == "zh-CN")
                {
                    // Only the simplified-Chinese and English texts ask for a restart. A Language
                    // value other than the three listed shows nothing.
                    this.SetrichTextBox("设置完成,请重新启动设备");
                }
                else if (Language == "zh-CHT")
                {
                    this.SetrichTextBox("設定完成");
                }
                else if (Language == "en-US")
                {
                    this.SetrichTextBox(" Setup complete，please restart device! ");
                }
            }
            catch (Exception ex)
            {
                // The exception message is added to the log and then highlighted red, with the
                // same text passed to both calls. Other Language values report nothing.
                if (Language == "zh-CN")
                {
                    this.SetrichTextBox("写入时候出现错误，错误提示:" + ex.Message);
                    this.SetTextLighColor("写入时候出现错误，错误提示:" + ex.Message, Color.Red);
                }
                else if (Language == "zh-CHT")
                {
                    this.SetrichTextBox(" 寫入時候出現錯誤，錯誤提示 :" + ex.Message);
                    this.SetTextLighColor(" 寫入時候出現錯誤，錯誤提示 :" + ex.Message, Color.Red);
                }
                else if (Language == "en-US")
                {
                    this.SetrichTextBox(" Error occurs during writing, error prompt :" + ex.Message);
                    this.SetTextLighColor(" Error occurs during writing, error prompt :" + ex.Message, Color.Red);
                }
            }
        }
        /// <summary>
        /// 不同测试项切换
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Tab indexes 0 to 7 map to test functions 0 to 7. Any other index sends no
                // command.
                if (this.tabControl2.SelectedIndex == 0)
                {
                    devObject.FTGObject.SET_TEST_FUNCTION(0);
                }
                else if (this.tabControl2.SelectedIndex == 1)
                {
                    devObject.FTGObject.SET_TEST_FUNCTION(1);
                }
                else if (this.tabControl2.SelectedIndex == 2)
                {
                    devObject.FTGObject.SET_TEST_FUNCTION(2);
                }
                else if (this.tabControl2.SelectedIndex == 3)
                {
                    devObject.FTGObject.SET_TEST_FUNCTION(3);
                }
                else if (this.tabControl2.SelectedIndex == 4)
                {
                    devObject.FTGObject.SET_TEST_FUNCTION(4);
                }
                else if (this.tabControl2.SelectedIndex == 5)
                {
                    devObject.FTGObject.SET_TEST_FUNCTION(5);
                }
                else if (this.tabControl2.SelectedIndex == 6)
                {
                    devObject.FTGObject.SET_TEST_FUNCTION(6);
                }
                else if (this.tabControl2.SelectedIndex == 7)
                {
                    devObject.FTGObject.SET_TEST_FUNCTION(7);
                }
                
            }
            catch
            {
                // Any exception from the device call becomes a retry prompt. The newly selected
                // tab stays shown, because this event fires after the change.
                MessageBox.Show("切换失败，请尝试再次切换");
            }

        }
        /// <summary>
        /// 功能切换前在线状态判断
        /// </summary>
        private void tabControl2_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Selecting fires before SelectedIndexChanged. Cancelling it here while the output is
            // on leaves both the visible tab and the device's test function unchanged.
            if (this.devObject.OnOffState)
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void FTP_MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The one-second sleep blocks the UI thread while the display thread sees the cleared
            // flag. Only after that are both worker threads aborted and the form disposed.
            this.GetDisplaySwitch = false;//使得线程退出
            System.Threading.Thread.Sleep(1000);
            this.GetDeviceDisplayThread.Abort();//关闭线程
            this.GetDeviceStateThread.Abort();
            this.Dispose();
        }
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        /// <summary>
        /// 输出OFF
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            // The command is only sent while the output is on. Otherwise the click sends nothing
            // and logs nothing.
            if (this.devObject.OnOffState)
            {
                devObject.FTGObject.SET_TEST_ON_OFF(0);
                if (Language == "zh-CN")
                {
                    // Each log line holds the local short date, the long time and the device IP,
                    // in the wording chosen by Language.
                    infoMsg =
                    string.Format("[{0},{1}] 对设备[{2}]关闭输出操作",
                    DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(),
                    this.devObject.PowerDeviceIp);
                }
                else if (Language == "zh-CHT")
                {
                    infoMsg =
                    string.Format(" [{0}，{1}]對設備[{2}]關閉輸出操作 ",
                   DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(),
                   this.devObject.PowerDeviceIp);
                }
                else if (Language == "en-US")
                {
                    infoMsg =
                   string.Format(" [{0}, {1}] turns off output operation for device [{2}] ",
                   DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(),
                   this.devObject.PowerDeviceIp);
                }
                
                SetrichTextBox(infoMsg);
            }

        }
        /// <summary>
        /// 清除保护
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
           
            // Unlike output off, the clear-protection command is sent whatever the on/off state
            // is.
            devObject.FTGObject.SET_PROTECTION_CLEAR();

            if (Language == "zh-CN")
            {
                infoMsg =
                 string.Format("[{0},{1}] 对设备[{2}]执行清除保护操作",
                 DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(),
                 this.devObject.PowerDeviceIp);
            }
            else if (Language == "zh-CHT")
            {
                infoMsg =
                string.Format(" [{0}，{1}]對設備[{2}]執行清除保護操作 ",
               DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(),
               this.devObject.PowerDeviceIp);
            }
            else if (Language == "en-US")
            {
                infoMsg =
               string.Format("[{0}, {1}] Performs a clear protection operation on Device [{2}]",
               DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(),
               this.devObject.PowerDeviceIp);
            }
            
            SetrichTextBox(infoMsg);
        }

        /// <summary>
        /// 软触发
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // The trigger signal is sent whatever the output state is, and then logged in the same
            // format as the other toolbar actions.
            devObject.FTGObject.SET_TRIGGER_SIGNAL();

            if (Language == "zh-CN")
            {
                infoMsg =
                    string.Format("[{0},{1}] 对设备[{2}]进行触发操作",
                    DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(),
                    this.devObject.PowerDeviceIp);
            }
            else if (Language == "zh-CHT")
            {
                infoMsg =
                   string.Format(" [{0}，{1}]對設備[{2}] 進行觸發操作  ",
                   DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(),
                   this.devObject.PowerDeviceIp);
            }
            else if (Language == "en-US")
            {
                infoMsg =
                   string.Format("[{0}, {1}] Performs a  Trigger operation  operation on Device [{2}]",
                   DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(),
                   this.devObject.PowerDeviceIp);
            }
    
            SetrichTextBox(infoMsg);
        }

        /// <summary>
        /// 连接历史查看
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            // Every click opens a new, non-modal history window.
            Show_Device_History_Form showform = new Show_Device_History_Form();
            showform.Show();
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Editing sequences is refused while the output is on.
            if (this.devObject.OnOffState)
            {
                MessageBox.Show("ON状态下不允许编辑序列");
                return;
            }

            // The editor opens as a modal dialog and receives the channel index and the shared
            // device object.
            SEQ_EDIT_FORM oW = new SEQ_EDIT_FORM(this._ChIndex,this.devObject);
            oW.ShowDialog();
        }

        /// <summary>
        /// 增加新的波形
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {

            // Editing waveforms is refused while the output is on, the same way as sequence
            // editing.
            if (this.devObject.OnOffState)
            {
                MessageBox.Show("ON状态下不允许编辑波形");
                return;
            }  

            CreateNowTestProject aq = new CreateNowTestProject(this.devObject);
            aq.ShowDialog();
        }
        /// <summary>
        /// 设置序列运行ID
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            // NumericUpDown.Value is a decimal, so the int cast drops any fraction before the
            // sequence ID is sent.
            int ID = (int)this.numericUpDown1.Value;
            devObject.FTGObject.SET_SEQ_RUN_FILE(ID);

        }
        /// <summary>
        /// 设置波形文件ID
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The same decimal-to-int cast applies before the waveform file ID is sent.
            int ID = (int)this.numericUpDown2.Value;
            devObject.FTGObject.SET_WAVE_RUN_FILEID(ID);
        }
        /// <summary>
        /// 二维数据曲线图初始化
        /// </summary>
        private void ShowZedLine()
        {
            try
            {
                // Curves are added in the order voltage, current, power. That makes CurveList[0]
                // the voltage curve, which is the one ShowLine checks before recording.
                GraphPane myPane = zedGraphControl2.GraphPane;
                // The curves are bound to list1 to list3 themselves. Later Add and RemoveAt calls
                // on those lists change the chart without adding the curves again.
                this.curve1 = myPane.AddCurve("", list1, Color.Red, SymbolType.Default);
                this.curve1.Line.Width = 2.0f;
                myPane.IsPenWidthScaled = true;//线条的宽窄随图表放大缩小而改变

                this.curve2 = myPane.AddCurve("", list2, Color.LimeGreen, SymbolType.Default);
                // The current curve starts on Y2, which matches the default voltage-and-current
                // view.
                this.curve2.IsY2Axis = true;
                
                this.curve3 = myPane.AddCurve("", list3, Color.Tomato, SymbolType.Default);
                this.curve3.Line.Width = 2.0f;
                this.curve2.Line.Width = 1.8f;

                myPane.Fill = new Fill(Color.White); //设置数据区的背景色为白色
                zedGraphControl2.MasterPane.Fill.IsVisible = false;//设置组图区背景不可见
                zedGraphControl2.GraphPane.Chart.Fill.IsVisible = false;

                myPane.Title.Text = "实时电压/电流曲线";
                myPane.Title.IsVisible = false;

                myPane.YAxis.Title.Text = " 电压(V)";
                myPane.Y2Axis.Title.Text = " 电流(A) ";

                myPane.Chart.Fill = new Fill(Color.White, Color.White, 45.0F);//图表区渐变色
                ////图表区是从X轴沿45度的方向渐变，如把45改为135就是从Y轴渐变
                myPane.YAxis.IsVisible = true;
                myPane.YAxis.CrossAuto = true;
                myPane.YAxis.Scale.FontSpec.Size = 9;
                myPane.XAxis.Scale.FontSpec.Size = 9;
                myPane.Y2Axis.Scale.FontSpec.Size = 9;

                // Both Y axes start at 0 to 10 with a step of 1. ClearLine and CheckCheckBoxState
                // restore these same ranges.
                myPane.YAxis.Scale.MajorStep = 1;
                myPane.YAxis.Scale.Min = 0;
                myPane.YAxis.Scale.Max = 10;
                myPane.YAxis.Scale.MinorStepAuto = true;
                 
                //将第一坐标轴属性Y2Axis设置和第二个一样
                myPane.Y2Axis.Scale.MajorStep = 1;
                myPane.Y2Axis.Scale.Min = 0;
                myPane.Y2Axis.Scale.Max = 10;
                myPane.Y2Axis.Scale.MinorStepAuto = true;
                myPane.Y2Axis.IsVisible = true;
                //设置小分度，刻度线的间隔
                myPane.Y2Axis.Scale.MinorStep = 100;
                myPane.YAxis.Scale.MinorStep = 100;
                //刻度什么样子
                myPane.Y2Axis.MajorTic.IsOpposite = false;//主坐标轴 的另外 一侧是否显示
                myPane.YAxis.MajorTic.IsOpposite = false;
                myPane.XAxis.Title.Text = "秒(S) ";

                myPane.Y2Axis.MinorGrid.IsVisible = false;//隐藏第二个Y坐标的小网格

                // The X axis starts at 0 to 10 seconds. ShowLine doubles its Max as samples pass
                // it, and ClearLine sets it back to 10.
                myPane.XAxis.Scale.Min = 0;
                myPane.XAxis.Scale.Max = 10;


                //打开或关闭一个轴的主刻度
                myPane.XAxis.MajorGrid.IsVisible = true;
                myPane.XAxis.MajorGrid.Color = Color.Black;
                myPane.YAxis.MajorGrid.IsVisible = true;
                myPane.YAxis.MajorGrid.Color = Color.Black;
                myPane.YAxis.MajorGrid.DashOff = 3.0F;
                myPane.Y2Axis.MajorGrid.DashOff = 3.0F;

                // AxisChange recalculates the axes after the scale settings above, so the chart
                // appears correctly before any data arrives.
                zedGraphControl2.AxisChange();//更新X，Y轴

                // The power curve starts hidden, in line with voltage and current being the
                // default pair.
                this.curve3.IsVisible = false;
                //自动显示标签开关模式
                zedGraphControl2.IsShowPointValues = true;
                // Hover text goes through MyPointValueHandler, which reads the unit tag that
                // ShowLine stores on each point.
                zedGraphControl2.PointValueEvent += new ZedGraphControl.PointValueHandler(MyPointValueHandler);
            }
            catch (Exception ex)
            { 
            
            }
          
        }
        /// <summary>
        /// Builds the hover text from the point's Tag, which ShowLine sets to V, A or W; any tag
        /// other than V or A gets the power wording. X is shown as stored and Y with three
        /// decimals, followed by the tag as the unit. For example, the point (12, 5.25, "V") shows
        /// 12 seconds, a voltage of 5.250 and the unit V.
        /// </summary>
        string MyPointValueHandler(ZedGraphControl control, GraphPane pane, CurveItem curve, int iPt)
        {
            // Get the PointPair that is under the mouse
            PointPair pt = curve[iPt];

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
        /// <summary>
        /// 提示
        /// </summary>
        private void zedGraphControl2_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            // ZedGraph's default menu items are matched by Name and given Chinese text. The
            // set_default item is hidden, and names not listed keep their own text.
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
                    
                }
            }
        }
        /// <summary>
        /// 显示线条
        /// </summary>
        private void ShowLine(double _vol, double _curr, double _pwr)
        {
            // Returns early unless the first curve exists and its point list can be edited. Before
            // ShowZedLine has run, no sample is recorded and xtag does not change.
            if (zedGraphControl2.GraphPane.CurveList.Count <= 0)
                return;

            LineItem curve = zedGraphControl2.GraphPane.CurveList[0] as LineItem;

            if (curve == null)
                return;

            IPointListEdit list = curve.Points as IPointListEdit;

            if (list == null)
                return;

            //获取累计记录时间
            DateTime currenttime = DateTime.Now;
            // tempT1 holds this sample's X value before xtag is recomputed below.
            double tempT1 = this.xtag;
            // A zero xtag marks the first sample after startup or ClearLine: startTime is set and
            // the sample goes at x=0. After that, xtag becomes the elapsed seconds rounded by
            // Convert.ToInt32, and the xtag++ at the end adds one. So each later sample is plotted
            // at the previous call's rounded elapsed time plus one. For example, calls at 0 s and
            // 2.6 s put the third sample at x=4.
            if (xtag == 0)
            {
                startTime = DateTime.Now;
            }
            else
            {
                xtag = Convert.ToInt32((currenttime - startTime).TotalSeconds);
            }

         
            //如果X已经到达最大值，则将X轴的范围扩充一倍
            if (tempT1 >= zedGraphControl2.GraphPane.XAxis.Scale.Max + 1)
            {
                zedGraphControl2.GraphPane.XAxis.Scale.Max = zedGraphControl2.GraphPane.XAxis.Scale.Max * 2.0;
            }

            //循环时间展示
            label10.Text ="累计记录时长:" + GetHHMMSSString(tempT1);
            label10.Refresh();

            // LineAutoFromSystem receives the current sample before that sample is added to the
            // lists.
            LineAutoFromSystem(_vol,_curr,_pwr);

            //Y坐标的值直接用系统电压，电流，功率的值
            list1.Add(tempT1, _vol, "V");
            list2.Add(tempT1, _curr, "A");
            list3.Add(tempT1, _pwr, "W");

            //对X轴、Y轴进行自动调节，如果不调用该函数，则第一遍画时不显示坐标轴
            zedGraphControl2.AxisChange();
            //将图形画出来
            zedGraphControl2.Invalidate();
            xtag++;
        }
        /// <summary>
        /// 清除记录
        /// </summary>
        private void ClearLine()
        {
            try
            {
                // Each list is emptied by removing its first element Count times. The count is
                // read before the loop because Count drops with every removal.
                if (list1.Count > 0)
                {
                    int num = list1.Count;
                    for (int i = 0; i < num; i++)
                    {
                        list1.RemoveAt(0);
                    }
                }
                if (list2.Count > 0)
                {
                    int num = list2.Count;
                    for (int i = 0; i < num; i++)
                    {
                        list2.RemoveAt(0);
                    }
                }

                if (list3.Count > 0)
                {
                    int num = list3.Count;
                    for (int i = 0; i < num; i++)
                    {
                        list3.RemoveAt(0);
                    }
                }

                // Setting xtag to zero makes the next ShowLine call reset startTime, so the new
                // recording starts again at x=0.
                xtag = 0;

                // The axes go back to the 0 to 10 ranges that ShowZedLine set.
                zedGraphControl2.GraphPane.XAxis.Scale.Max = 10;

                //Y坐标的值直接用系统电压，电流，功率的值
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;

                //Y坐标的值直接用系统电压，电流，功率的值
                zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = 1;
                zedGraphControl2.GraphPane.Y2Axis.Scale.Max = 10;
            }
            catch
            { 
          
            }
        }
        /// <summary>
        /// 判断哪些选项被选中，分六种情况：电压电流，电压功率，电流功率，电压，电流，功率
        /// </summary>
        private void CheckCheckBoxState()
        {
            // The maxima are read before any axis is reset and are passed to LineAutoFromSystem
            // after whichever branch runs.
            double maxVolt = GetMaxVolt();
            double maxCurrent = GetMaxCurrent();
            double maxPower = GetMaxPower();
            // Pairs are tested before single boxes. In each pair branch, SetY2Off first puts every
            // curve on Y, then the second quantity's curve is moved to Y2. Here the current curve
            // moves to Y2 and voltage stays on Y.
            if (checkBox1.Checked && checkBox2.Checked)//电压，电流
            {
                SetY2Off();
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = true;
                curve2.IsY2Axis = true;
                //第一标题
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 电压(V)";
                //将Y轴上该曲线对应的坐标轴（YAxis）属性设置 为和Y轴上其它的一样
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
                //第二标题
                zedGraphControl2.GraphPane.Y2Axis.Title.Text = " 电流(A) ";
                //将第一坐标轴属性Y2Axis设置和第二个一样
                zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl2.GraphPane.Y2Axis.Scale.Max = 10;
                zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = 1;
            }
            else if (checkBox1.Checked && checkBox4.Checked)//电压，功率
            {
                // Voltage and power: voltage stays on Y and the power curve moves to Y2 with a
                // watt title.
                SetY2Off();
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = true;
                curve3.IsY2Axis = true;

                //第一标题
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 电压(V)";
                //将Y轴上该曲线对应的坐标轴（YAxis）属性设置 为和Y轴上其它的一样
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
                //第二标题
                zedGraphControl2.GraphPane.Y2Axis.Title.Text = " 功率(W) ";
                //将第一坐标轴属性Y2Axis设置和第二个一样
                zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl2.GraphPane.Y2Axis.Scale.Max = 10;
                zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = 1;
            }
            else if (checkBox2.Checked && checkBox4.Checked)//电流，功率
            {
                // Current and power: current stays on Y under a current title, and power moves to
                // Y2.
                SetY2Off();
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = true;
                curve3.IsY2Axis = true;
                //第一标题
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 电流(A)";
                //将Y轴上该曲线对应的坐标轴（YAxis）属性设置 为和Y轴上其它的一样
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
                //第二标题
                zedGraphControl2.GraphPane.Y2Axis.Title.Text = " 功率(W) ";
                //将第一坐标轴属性Y2Axis设置和第二个一样
                zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl2.GraphPane.Y2Axis.Scale.Max = 10;
                zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = 1;
            }
            else if (checkBox1.Checked)//电压
            {
                // A single box: Y2 is hidden, every curve stays on Y, and only the Y title changes
                // to the chosen quantity.
                SetY2Off();
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = false;
                //第一标题
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 电压(V)";
                //将Y轴上该曲线对应的坐标轴（YAxis）属性设置 为和Y轴上其它的一样
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
            }
            else if (checkBox2.Checked)//电流
            {
                SetY2Off();
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = false;
                //第一标题
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 电流(A)";
                //将Y轴上该曲线对应的坐标轴（YAxis）属性设置 为和Y轴上其它的一样
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
            }
            else if (checkBox4.Checked)//功率
            {
                // Power alone: like the other single cases, with the Y title set to watts after
                // the axis reset.
                SetY2Off();
                //将Y轴上该曲线对应的坐标轴（YAxis）属性设置 为和Y轴上其它的一样
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;

                //设置Y2轴的辅助标签（Axis_Label）是否可见为False
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = false;
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 功率(W)";
            }
            // Runs even when no box is checked. In that case no branch above has run, so titles
            // and Y2 visibility stay as they were.
            LineAutoFromSystem(maxVolt, maxCurrent, maxPower);
        }
        /// <summary>
        /// 初始化全部为False
        /// </summary>
        private void SetY2Off()
        {
            //设置等待区内某一曲线的有效对应的坐标轴，*}
            //false：主坐标轴，（y1Axis）　　true：第二坐标轴（y2Axis）
            this.curve1.IsY2Axis = false;
            // Callers move at most one curve back to Y2 after this reset, so two axes never hold
            // more than one curve each side.
            this.curve2.IsY2Axis = false;
            this.curve3.IsY2Axis = false;
        }
        /// <summary>
        ///  不能全部选择，保留一个False状态
        /// </summary>
        private void CheckChangeState(CheckBox ck)
        {
            // This only acts when all three boxes are checked. The box just clicked is unchecked,
            // leaving the two earlier choices.
            if (checkBox1.Checked && checkBox2.Checked && checkBox4.Checked)
            {
                // Setting ck.Checked to false raises CheckedChanged for that box again if it uses
                // the same handler. On that pass only two boxes are checked, so this method
                // changes nothing more.
                checkBox1.Checked = true;
                checkBox2.Checked = true;
                checkBox4.Checked = true;
                //赋值为false后在循环里会自动判断是否allcheck
                ck.Checked = false;
            }
        }

        // 电压/电流/功率复选框：最多两条曲线，显示所选的曲线
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Order matters. The all-three case is reduced first, so CheckCheckBoxState sees at
            // most two boxes, and visibility then simply follows each box.
            CheckChangeState((CheckBox)sender);
            CheckCheckBoxState();
            curve1.IsVisible = checkBox1.Checked;
            curve2.IsVisible = checkBox2.Checked;
            curve3.IsVisible = checkBox4.Checked;
            // Invalidate repaints the chart so visibility and axis changes show without waiting
            // for the next sample.
            zedGraphControl2.Invalidate();
        }
        /// <summary>
        /// 返回整数到十位
        /// </summary>
        private int GetNearInt(double number)
        {
            //首先按照1.2倍缩放，截取掉小数部分
            int _BigNumber = int.Parse(Math.Truncate(number * 1.2).ToString());

            //获取一个相应数(基数),需要大于最大数
            int retNum = 0;
            // Scales the value by 1.2, drops the fraction, then steps up to the next multiple of
            // ten, or keeps it if it already is one. For example, 40 × 1.2 = 48 gives 50, and 0
            // gives 0. For negative numbers, C#'s remainder makes -13 step up to -10.
            for (int i = 0; i < 10; i++)
            {
                if ((_BigNumber + i) % 10 == 0)
                {
                    retNum = _BigNumber + i;
                    break;//一个循环后，如果满足在结束
                }
            }
            // A multiple of ten is always found within ten steps, so retNum is only 0 when 0 is
            // itself the answer.
            return retNum;
        }
    }
}
