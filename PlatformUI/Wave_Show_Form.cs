/*
 * Plots the voltage, current and power read from a device's FIFO on a ZedGraph chart. Load builds
 * three curves over the parallel point lists list1, list2 and list3, reads the device's rating
 * string and starts a worker thread. While runFlag is set, that thread polls the device and hands
 * each batch to the UI thread with Invoke, so all list and chart edits happen on one thread.
 * button2_Click picks one of two modes from comboBox3: a real-time trend with XDate timestamps
 * that plots one sample in ADD_POINT + 1, or a fixed-width scrolling window indexed by sample
 * position and sized by maxPointCount. LineAutoFromSystem widens the Y axes from incoming samples
 * and the device rating, and the checkboxes choose which two quantities share the left and right
 * axes; closing clears runFlag and aborts the thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using System.Drawing.Printing;
using ZedGraph;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class Wave_Show_Form : Form
    {
        /// <summary>
        /// Static flag shared by every instance; within this class only the closing handler writes
        /// it, and it sets it to false.
        /// </summary>
        public static bool isShow = false;
        /// <summary>
        /// Width of the FIFO window in points: the FIFO overload of DrawLineByData trims the lists
        /// when they reach this count and places new samples at this X. It is static, so all open
        /// forms share whichever value SetWaveDisp or button2_Click set last (1000, 100 or 200).
        /// </summary>
        private static int maxPointCount = 2000; //数据显示的最大点数
        /// <summary>
        /// Set to 5, 10 or 100 alongside each FIFO window width by SetWaveDisp and button2_Click.
        /// </summary>
        private static int addTime = 0; //增加一个点的时间 在实时显示的时候有效
        /// <summary>
        /// Static; stamped when the polling thread starts, and moved forward 100 ms on every
        /// FIFO-mode press of button2 for connection types other than 1.
        /// </summary>
        private static DateTime dtBeginTime;
        /// <summary>
        /// Gates the polling loop: while it is false the worker only sleeps 1 ms per pass. Load
        /// sets it just after starting the thread, and FormClosing clears it.
        /// </summary>
        private bool runFlag;
        /// <summary>
        /// Device whose PowerDeviceType picks FTGObject or FTBObject for every device call; its
        /// OnOffState and ConnType also steer polling and mode setup.
        /// </summary>
        private DeviceObject devObject;
        private LineItem curve1;
        private LineItem curve2;
        private LineItem curve3;
        /// <summary>
        /// Display mode: false plots timestamped, decimated trend points; true plots a scrolling
        /// window indexed by sample position. It is read inside the UI-thread batch delegate, so a
        /// mode switch made in button2_Click never lands in the middle of a batch.
        /// </summary>
        private bool IS_SHOW_FIFO;
        /// <summary>
        /// Worker created in Load and aborted in FormClosing.
        /// </summary>
        private Thread getFifoThread;
        /// <summary>
        /// Incremented on every FIFO-mode draw call, before that method's early returns.
        /// </summary>
        private int pointCounrt;
        /// <summary>
        /// Voltage points tagged "V" and plotted by curve1. list2 (current, "A", curve2) and list3
        /// (power, "W", curve3) are kept at the same length and index: every add and remove touches
        /// all three, and the GetMax scans, hover text and Excel export rely on that.
        /// </summary>
        private PointPairList list1 = new PointPairList();
        private PointPairList list2 = new PointPairList();
        private PointPairList list3 = new PointPairList();
        /// <summary>
        /// comboBox1 index captured when real-time mode starts; button2_Click maps it to ADD_POINT.
        /// </summary>
        private int SHOW_POINT = 1;
        /// <summary>
        /// Decimation threshold: the worker draws a sample once its counter exceeds this value and
        /// then resets the counter to 0. So one sample in ADD_POINT + 1 is plotted; for example, 9
        /// draws every 10th sample.
        /// </summary>
        private int ADD_POINT = 1;
        /// <summary>
        /// Rating string read from the device in Load and parsed by LineAutoFromSystem into
        /// voltage, current and power ratings.
        /// </summary>
        private string fthType = string.Empty;
        /// <summary>
        /// Culture code from settings. Only zh-CN, zh-CHT and en-US produce text; any other value
        /// leaves titles unchanged, hover text empty and comboBox1 without items.
        /// </summary>
        private string Language = string.Empty;
        /// <summary>
        /// Next X position for FIFO-mode points. It starts at 20000, so the very first point after
        /// a clear sits far to the right until the second sample moves it to maxPointCount - 1.
        /// </summary>
        private Double x = 20000;

        /// <summary>
        /// Only stores the device. Nothing is read from it until Load dereferences it, so devObj
        /// must not be null.
        /// </summary>
        public Wave_Show_Form(DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        /// <summary>
        /// 显示图像控件的曲线
        /// </summary>
        /// 
        private void ShowZedLine()
        {
            // Builds the chart once, at load: it creates the three curves on the pane and applies
            // the first axis layout. curve1, curve2 and curve3 are assigned only here, so the
            // checkbox handlers, SetY2Off and ShowZedLine2 depend on this having run. Any
            // exception is swallowed, which leaves whatever part of the setup succeeded.
            try
            {
                //以x ，y 数据添加空数据
                GraphPane myPane = this.zedGraphControl1.GraphPane;//创建myPane面板.MyPane
                // The lists are emptied before AddCurve so the new curves start with no points.
                // The curves keep these same list objects, so later edits to list1, list2 and
                // list3 show up directly on the chart.
                list1.Clear();
                list2.Clear();
                list3.Clear();
                // Curve order matters: both DrawLineByData overloads check CurveList[0], which is
                // this voltage curve.
                this.curve1 = myPane.AddCurve("", list1, Color.Red, SymbolType.Circle);//添加曲线并添加数据.常规方式前两个参数填null
                curve1.Line.Width = 1.8F; //线条粗细

                myPane.IsPenWidthScaled = true;

                this.curve2 = myPane.AddCurve("", list2, Color.Lime, SymbolType.Circle);
                // Current starts on the right-hand Y2 axis because voltage and current are the two
                // boxes checked at start; CheckCheckBoxState reassigns Y2 later.
                this.curve2.IsY2Axis = true; //把曲线附属到Y2轴
                this.curve3 = myPane.AddCurve("", list3, Color.DarkViolet, SymbolType.Circle);
                this.curve3.Line.Width = 1.8F; //线条粗细

                this.curve2.Line.Width = 1.8F; //线条粗细
                //设置背景色
                myPane.Fill = new Fill(Color.White);
                this.zedGraphControl1.MasterPane.Fill.IsVisible = false;
                this.zedGraphControl1.GraphPane.Chart.Fill.IsVisible = false;

                //画布的标题
                myPane.Title.Text = "实时电压/电流曲线";
                myPane.Title.IsVisible = false;

                //Y轴名称
                myPane.YAxis.Title.Text = " 电压(V)";
                myPane.Y2Axis.Title.Text = " 电流(A) ";                

                myPane.Chart.Fill = new Fill(Color.White, Color.White, 45f);
                myPane.YAxis.IsVisible = true;
                myPane.YAxis.Scale.FontSpec.Size = 9;
                myPane.Y2Axis.Scale.FontSpec.Size = 9;
                // Both Y axes start at 0–10 with a major step of 1; LineAutoFromSystem widens them
                // once samples pass 90% of the maximum.
                myPane.YAxis.Scale.MajorStep = 1;//主刻度步进值
                myPane.YAxis.Scale.MaxAuto = true;//自动设置最大值        
                myPane.YAxis.Scale.Min = 0;
                myPane.YAxis.Scale.Max = 10;
                myPane.YAxis.Scale.MinorStepAuto = true;                               
                myPane.Y2Axis.Scale.MajorStep = 1;
                myPane.Y2Axis.Scale.Min = 0;
                myPane.Y2Axis.Scale.Max = 10;
                myPane.Y2Axis.Scale.MinorStepAuto = true;               
                myPane.Y2Axis.Scale.MaxAuto = true;//自动设置最大值
                myPane.Y2Axis.Scale.MagAuto = true;//自动计算刻度值的数量级
                myPane.Y2Axis.Scale.MajorStepAuto = true;//自动设置主刻度步进值
                myPane.Y2Axis.IsVisible = true;
                myPane.Y2Axis.Scale.MinorStep = 100;
                myPane.YAxis.Scale.MinorStep = 100;
                myPane.Y2Axis.MajorTic.IsOpposite = false;
                myPane.YAxis.MajorTic.IsOpposite = false;

                //X轴设置
                myPane.XAxis.Scale.Format = "yyyy-MM-dd  HH:mm:ss";
                // Real-time points carry XDate values, so the X axis is a date axis formatted as
                // date and time; SetWaveDisp switches it to Linear for FIFO mode.
                myPane.XAxis.Type = AxisType.Date;//时间横坐标轴
                myPane.XAxis.Title.Text = "时间";//X轴名称
                myPane.XAxis.IsVisible = true;//可见
                myPane.Y2Axis.MinorGrid.IsVisible = false;

                // The 0–10 range on a date axis is only a start value: the real-time
                // DrawLineByData doubles Max whenever a new XDate reaches Max + 1.
                myPane.XAxis.Scale.Min = 0;//最小值
                myPane.XAxis.Scale.Max = 10;

                myPane.XAxis.MinorTic.IsInside = true;
                myPane.XAxis.MajorGrid.DashOff = 3.0F;
                zedGraphControl1.GraphPane.XAxis.Scale.MinorStepAuto = true;//小刻度值
                myPane.XAxis.Scale.IsVisible = true;//X轴数值                              
                myPane.XAxis.MajorGrid.IsVisible = true;//竖线 虚线
                myPane.XAxis.MajorGrid.Color = Color.Black;              
                myPane.YAxis.MajorGrid.IsVisible = true;//横线 虚线
                myPane.YAxis.MajorGrid.Color = Color.Black;              
                myPane.YAxis.MajorGrid.DashOff = 3.0F;
                myPane.Y2Axis.MajorGrid.DashOff = 3.0F;

                //获得当前时间
                ZedGraph.XDate I = new ZedGraph.XDate(System.DateTime.Now);
                double xValue = (double)I;
                // Recomputes the axis layout after all scale settings so the first paint uses
                // them.
                this.zedGraphControl1.AxisChange();//生成图像
                // Power starts hidden to match checkBox3, which the designer leaves unchecked.
                this.curve3.IsVisible = false;

                this.zedGraphControl1.IsShowPointValues = true;

                myPane.XAxis.MinorTic.IsInside = false;
                myPane.XAxis.Scale.MajorStepAuto = true;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 显示图像控件的曲线
        /// </summary>
        /// 
        private void ShowZedLine2()
        {
            // Resets the chart for real-time mode without adding curves. It clears the three lists
            // in place and reapplies titles, fills and axis settings, including the Date X axis
            // that SetWaveDisp may have switched to Linear. It uses curve3, so ShowZedLine must
            // have run first; exceptions are swallowed.
            try
            {
                //以x ，y 数据添加空数据
                list1.Clear();
                list2.Clear();
                list3.Clear();
                GraphPane myPane = this.zedGraphControl1.GraphPane;//创建myPane面板.MyPane             

                //设置背景色
                myPane.Fill = new Fill(Color.White);
                this.zedGraphControl1.MasterPane.Fill.IsVisible = false;
                this.zedGraphControl1.GraphPane.Chart.Fill.IsVisible = false;

                //画布的标题
                myPane.Title.IsVisible = false;
                myPane.Title.Text = "实时电压/电流曲线";

                myPane.XAxis.Title.Text = "时间";
                //Y轴名称
                myPane.YAxis.Title.Text = " 电压(V)";
                myPane.Y2Axis.Title.Text = " 电流(A) ";
                myPane.Chart.Fill = new Fill(Color.White, Color.White, 45f);
                myPane.YAxis.IsVisible = true;
                myPane.YAxis.Scale.FontSpec.Size = 9;
                myPane.Y2Axis.Scale.FontSpec.Size = 9;
                myPane.YAxis.Scale.MajorStep = 1;//主刻度步进值
                myPane.YAxis.Scale.Min = 0;
                myPane.YAxis.Scale.Max = 10;
                myPane.YAxis.Scale.MinorStepAuto = true;
                myPane.Y2Axis.Scale.MajorStep = 1;
                myPane.Y2Axis.Scale.Min = 0;
                myPane.Y2Axis.Scale.Max = 10;
                myPane.Y2Axis.Scale.MinorStepAuto = true; 
                myPane.Y2Axis.IsVisible = true;
                myPane.Y2Axis.Scale.MinorStep = 1;
                myPane.YAxis.Scale.MinorStep = 1;
                myPane.Y2Axis.MajorTic.IsOpposite = false;
                myPane.YAxis.MajorTic.IsOpposite = false;


                //X轴设置
                myPane.XAxis.Scale.Format = "yyyy-MM-dd  HH:mm:ss";
                myPane.XAxis.Type = AxisType.Date;//时间横坐标轴
                myPane.XAxis.IsVisible = false;//可见
                myPane.XAxis.IsVisible = true;//可见
                myPane.Y2Axis.MinorGrid.IsVisible = false;

                // The X scale gets fixed values first; MagAuto, MaxAuto and MinAuto are then
                // switched on.
                myPane.XAxis.Scale.Min = 0;//最小值
                myPane.XAxis.Scale.Max = 10;
                myPane.XAxis.Scale.MinorStep = 1;
                myPane.XAxis.Scale.MajorStep = 1;
                myPane.XAxis.Scale.MagAuto = true;
                myPane.XAxis.Scale.MaxAuto = true;
                myPane.XAxis.Scale.MinAuto = true;

                myPane.XAxis.MinorTic.IsInside = true;
                myPane.XAxis.MajorGrid.DashOff = 2.0F;
                zedGraphControl1.GraphPane.XAxis.Scale.MinorStepAuto = true;//小刻度值
                myPane.XAxis.Scale.IsVisible = true;//X轴数值                              
                myPane.XAxis.MajorGrid.IsVisible = true;//竖线 虚线
                myPane.XAxis.MajorGrid.Color = Color.Black;
                myPane.YAxis.MajorGrid.IsVisible = true;//横线 虚线
                myPane.YAxis.MajorGrid.Color = Color.Black;
                myPane.YAxis.MajorGrid.DashOff = 2.0F;
                myPane.Y2Axis.MajorGrid.DashOff = 2.0F;

                //获得当前时间
                ZedGraph.XDate I = new ZedGraph.XDate(System.DateTime.Now);
                double xValue = (double)I;

                // Called after every scale setting so the pane recomputes its layout from the
                // final values.
                this.zedGraphControl1.AxisChange();//生成图像

                this.curve3.IsVisible = false;

                this.zedGraphControl1.IsShowPointValues = true;

                myPane.XAxis.MinorTic.IsInside = true;
                myPane.XAxis.Scale.MajorStepAuto = true;
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// 提示框信息
        /// </summary>
        /// <param name="control"></param>
        /// <param name="pane"></param>
        /// <param name="curve"></param>
        /// <param name="iPt"></param>
        /// <returns></returns>
        string MyPointValueHandler(ZedGraph.ZedGraphControl control, ZedGraph.GraphPane pane, ZedGraph.CurveItem curve, int iPt)
        {
            // Builds the hover text for point iPt of the given curve. The branch follows
            // IS_SHOW_FIFO at the moment of hovering, not the mode in which the point was added.
            string myString = string.Empty;
            PointPair pt = curve[iPt];//当前的点

            // FIFO mode: X is a sample position and is shown as a plain number, Y gets three
            // decimals, and the unit comes from the point's tag.
            if (IS_SHOW_FIFO)
            {
                // The tag decides the quantity: "V" is voltage, "A" current, and anything else is
                // treated as power. ToUpper makes the match case-insensitive.
                if (pt.Tag.ToString().ToUpper() == "V")
                {
                    // Only the three supported culture codes produce text; any other Language
                    // returns an empty string.
                    if (Language == "zh-CN")
                    {
                        myString = "在第" + pt.X.ToString() + "个点,电压的值为:" + pt.Y.ToString("f3") + pt.Tag;
                    }
                    else if (Language == "zh-CHT")
                    {
                        myString = "在第" + pt.X.ToString() + "個點,電壓的值為:" + pt.Y.ToString("f3") + pt.Tag;
                    }
                    else if (Language == "en-US")
                    {
                        myString = "In" + pt.X.ToString() + " The value of the point is :" + pt.Y.ToString("f3") + pt.Tag;
                    }
                }
                else if (pt.Tag.ToString().ToUpper() == "A")
                {
                    if (Language == "zh-CN")
                    {
                        myString = "在第" + pt.X.ToString() + "个点,电流的值为:" + pt.Y.ToString("f3") + pt.Tag;
                    }
                    else if (Language == "zh-CHT")
                    {
                        myString = "在第" + pt.X.ToString() + "個點,電流的值為:" + pt.Y.ToString("f3") + pt.Tag;
                    }
                    else if (Language == "en-US")
                    {
                        myString = "In" + pt.X.ToString() + " The value of the current is :" + pt.Y.ToString("f3") + pt.Tag;
                    }
                }
                else
                {
                    if (Language == "zh-CN")
                    {
                        myString = "在第" + pt.X.ToString() + "个点,功率的值为:" + pt.Y.ToString("f3") + pt.Tag;
                    }
                    else if (Language == "zh-CHT")
                    {
                        myString = "在第" + pt.X.ToString() + "個點,功率的值為:" + pt.Y.ToString("f3") + pt.Tag;
                    }
                    else if (Language == "en-US")
                    {
                        myString = "In" + pt.X.ToString() + "Point, The value of power is :" + pt.Y.ToString("f3") + pt.Tag;
                    }
                }

                return myString;
            }
            else
            {
                //当前时间 为提示信息
                DateTime dt = ZedGraph.XDate.XLDateToDateTime(pt.X);

                // Real-time mode: X is an XDate and is turned back into a DateTime for the text.
                // Voltage uses "f2"; current and power use "f", which takes the culture's default
                // number of decimals.
                string unit = pt.Tag.ToString();
                if (unit.ToUpper() == "V")
                {
                    if (Language == "zh-CN")
                    {
                        myString = "在" + dt.ToString() + "秒,电压的值为:" + pt.Y.ToString("f2") + unit;
                    }
                    else if (Language == "zh-CHT")
                    {
                        myString = "在" + dt.ToString() + "秒,電壓的值為 :" + pt.Y.ToString("f2") + unit;
                    }
                    else if (Language == "en-US")
                    {
                        myString = "in" + dt.ToString() + "second, the value of voltage is:" + pt.Y.ToString("f2") + unit;
                    }
                }
                else if (pt.Tag.ToString().ToUpper() == "A")
                {
                    if (Language == "zh-CN")
                    {
                        myString = "在" + dt.ToString() + "秒,电流的值为:" + pt.Y.ToString("f") + unit;
                    }
                    else if (Language == "zh-CHT")
                    {
                        myString = "在" + dt.ToString() + "秒,電流的值為:" + pt.Y.ToString("f") + unit;
                    }
                    else if (Language == "en-US")
                    {
                        myString = "in" + dt.ToString() + "second, the value of current is:" + pt.Y.ToString("f") + unit;
                    }
                }
                else
                {
                    if (Language == "zh-CN")
                    {
                        myString = "在" + dt.ToString() + "秒,功率的值为:" + pt.Y.ToString("f") + unit;
                    }
                    else if (Language == "zh-CHT")
                    {
                        myString = "在" + dt.ToString() + "秒,功率的值為:" + pt.Y.ToString("f") + unit;
                    }
                    else if (Language == "en-US")
                    {
                        myString = "in" + dt.ToString() + "second, the value of power is:" + pt.Y.ToString("f") + unit;
                    }
                }

                return myString;
            }
        }

        private void Wave_Show_Form_Load(object sender, EventArgs e)
        {
            // Language must be read first, because the combo repopulation on the next line and
            // every later label depend on it.
            Language = Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties.Settings.Default.DefaultLanguage;
            // Setting comboBox3 raises comboBox3_SelectedIndexChanged, which replaces the
            // designer's comboBox1 items with the five real-time rates for the current language
            // and selects the first one; the next line then selects index 0 again.
            comboBox3.SelectedIndex = 0; //实时显示
            comboBox1.SelectedIndex = 0; //十个点一秒

            // Must run before any checkbox handler or draw call, since those use curve1 to curve3.
            ShowZedLine();
            // The rating string is read once, here. If the device type is neither FTG nor FTB,
            // fthType stays empty and LineAutoFromSystem works with ratings of 0.
            if (devObject.PowerDeviceType == FTEngineeringType.FTG)
            {
                fthType = devObject.FTGObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
            }
            else if (devObject.PowerDeviceType == FTEngineeringType.FTB)
            {
                fthType = devObject.FTBObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
            }


            //启动线程获取 FIFO数据
            getFifoThread = new Thread(ThreadGEetFIFO_Data);
            // The thread is started before runFlag is set, so its first passes only sleep until
            // the next line runs. It is left as a foreground thread, and the Abort in FormClosing
            // is what ends it.
            getFifoThread.Start();
            runFlag = true;

        }

        #region FIFO线程（Real time）
        /// <summary>
        /// 运行线程获取FIFO的数据
        /// </summary>
        public void  ThreadGEetFIFO_Data()
        {
            // Runs on the worker for the form's lifetime. While runFlag is set, each pass reads
            // one FIFO batch, hands the whole batch to the UI thread with Invoke and pauses 50 ms;
            // while runFlag is false, each pass just sleeps 1 ms and checks again.
            dtBeginTime = DateTime.Now;
            // Holds the previous pass's OnOffState, so the batch read just after the device turns
            // off is still drawn. With states on, on, off, three batches are drawn; drawing then
            // stops until the device is on again.
            bool beforeOnOff = false;
            // Decimation counter for real-time mode. It lives for the whole loop, so the count
            // carries across batches and mode switches: with ADD_POINT 9 and batches of 4 samples,
            // the 10th sample overall is drawn wherever it falls.
            int shijian = 0;

            while (true)
            {
                if (runFlag)
                {
                    try
                    {
                        Int32 dataLen = 0;
                        // Fresh buffers are passed by ref to GET_FIFO_DATA on every pass, and the
                        // loop below reads the first dataLen entries of whatever arrays come back;
                        // arrState and arrPwr are not read afterwards.
                        float[] arrVolt = new float[100];
                        float[] arrCurr = new float[100];
                        string[] arrState = new string[12];
                        string[] arrPwr = null;
                        bool bReadOK = false;

                        //获取FIFO的数据一次100个电压和电流
                        if (devObject.PowerDeviceType == FTEngineeringType.FTG)
                        {
                            bReadOK = devObject.FTGObject.GET_FIFO_DATA(ref dataLen, ref arrVolt, ref arrCurr, ref arrState, ref arrPwr);
                        }
                        else
                        {
                            // Any device type other than FTG is read through FTBObject here,
                            // whereas Load and button2_Click test for FTB explicitly.
                            bReadOK = devObject.FTBObject.GET_FIFO_DATA(ref dataLen, ref arrVolt, ref arrCurr, ref arrState, ref arrPwr);
                        }

                        // A failed read, with bReadOK false, still updates beforeOnOff and draws
                        // nothing.
                        if (devObject.OnOffState || beforeOnOff)
                        {
                            beforeOnOff = devObject.OnOffState;
                            //正确读取返回数据 开机状态
                            if (bReadOK)
                            {
                                System.Console.WriteLine("DataLen={0}", dataLen);
                                // The batch is drawn on the UI thread, so the lists and chart are
                                // never touched by two threads at once.
                                this.Invoke((MethodInvoker)delegate
                                {
                                // Invoke blocks this thread until the UI thread has drawn the
                                // batch, so the next device read cannot start while the previous
                                // batch is still being plotted. Any exception here, including one
                                // raised by Invoke itself, is caught below and only logged.
                                for (int i = 0; i < dataLen; i++)
                                {
                                    // Power is derived per sample as voltage times current; for
                                    // example, 12.0 V and 2.5 A give 30 W.
                                    float power = arrVolt[i] * arrCurr[i];
                                    //绘制FIFO数据
                                    if (IS_SHOW_FIFO)
                                    {
                                        // FIFO mode plots every sample of the batch.
                                        DrawLineByData(arrVolt[i], arrCurr[i], power, DateTime.Now);
                                        
                                    }
                                    else
                                    {

                                        // Real-time mode: a point is drawn only when the counter
                                        // exceeds ADD_POINT, and the counter then restarts at 0.
                                        // With ADD_POINT 1, samples 2, 4, 6 and so on are drawn.
                                        shijian++;
                                        if (shijian > ADD_POINT)
                                        {
                                            DrawLineByData(arrVolt[i], arrCurr[i], power);
                                            shijian = 0;
                                        }
                                    }
                                }
                                });


                            }
                        }
                        //强制暂停50ms
                        Thread.Sleep(50);
                    }
                    catch (System.Exception ex)
                    {
                        // After an exception the 50 ms pause is skipped, but the 1 ms sleep below
                        // still runs and the loop carries on.
                        System.Console.WriteLine("异常信息：" + ex.Message);
                    }
                }

                // Keeps the loop from spinning at full speed while runFlag is false.
                Thread.Sleep(1);
            }
        }
        #endregion

        /// <summary>
        /// 实时显示曲线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            //实现FIFO数据
            if (this.comboBox3.SelectedIndex == 0)
            {
                //实时显示值
                IS_SHOW_FIFO = false;
                // Real-time mode. The captured index picks ADD_POINT below: 0→1, 1→9, 2→99, 3→599
                // and 4→35999, so one sample in 2, 10, 100, 600 or 36000 is plotted. Any other
                // index keeps the previous ADD_POINT.
                SHOW_POINT = this.comboBox1.SelectedIndex;

                // In real-time mode the device's FIFO frequency is set to the fixed value 4,
                // whatever comboBox1 shows.
                if (devObject.PowerDeviceType == FTEngineeringType.FTG)
                {
                    //打开绘图将实时显示清空
                    devObject.FTGObject.SET_FIFO_FREQUENCY(4);
                }
                else if (devObject.PowerDeviceType == FTEngineeringType.FTB)
                {
                    devObject.FTBObject.SET_FIFO_FREQUENCY(4);
                }

                if (SHOW_POINT == 0)
                {
                    ADD_POINT = 1;
                }
                else if (SHOW_POINT == 1)
                {
                    ADD_POINT = 9;
                }
                else if (SHOW_POINT == 2)
                {
                    ADD_POINT = 99;
                }
                else if (SHOW_POINT == 3)
                {
                    ADD_POINT = 599;
                }
                else if (SHOW_POINT == 4)
                {
                    ADD_POINT = 35999;
                }

                // ShowZedLine2 clears the lists and restores the Date X axis before ClearLine
                // runs. IS_SHOW_FIFO is already false at this point, so ClearLine leaves the Y
                // scales that ShowZedLine2 set.
                ShowZedLine2();
                ClearLine();
            }
            else
            {
                // FIFO mode. ClearLine runs while IS_SHOW_FIFO still holds the previous mode, so
                // its reset of the Y axes to 0–10 happens only when FIFO mode was already active.
                ClearLine();
                GraphPane myPane = this.zedGraphControl1.GraphPane;//创建myPane面板.MyPane 
                 if (Language == "zh-CN")
                 {
                     myPane.XAxis.Title.Text = "1S/格";//X轴名称
                 }
                 else if (Language == "zh-CHT")
                 {
                     myPane.XAxis.Title.Text = "1S/格";
                 }
                 else if (Language == "en-US")
                 {
                     myPane.XAxis.Title.Text = "1S/grid";
                 }
                 // Tick labels are hidden because X holds window positions rather than times; the
                 // title carries a per-grid label instead.
                 myPane.XAxis.Scale.IsVisible = false;//X轴数值                              
                //如果为手持设备
                if (devObject.ConnType == 1)
                {
                    // Connection type 1: the FIFO frequency follows comboBox1 with an offset of 2,
                    // so indexes 0, 1 and 2 send 2, 3 and 4. With no selection (index -1, the
                    // state just after comboBox3 switched to this mode) it sends 1 and no window
                    // is set here.
                    if (devObject.PowerDeviceType == FTEngineeringType.FTG)
                    {
                        //打开绘图将实时显示清空
                        devObject.FTGObject.SET_FIFO_FREQUENCY(this.comboBox1.SelectedIndex + 2);
                    }
                    else if (devObject.PowerDeviceType == FTEngineeringType.FTB)
                    {
                        devObject.FTBObject.SET_FIFO_FREQUENCY(this.comboBox1.SelectedIndex + 2);
                    }

                    // These three cases set the same windows as SetWaveDisp: index 0 gives 1000
                    // points with a major step of 200, index 1 gives 1000 with 100, and index 2
                    // gives 100 with 10. SetWaveDisp at the end of the handler applies them again.
                    if (this.comboBox1.SelectedIndex == 0)
                    {
                        //200点/秒
                        if (Language == "zh-CN")
                        {
                            myPane.XAxis.Title.Text = "1S/格";//X轴名称
                        }
                        else if (Language == "zh-CHT")
                        {
                            myPane.XAxis.Title.Text = "1S/格";
                        }
                        else if (Language == "en-US")
                        {
                            myPane.XAxis.Title.Text = "1S/grid";
                        }
                        addTime = 5;
                        maxPointCount = 1000;
                        SetLineShowParam(maxPointCount, 200);
                    }
                    else if (this.comboBox1.SelectedIndex == 1)
                    {
                        //100点/秒
                        if (Language == "zh-CN")
                        {
                            myPane.XAxis.Title.Text = "1S/格";//X轴名称
                        }
                        else if (Language == "zh-CHT")
                        {
                            myPane.XAxis.Title.Text = "1S/格";
                        }
                        else if (Language == "en-US")
                        {
                            myPane.XAxis.Title.Text = "1S/grid";
                        }
                        addTime = 10;
                        maxPointCount = 1000;
                        SetLineShowParam(maxPointCount, 100);
                    }
                    else if (this.comboBox1.SelectedIndex == 2)
                    {
                        //10点/秒
                        if (Language == "zh-CN")
                        {
                            myPane.XAxis.Title.Text = "1S/格";//X轴名称
                        }
                        else if (Language == "zh-CHT")
                        {
                            myPane.XAxis.Title.Text = "1S/格";
                        }
                        else if (Language == "en-US")
                        {
                            myPane.XAxis.Title.Text = "1S/grid";
                        }
                        addTime = 100;
                        maxPointCount = 100;
                        SetLineShowParam(maxPointCount, 10);
                    }
                }
                else //PC机
                {
                    // Other connection types always send 4 and request a 200-point window with
                    // step 10. SetWaveDisp below overwrites that whenever comboBox1 has index 0–2,
                    // so the 200-point window stays only when nothing is selected.
                    if (devObject.PowerDeviceType == FTEngineeringType.FTG)
                    {
                        //打开绘图将实时显示清空
                        devObject.FTGObject.SET_FIFO_FREQUENCY(4);
                    }
                    else if (devObject.PowerDeviceType == FTEngineeringType.FTB)
                    {
                        devObject.FTBObject.SET_FIFO_FREQUENCY(4);
                    }

                    // dtBeginTime is static, so these 100 ms shifts add up over repeated presses.
                    dtBeginTime = dtBeginTime.AddMilliseconds(100);
                    maxPointCount = 200;
                    SetLineShowParam(maxPointCount, 10);
                }

                // The mode flag is set last, after the lists are cleared and the window is chosen.
                // This handler and the batch delegate both run on the UI thread, so the next batch
                // sees the finished setup.
                IS_SHOW_FIFO = true;
                // SetWaveDisp also switches the X axis to Linear so that window positions plot as
                // plain numbers.
                SetWaveDisp();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 添加设置目标点
        /// </summary>
        /// <param name="maxPoint"></param>
        /// <param name="stepPoint"></param>
        private void SetLineShowParam(double maxPoint, double stepPoint)
        {
            // Sets a fixed X window from 0 to maxPoint, with major ticks every stepPoint and minor
            // ticks at a fifth of that. For example, (1000, 200) gives five major divisions with
            // minor ticks every 40, and (100, 10) gives ten divisions with minor ticks every 2.
            GraphPane myPane = this.zedGraphControl1.GraphPane;//创建myPane面板.MyPane 
            myPane.XAxis.Scale.Min = 0;//最小值
            myPane.XAxis.Scale.Max = maxPoint;//最大值
            myPane.XAxis.Scale.MinorStep = stepPoint / 5;
            myPane.XAxis.MinorTic.IsInside = true;
            myPane.XAxis.Scale.MajorStep = stepPoint;
            // Magnitude 0 keeps the tick labels at their own values instead of scaling them by a
            // power of ten.
            myPane.XAxis.Scale.Mag = 0; //比例尺
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items also clears the selection, so comboBox1.SelectedIndex is -1 until
            // something selects again; the real-time branch selects index 0, the FIFO branch does
            // not.
            comboBox1.Items.Clear();
            // Real-time mode: five rates whose positions match the ADD_POINT mapping in
            // button2_Click, from index 0 (ADD_POINT 1) to index 4 (ADD_POINT 35999).
            if (this.comboBox3.SelectedIndex == 0)
            {
                this.comboBox1.Enabled = true;
                if (Language == "zh-CN")
                {
                    comboBox1.Items.Add("10点/秒");
                    comboBox1.Items.Add("1点/秒");
                    comboBox1.Items.Add("1点/10秒");
                    comboBox1.Items.Add("1点/分");
                    comboBox1.Items.Add("1点/时");
                }
                else if (Language == "zh-CHT")
                {
                    comboBox1.Items.Add("10點/秒 ");
                    comboBox1.Items.Add("1點/秒");
                    comboBox1.Items.Add("1點/10秒");
                    comboBox1.Items.Add("1點/分");
                    comboBox1.Items.Add("1點/时");
                }
                else if (Language == "en-US")
                {
                    comboBox1.Items.Add("10 Points/S");
                    comboBox1.Items.Add("1Points/S");
                    comboBox1.Items.Add("1点/10秒");
                    comboBox1.Items.Add("1Points/min");
                    comboBox1.Items.Add("1Points/h");
                }
                this.comboBox1.SelectedIndex = 0;
            }
            else
            {               
                // FIFO mode: three rates whose positions match the cases in SetWaveDisp and in the
                // connection-type-1 branch of button2_Click. comboBox1.Enabled is not touched
                // here, so it keeps its earlier state.
                if (Language == "zh-CN")
                {
                    comboBox1.Items.Add("200点/秒");
                    comboBox1.Items.Add("100点/秒");
                    comboBox1.Items.Add("10点/秒");
                }
                else if (Language == "zh-CHT")
                {
                    comboBox1.Items.Add("200點/秒");
                    comboBox1.Items.Add("100點/秒");
                    comboBox1.Items.Add("10點/秒");
                }
                else if (Language == "en-US")
                {
                    comboBox1.Items.Add("200Points/S");
                    comboBox1.Items.Add("100Points/S");
                    comboBox1.Items.Add("10Points/S");
                }
            }
        }

        /// <summary>
        /// 设置时间轴显示
        /// </summary>
        private void SetWaveDisp()
        {
            // Applies the FIFO window for the comboBox1 index. It changes only axis settings and
            // the static maxPointCount and addTime, never the lists; any other index, including
            // -1, leaves the window and maxPointCount as they were.
            GraphPane myPane = this.zedGraphControl1.GraphPane;//创建myPane面板.MyPane        
            // Linear axis: FIFO points carry window positions from 0 to maxPointCount rather than
            // XDate values.
            myPane.XAxis.Type = AxisType.Linear;
            // Index 0: 1000-point window with a major step of 200, so the axis shows five
            // divisions.
            if (this.comboBox1.SelectedIndex == 0)
            {
                if (Language == "zh-CN")
                {
                    myPane.XAxis.Title.Text = "1S/格";//X轴名称
                }
                else if (Language == "zh-CHT")
                {
                    myPane.XAxis.Title.Text = "1S/格";
                }
                else if (Language == "en-US")
                {
                    myPane.XAxis.Title.Text = "1S/grid";
                }
                addTime = 5;
                maxPointCount = 1000;
                SetLineShowParam(maxPointCount, 200);
            }
            else if (this.comboBox1.SelectedIndex == 1)
            {
                if (Language == "zh-CN")
                {
                    myPane.XAxis.Title.Text = "1S/格";//X轴名称
                }
                else if (Language == "zh-CHT")
                {
                    myPane.XAxis.Title.Text = "1S/格";
                }
                else if (Language == "en-US")
                {
                    myPane.XAxis.Title.Text = "1S/grid";
                }
                addTime = 10;
                maxPointCount = 1000;
                SetLineShowParam(maxPointCount, 100);
            }
            else if (this.comboBox1.SelectedIndex == 2)
            {
                if (Language == "zh-CN")
                {
                    myPane.XAxis.Title.Text = "1S/格";//X轴名称
                }
                else if (Language == "zh-CHT")
                {
                    myPane.XAxis.Title.Text = "1S/格";
                }
                else if (Language == "en-US")
                {
                    myPane.XAxis.Title.Text = "1S/grid";
                }
                // Index 2: 100-point window, so once it is full the FIFO draw keeps 99 points at X
                // 0–98.
                addTime = 100;
                maxPointCount = 100;
                SetLineShowParam(maxPointCount, 10);
            }
        }

        /// <summary>
        /// 清空线上的顶点
        /// </summary>
        private void ClearLine()
        {
            // Empties the three lists in place by removing the first item until each is empty. The
            // curves keep referencing the same lists, so the chart shows no points once it next
            // recomputes and repaints. Exceptions are swallowed.
            try
            {
                if (list1.Count > 0)
                {
                    int Conut = list1.Count;
                    for (int i = 0; i < Conut; i++)
                    {
                        list1.RemoveAt(0);
                    }
                }
                if (list2.Count > 0)
                {
                    int Count = list2.Count;
                    for (int i = 0; i < Count; i++)
                    {
                        list2.RemoveAt(0);
                    }
                }

                if (list3.Count > 0)
                {
                    int Count = list3.Count;
                    for (int i = 0; i < Count; i++)
                    {
                        list3.RemoveAt(0);
                    }
                }

                // The Y scales go back to 0–10 with step 1 only in FIFO mode, so
                // LineAutoFromSystem regrows them from the next samples.
                if (IS_SHOW_FIFO)
                {
                    zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;//主刻度步进值
                    zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;

                    zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                    zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = 1;
                    zedGraphControl1.GraphPane.Y2Axis.Scale.Max = 10;
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// 通过数据画出曲线
        /// </summary>
        /// <param name="_vol"></param>
        /// <param name="_curr"></param>
        private void DrawLineByData(double _vol, double _curr, double _pwr, DateTime dtNow)
        {
            // Appends one FIFO sample to a scrolling window whose newest point sits at the right
            // edge. The counter is bumped even when a guard below returns early.
            pointCounrt = pointCounrt + 1;
            // The guards need the first curve to be a LineItem with an editable point list. curve1
            // from ShowZedLine meets them, because PointPairList implements IPointListEdit.
            if (this.zedGraphControl1.GraphPane.CurveList.Count <= 0)
                return;

            LineItem curve = this.zedGraphControl1.GraphPane.CurveList[0] as LineItem;

            if (curve == null)
                return;

            IPointListEdit list = curve.Points as IPointListEdit;

            if (list == null)
                return;

            #region 超过最大显示点数处理
            // Second sample after a clear: the lone point, parked at X 20000 or at the old x,
            // moves to maxPointCount - 1 and x becomes maxPointCount. The new sample therefore
            // lands one step to its right before the shift below.
            if (list1.Count == 1)
            {
                list1[0].X = maxPointCount - 1;
                list2[0].X = maxPointCount - 1;
                list3[0].X = maxPointCount - 1;

                x = maxPointCount;
            }
            // Each sample goes into all three lists at the same X with its unit tag, which keeps
            // the lists parallel.
            list1.Add(x, _vol, "V");
            list2.Add(x, _curr, "A");
            list3.Add(x, _pwr, "W");

            // Window full: the oldest point is dropped and X is renumbered from 0 to maxPointCount
            // - 2. With maxPointCount 100 the window holds 99 points at X 0–98, and every later
            // sample repeats this add, drop and renumber.
            if (list1.Count >= maxPointCount)
            {
                list1.RemoveAt(0);
                list2.RemoveAt(0);
                list3.RemoveAt(0);
                for (int i = 0; i < maxPointCount - 1; i++)
                {
                    list1[i].X = i;
                    list1[i].Y = list1[i].Y;
                    list2[i].X = i;
                    list2[i].Y = list2[i].Y;

                    list3[i].X = i;
                    list3[i].Y = list3[i].Y;
                }

                x = maxPointCount;
            }
            else if (list1.Count > 1)
            {
                // Still filling: every point moves one step left, so the newest sits at
                // maxPointCount - 1. With maxPointCount 100 and three points, they sit at 97, 98
                // and 99.
                for (int i = 0; i < list1.Count; i++)
                {
                    list1[i].X = list1[i].X - 1;
                    list2[i].X = list2[i].X - 1;
                    list3[i].X = list3[i].X - 1;
                }

                x = maxPointCount;
            }
            #endregion

            // The axes are fitted to this sample first; AxisChange then recomputes the layout and
            // Invalidate requests a repaint.
            LineAutoFromSystem(_vol, _curr, _pwr);

            this.zedGraphControl1.AxisChange();
            //强制刷新
            this.zedGraphControl1.Invalidate();
        }

        /// <summary>
        /// 画出实时数据
        /// </summary>
        /// <param name="_vol"></param>
        /// <param name="_curr"></param>
        private void DrawLineByData(double _vol, double _curr, double _pwr)
        {
            // Appends one real-time point stamped with the current time as an XDate. It uses the
            // same guards as the FIFO overload.
            if (this.zedGraphControl1.GraphPane.CurveList.Count <= 0)
                return;
            LineItem curve = this.zedGraphControl1.GraphPane.CurveList[0] as LineItem;
            if (curve == null)
                return;
            IPointListEdit list = curve.Points as IPointListEdit;
            if (list == null)
                return;

            //获得当前时间 计算能表示的最大范围
            ZedGraph.XDate I = new ZedGraph.XDate(System.DateTime.Now);
            double xValue = (double)I;

            // The X maximum doubles at most once per call whenever the new time reaches Max + 1.
            // From the start value 10 it goes to 20, 40, 80 and so on over successive points until
            // it passes the current XDate.
            if (xValue >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
            {
                this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
            }
            // Above 50000 points, and only while the reported memory use is over 85, one oldest
            // point is dropped from each list per new point, so the lists stop growing. A null
            // rate counts as 0 and drops nothing.
            if (list1.Count > 50000)
            {
                double? memRate = MemoryManagerClass.GetMemoryUsedRate();
                if (memRate.GetValueOrDefault() > 85 && memRate.HasValue)
                {
                    list1.RemoveAt(0);
                    list2.RemoveAt(0);
                    list3.RemoveAt(0);
                }
            }

            // The axes are fitted from the incoming sample before it is added; the fit does not
            // read the lists.
            LineAutoFromSystem(_vol, _curr, _pwr);
            //添加数据 采用的是横坐标时间值
            list1.Add(xValue, _vol, "V");
            list2.Add(xValue, _curr, "A");
            list3.Add(xValue, _pwr, "W");
            this.zedGraphControl1.AxisChange();//生成图像

            //强制刷新
            this.zedGraphControl1.Invalidate();
        }

        /// <summary>
        /// 获得范围比数本身略大的数 便于观察曲线
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private int GetNearInt(double number)
        {
            // Scales by 1.2, truncates, then rounds up to the next multiple of 10: 36 becomes
            // 43.2, then 43, then 50, while 25 becomes 30 and stays 30. Callers already pass a
            // sample times 1.2, so the axis ends near 1.44 times the sample. A product beyond the
            // Int32 range makes int.Parse throw.
            int num = int.Parse(Math.Truncate(number * 1.2).ToString());
            int ret = 0;
            // One of any ten consecutive integers is a multiple of 10, so the loop always finds
            // one.
            for (int i = 0; i < 10; i++)
            {
                if ((num + i) % 10 == 0)
                {
                    ret = num + i;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 根据系统数据划分坐标范围
        /// </summary>
        /// <param name="t_volt"></param>
        /// <param name="t_current"></param>
        /// <param name="t_power"></param>
        private void LineAutoFromSystem(double t_volt, double t_current, double t_power)
        {
            // All three ratings stay 0 when fthType is empty.
            double volt = 0;
            double curr = 0;
            double pwr = 0;

            // The rating string is split on '/' into voltage, current and power parts, and each
            // part loses its last character before parsing; a value shaped like "30V/5A/150W"
            // gives 30, 5 and 150. At least three parts are needed, and this parse runs on every
            // drawn point.
            if (!string.IsNullOrEmpty(fthType))
            {
                string[] values = fthType.Split('/');
                curr = Convert.ToDouble(values[1].Substring(0, values[1].Length - 1));
                pwr = Convert.ToDouble(values[2].Substring(0, values[2].Length - 1));
                volt = Convert.ToDouble(values[0].Substring(0, values[0].Length - 1));
            }



            // Checkbox pairs are tested before single boxes, and the first match wins. With two
            // boxes checked, the first quantity goes on Y and the second on Y2; with no box
            // checked nothing changes.
            if (checkBox1.Checked && checkBox2.Checked)//电压电流  

            {
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 电流(A)";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 電壓(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 電流(A)";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Volt(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " Current(A)";
                }
                // An axis is resized only when the sample passes 90% of its maximum. With voltage
                // rated 30 and Y max 10: sample 12 exceeds 9 and 30 > 14.4, so Max becomes
                // GetNearInt(14.4) = 20 with step 2; sample 19 then gives Max 30 with step 3;
                // sample 28 exceeds 27, but 30 is not above 33.6, so Max becomes 40 with step 4.
                if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)  //电压范围
                {
                    if (volt > t_volt * 1.2)
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                        // GetNearInt returns an int, so dividing by 10 is integer division; the
                        // value is already a multiple of 10, so the step comes out exact.
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = GetNearInt(t_volt * 1.2) / 10;
                    }
                    else
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        // Voltage falls back to the rating plus 10. With no rating string, volt is
                        // 0, so this keeps the voltage axis at 0–10 however large the sample is.
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = volt + 10;
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (volt + 10) / 10;
                    }
                }

                if (zedGraphControl1.GraphPane.Y2Axis.Scale.Max * 0.9 < t_current)  //电流范围
                {
                    if (curr > t_current * 1.2)
                    {
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Max = GetNearInt(t_current * 1.2);
                        zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = GetNearInt(t_current * 1.2) / 10;
                    }
                    else
                    {
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                        // Current falls back to the sample plus 10, not the rating. A 12 A sample
                        // on a 0–10 axis with no rating gives Max 22 and step 2.2.
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Max = t_current + 10;
                        zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = (t_current + 10) / 10;
                    }
                }
            }
            else if (checkBox1.Checked && checkBox3.Checked)//电压功率
            {
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 功率(W)";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 電壓(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 功率(W)";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Volt(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " Power(W)";
                }
                if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)  //电压范围
                {
                    if (volt > t_volt * 1.2)
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = GetNearInt(t_volt * 1.2) / 10;
                    }
                    else
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = volt + 10;
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (volt + 10) / 10;
                    }
                }

                // Power compares the rating with t_power / 100 × 1.2. For a 50 W sample the
                // threshold is 0.6, so any rating above it gives Max GetNearInt(60) = 80 with step
                // 8.
                if (zedGraphControl1.GraphPane.Y2Axis.Scale.Max * 0.9 < t_power)  //功率范围
                {
                    if (pwr > t_power / 100 * 1.2)
                    {
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Max = GetNearInt(t_power * 1.2);
                        zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = GetNearInt(t_power * 1.2) / 10;
                    }
                    else
                    {
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                        // When the rating is not above that threshold, power falls back to the
                        // sample plus 10.
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Max = t_power + 10;
                        zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = (t_power + 10) / 10;
                    }
                }
            }
            else if (checkBox2.Checked && checkBox3.Checked)
            {
                //电流功率            
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 功率(W)";
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 电流(A)";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 功率(W)";
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 電流(A)";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " Power(W)";
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Current(A)";
                }

                // Current plus power: here current is on the left Y axis and power on Y2, matching
                // the same case in CheckCheckBoxState.
                if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_current)  //电流范围
                {
                    if (curr > t_current * 1.2)
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = GetNearInt(t_current * 1.2);
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = GetNearInt(t_current * 1.2) / 10;

                    }
                    else
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = t_current + 10;
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (t_current + 10) / 10;
                    }
                }

                if (zedGraphControl1.GraphPane.Y2Axis.Scale.Max * 0.9 < t_power)  //功率范围
                {
                    if (pwr > t_power / 100 * 1.2)
                    {
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Max = GetNearInt(t_power * 1.2);
                        zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = GetNearInt(t_power * 1.2) / 10;
                    }
                    else
                    {
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.Y2Axis.Scale.Max = t_power + 10;
                        zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = (t_power + 10) / 10;
                    }
                }
            }
            else if (checkBox1.Checked)
            {
                // The single-box cases resize only the left Y axis; CheckCheckBoxState hides Y2
                // for them.
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 電壓(V)";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Volt(V)";
                }
                if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)  //电压范围
                {
                    if (volt > t_volt * 1.2)
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = GetNearInt(t_volt * 1.2) / 10;
                    }
                    else
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = volt + 10;
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (volt + 10) / 10;
                    }
                }
            }
            else if (checkBox2.Checked)
            {
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 电流(A)";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 電流(A)";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Current(A)";
                }
                if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_current)  //电流范围
                {
                    if (curr > t_current * 1.2)
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = GetNearInt(t_current * 1.2);
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = GetNearInt(t_current * 1.2) / 10;
                    }
                    else
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = t_current + 10;
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (t_current + 10) / 10;
                    }
                }
            }
            else if (checkBox3.Checked)
            {
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 功率(W)";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 功率(W)";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Power(W)";
                }
                if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_power)  //功率范围
                {
                    if (pwr > t_power / 100 * 1.2)
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = GetNearInt(t_power * 1.2);
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = GetNearInt(t_power * 1.2) / 10;
                    }
                    else
                    {
                        zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                        zedGraphControl1.GraphPane.YAxis.Scale.Max = t_power + 10;
                        zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (t_power + 10) / 10;
                    }
                }
            }
        }

        private void CheckChangeState(CheckBox ck)
        {
            // Allows at most two boxes: when a click makes all three checked, the clicked box is
            // unchecked again. That assignment raises its CheckedChanged handler a second time,
            // which sees only two boxes checked and lays out the chart for that pair before the
            // outer handler continues.
            if (checkBox1.Checked && checkBox2.Checked && checkBox3.Checked)
            {
                checkBox1.Checked = true;
                checkBox2.Checked = true;
                checkBox3.Checked = true;
                ck.Checked = false;
            }
        }

        /// <summary>
        /// 检测当前checkbox状态
        /// </summary>
        private void CheckCheckBoxState()
        {
            // The maxima are read before the axes are reset, so LineAutoFromSystem, called at the
            // end, can regrow the reset axes around data already on screen.
            double t_volt = GetMaxVolt();
            double t_current = GetMaxCurrent();
            double t_power = GetMaxPower();
            // Each case first takes every curve off Y2 through SetY2Off, then puts at most one
            // back: current for voltage plus current, and power for the two pairs that include
            // power. The Y axes restart at 0–10 with step 1.
            if (checkBox1.Checked && checkBox2.Checked)//电压电流
            {
                SetY2Off();
                zedGraphControl1.GraphPane.Y2Axis.IsVisible = true;
                this.curve2.IsY2Axis = true;
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 电流(A) ";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 電壓(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 電流(A) ";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Volt(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " Current(A) ";
                }

                zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;   //电压范围
                zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;

                zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl1.GraphPane.Y2Axis.Scale.Max = 10;   //电流范围
                zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = 1;
            }
            else if (checkBox1.Checked && checkBox3.Checked)//电压功率
            {
                SetY2Off();
                zedGraphControl1.GraphPane.Y2Axis.IsVisible = true;
                this.curve3.IsY2Axis = true;
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 功率(W) ";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 電壓(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 功率(W) ";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Volt(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " Power(W) ";
                }

                zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;   //电压范围
                zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;

                zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl1.GraphPane.Y2Axis.Scale.Max = 10;  //功率范围
                zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = 1;
            }
            else if (checkBox2.Checked && checkBox3.Checked)//电流功率
            {
                SetY2Off();
                zedGraphControl1.GraphPane.Y2Axis.IsVisible = true;
                this.curve3.IsY2Axis = true;
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 电流(A)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 功率(W) ";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 電流(A)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 功率(W) ";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Current(A)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " Power(W) ";
                }

                zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;  //电流范围
                zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;

                zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl1.GraphPane.Y2Axis.Scale.Max = 10;  //功率范围
                zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = 1;
            }
            else if (checkBox1.Checked)
            {
                // Single selections hide Y2, so every visible curve uses the left axis.
                SetY2Off();
                zedGraphControl1.GraphPane.Y2Axis.IsVisible = false;
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 電壓(V)";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Volt(V)";
                }
                zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;   //电压范围
                zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;
            }
            else if (checkBox2.Checked)
            {
                SetY2Off();
                zedGraphControl1.GraphPane.Y2Axis.IsVisible = false;
                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 电流(A)";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 電流(A)";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Current(A)";
                }
                zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;   //电流范围
                zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;
            }
            else if (checkBox3.Checked)
            {
                SetY2Off();
                zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;   //功率范围
                zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;
                zedGraphControl1.GraphPane.Y2Axis.IsVisible = false;

                if (Language == "zh-CN")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 功率(W)";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " 功率(W)";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Power(W)";
                }
            }

            // Neither this method nor the checkbox handlers call AxisChange or Invalidate; the
            // next DrawLineByData call does both.
            LineAutoFromSystem(t_volt, t_current, t_power);

        }

        /// <summary>
        /// 获取当前曲线中的最大电压
        /// </summary>
        /// <returns></returns>
        private double GetMaxVolt()
        {
            // Starts from 0, so an empty list, or one with only negative values, returns 0.
            double max = 0;
            for (int i = 0; i < list1.Count; i++)
            {
                if (max < list1[i].Y)
                {
                    max = list1[i].Y;
                }
            }
            return max;
        }

        /// <summary>
        /// 获取当前曲线中的最大电流
        /// </summary>
        /// <returns></returns>
        private double GetMaxCurrent()
        {
            // Same scan with the same 0 floor as GetMaxVolt, over the current list.
            double max = 0;
            for (int i = 0; i < list2.Count; i++)
            {
                if (max < list2[i].Y)
                {
                    max = list2[i].Y;
                }
            }
            return max;
        }

        /// <summary>
        /// 获取当前曲线中的最大功率
        /// </summary>
        /// <returns></returns>
        private double GetMaxPower()
        {
            // Same scan with the same 0 floor, over the power list.
            double max = 0;
            for (int i = 0; i < list3.Count; i++)
            {
                if (max < list3[i].Y)
                {
                    max = list3[i].Y;
                }
            }
            return max;
        }

        /// <summary>
        /// 所有曲线都不附属至Y2Axis 轴
        /// </summary>
        private void SetY2Off()
        {
            // Callers move one curve back to Y2 right after this when a pair is checked, so this
            // gives each layout case a clean start.
            curve1.IsY2Axis = false;
            curve2.IsY2Axis = false;
            curve3.IsY2Axis = false;
        }

        /// <summary>
        /// 窗体关闭时停止运行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Wave_Show_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing runFlag stops new reads. The 500 ms wait gives a pass already in progress
            // time to finish before Abort ends the thread, which would otherwise keep running its
            // endless loop as a foreground thread.
            isShow = false;
            runFlag = false;
            Thread.Sleep(500);
            getFifoThread.Abort();
            getFifoThread = null;
        }

        /// <summary>
        /// 电压
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckChangeState runs first so the two-box limit holds before the layout is built.
            // Visibility then follows the box's final state, which is unchecked if the box was
            // just reverted.
            CheckChangeState(this.checkBox1);
            CheckCheckBoxState();
            if (checkBox1.Checked)
            {
                curve1.IsVisible = true;
            }
            else
            {
                curve1.IsVisible = false;
            }
        }

        /// <summary>
        /// 电流
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Same order as the voltage handler, applied to curve2.
            CheckChangeState(this.checkBox2);
            CheckCheckBoxState();
            if (checkBox2.Checked)
            {
                curve2.IsVisible = true;
            }
            else
            {
                curve2.IsVisible = false;
            }
        }

        /// <summary>
        /// 功率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Same order as the voltage handler, applied to curve3; checking it as a third box
            // reverts it, leaving curve3 hidden.
            CheckChangeState(this.checkBox3);
            CheckCheckBoxState();
            if (checkBox3.Checked)
            {
                curve3.IsVisible = true;
            }
            else
            {
                curve3.IsVisible = false;
            }
        }

        /// <summary>
        /// 将所有记录导出Excel(海量数据)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Exports every point currently held, one row per index, reading the three parallel
            // lists at the same position. It runs on the UI thread, so no batch is added or
            // trimmed while it copies.
            List<MainDataEnty> list = new List<MainDataEnty>();
            for (int i = 0; i < list1.Count; i++)
            {
                MainDataEnty m = new MainDataEnty();
                // Ids are 1-based, following list order from oldest to newest.
                m.Id = i + 1;
                m.VolData = list1[i].Y;
                m.CurrData = list2[i].Y;
                m.PwrData = list3[i].Y;
                // RecTime is list1's X read as an XDate. In real-time mode that is the capture
                // time; in FIFO mode X is a window position, so it converts to a time near the
                // XDate origin.
                m.RecTime = ZedGraph.XDate.XLDateToDateTime(list1[i].X);
                list.Add(m);
            }
            ExcelHelper.SaveDataTableToExcel2(list);
        }

        /// <summary>
        /// 更改图表的右键菜单为中文
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="menuStrip"></param> 
        /// <param name="mousePt"></param> 
        private void zedGraphControl1_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraph.ZedGraphControl.ContextMenuObjectState objState)
        {
            // Relabels ZedGraph's built-in context-menu items by their Name for the two Chinese
            // settings and hides the set_default item. For en-US or any other setting, the menu
            // keeps the library's text.
            foreach (ToolStripMenuItem menuItem in menuStrip.Items)
            {
                if (Language == "zh-CN")
                {
                    switch (menuItem.Name)
                    {
                        case "copied_to_clip":
                            menuItem.Text = "复制到剪贴板";
                            break;
                        case "copy":
                            menuItem.Text = "复制";
                            break;
                        case "page_setup":
                            menuItem.Text = "页面设置...";
                            break;
                        case "print":
                            menuItem.Text = "打印...";
                            break;
                        case "save_as":
                            menuItem.Text = "另存图表...";
                            break;
                        case "set_default":
                            menuItem.Visible = false;
                            break;
                        case "show_val":
                            menuItem.Text = "显示节点数值";
                            break;
                        case "undo_all":
                            menuItem.Text = "恢复默认大小";
                            break;
                        case "unzoom":
                            menuItem.Text = "还原缩放";
                            break;
                        case "x_title_def":
                            menuItem.Text = "X 轴";
                            break;
                        case "y_title_def":
                            menuItem.Text = "Y 轴";
                            break;
                        default:
                            break;
                    }
                }
                else if (Language == "zh-CHT")
                {
                    // Traditional-script labels for the same item names, and set_default is hidden
                    // here as well.
                    switch (menuItem.Name)
                    {
                        case "copied_to_clip":
                            menuItem.Text = "複製到剪貼板";
                            break;
                        case "copy":
                            menuItem.Text = "複製";
                            break;
                        case "page_setup":
                            menuItem.Text = "頁面設定...";
                            break;
                        case "print":
                            menuItem.Text = "列印...";
                            break;
                        case "save_as":
                            menuItem.Text = "另存圖表...";
                            break;
                        case "set_default":
                            menuItem.Visible = false;
                            break;
                        case "show_val":
                            menuItem.Text = " 顯示節點數值 ";
                            break;
                        case "undo_all":
                            menuItem.Text = "恢復默認大小";
                            break;
                        case "unzoom":
                            menuItem.Text = "還原縮放";
                            break;
                        case "x_title_def":
                            menuItem.Text = "X 軸";
                            break;
                        case "y_title_def":
                            menuItem.Text = "Y 軸";
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }
    }
}
