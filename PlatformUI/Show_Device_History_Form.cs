/*
 * Loads a recorded capture of voltage, current and power samples, plots them as three curves on a
 * ZedGraph chart, and lets the user choose which series show and export both a chart image and the
 * data. On Load the language is read and ShowZedLine builds the three curves over list1, list2 and
 * list3. Opening a file parses a start time and a sample interval from its name, opens fifo_obj
 * and starts a worker thread (ShowSearchData) that decodes every block and hands the records back
 * to the UI thread, where DrawLineByData fills the lists and rescales the axes through
 * LineAutoFromSystem. The check boxes limit the chart to two series, move the second of a pair
 * onto the Y2 axis and rescale from each series' maximum. The export button saves the chart image,
 * then reopens the same file on another thread and rereads it for ExcelHelper.
 */
using System;
using System.Windows.Forms;
using ZedGraph;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Globalization;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;
using System.Threading;


namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class Show_Device_History_Form : Form
    {
        /// <summary>
        /// Point lists behind the curves: list1 holds voltage, list2 current and list3 power;
        /// ShowZedLine builds the curves over them, and ClearLine and DrawLineByData change the
        /// plotted data only by editing these lists.
        /// </summary>
        PointPairList list1 = new PointPairList();
        PointPairList list2 = new PointPairList();
        PointPairList list3 = new PointPairList();
        public Show_Device_History_Form()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }


        /// <summary>
        /// Created in ShowZedLine, which Load calls; the check box handlers and SetY2Off
        /// dereference these, so they rely on Load having run first.
        /// </summary>
        LineItem curve1;
        LineItem curve2;
        LineItem curve3;
        /// <summary>
        /// One reader shared by the load path and the export path; each path calls CloseFile and
        /// then InitFIFO_Read_FILE_Stream before reading, so the stream is positioned at the start
        /// again.
        /// </summary>
        PVFILE_IO_BaseClass fifo_obj = new PVFILE_IO_BaseClass();
        /// <summary>
        /// Static, so it is shared by every instance of this form; the export button rereads
        /// whatever file was chosen last.
        /// </summary>
        private static string _selectFile = string.Empty;
        /// <summary>
        /// Split on '/' in LineAutoFromSystem with the unit letter cut off each part, giving a
        /// voltage limit of 2000, a current limit of 2000 and a power limit of 4000000.
        /// </summary>
        private string fthType = "2000V/2000A/4000000W";
        /// <summary>
        /// Filled from settings in Load; text is chosen only for "zh-CN", "zh-CHT" and "en-US", so
        /// with any other value titles stay as they were and the message boxes are not shown.
        /// </summary>
        private string Language = string.Empty;
        /// <summary>
        /// Rescales the axes so that the given values fit, using the same check box precedence as
        /// CheckCheckBoxState so the series sitting on each axis is the one tested against it.
        /// </summary>
        private void LineAutoFromSystem(double t_volt, double t_current, double t_power)
        {
            // Any exception, such as a part of fthType that does not parse as a number, is
            // swallowed and leaves the axes as they were.
            try
            {
                // Voltage and power limits plus max_current come from fthType; with the default
                // string these are 2000, 2000 and 4000000.
                double t_volt2 = 0, t_current2 = 0, t_power2 = 0;
                string[] model = fthType.Split('/');
                double max_current = System.Convert.ToDouble(model[1].Substring(0, model[1].Length - 1));
                t_power2 = System.Convert.ToDouble(model[2].Substring(0, model[2].Length - 1));
                t_volt2 = System.Convert.ToDouble(model[0].Substring(0, model[0].Length - 1));
                // Branches are tried in order: voltage with current, voltage with power, current
                // with power, then each series alone. In the pair branches the first series is
                // scaled on YAxis and the second on Y2Axis.
                if (checkBox1.Checked && checkBox2.Checked)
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
                    // An axis is rebuilt only once a value passes 90 percent of its current
                    // maximum. Example: Max 10 and a value of 12 gives 9 < 12, so it is rebuilt; a
                    // value of 8 leaves it as it is.
                    if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                    {
                        // While the limit is more than 10 percent above the value, the maximum
                        // comes from GetNearInt. Example: value 12 and limit 2000 gives 2000 >
                        // 13.2, Max = GetNearInt(14.4) = 20 and MajorStep = 20 / 10 = 2 in integer
                        // division.
                        if (t_volt2 > t_volt * 1.1)
                        {
                            zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl1.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                            zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = GetNearInt(t_volt * 1.2) / 10;
                        }
                        else
                        {
                            // Value close to or over the limit: the axis tops out just above the
                            // limit instead. Example: value 1900 and limit 2000 gives 2000 > 2090
                            // false, so Max is 2010 and the step is 201.
                            zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl1.GraphPane.YAxis.Scale.Max = t_volt2 + 10;
                            zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (t_volt2 + 10) / 10;
                        }
                    }
                    // Same 90 percent test for current on the right-hand axis, checked against
                    // max_current rather than the voltage limit.
                    if (zedGraphControl1.GraphPane.Y2Axis.Scale.Max * 0.9 < t_current)
                    {

                        // Example: current 50 and max_current 2000 gives 2000 > 55, so Max =
                        // GetNearInt(60) = 80 (60 × 1.2 = 72, rounded up to 80) with a major step
                        // of 8.
                        if (max_current > t_current * 1.1)
                        {
                            zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                            zedGraphControl1.GraphPane.Y2Axis.Scale.Max = GetNearInt(t_current * 1.2);
                            zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = GetNearInt(t_current * 1.2) / 10;
                        }
                        else
                        {
                            zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                            zedGraphControl1.GraphPane.Y2Axis.Scale.Max = t_current + 10;
                            zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = (t_current + 10) / 10;
                        }
                    }


                }
                else if (checkBox1.Checked && checkBox3.Checked)
                {
                    if (Language == "zh-CN")
                    {

                        zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";

                        zedGraphControl1.GraphPane.Y2Axis.Title.Text = " 功率(W)";
                    }
                    else if (Language == "zh-CHT")
                    {

                        zedGraphControl1.GraphPane.YAxis.Title.Text = " 電壓(V)";

                        zedGraphControl1.GraphPane.Y2Axis.Title.Text = "功率(W)";
                    }
                    else if (Language == "en-US")
                    {

                        zedGraphControl1.GraphPane.YAxis.Title.Text = " Volt(V)";

                        zedGraphControl1.GraphPane.Y2Axis.Title.Text = " Power(W)";
                    }
                    // Voltage stays on the left axis in this pairing and uses the same rule as in
                    // the voltage/current branch.
                    if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                    {
                        if (t_volt2 > t_volt * 1.1)
                        {
                            zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl1.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                            zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = GetNearInt(t_volt * 1.2) / 10;
                        }
                        else
                        {
                            zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl1.GraphPane.YAxis.Scale.Max = t_volt2 + 10;
                            zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (t_volt2 + 10) / 10;
                        }
                    }

                    // Power goes on the right-hand axis in this pairing because CheckCheckBoxState
                    // has moved curve3 to Y2.
                    if (zedGraphControl1.GraphPane.Y2Axis.Scale.Max * 0.9 < t_power)
                    {
                        // The power limit is compared with one hundredth of the value times 1.1.
                        // Example: power 5000 gives 4000000 > 55, so Max = GetNearInt(6000) = 7200
                        // (already a multiple of 10) with a step of 720.
                        if (t_power2 > (t_power / 100) * 1.1)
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
                else if (checkBox2.Checked && checkBox3.Checked)
                {
                    // Current is on the left axis and power on the right here, matching SetY2Off
                    // followed by curve3 moving to Y2.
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

                        zedGraphControl1.GraphPane.Y2Axis.Title.Text = "Power(W)";

                        zedGraphControl1.GraphPane.YAxis.Title.Text = " Current(A)";
                    }
                    // Current on the left axis follows the same 90 percent rule and max_current
                    // test as in the first branch.
                    if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_current)
                    {
                        if (max_current > t_current * 1.1)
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
                    // Power on the right axis uses the same hundredth-of-value comparison as in
                    // the voltage/power branch.
                    if (zedGraphControl1.GraphPane.Y2Axis.Scale.Max * 0.9 < t_power)
                    {
                        if (t_power2 > (t_power / 100) * 1.1)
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
                    if (Language == "zh-CN")
                    {

                        zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                    }
                    else if (Language == "zh-CHT")
                    {

                        zedGraphControl1.GraphPane.YAxis.Title.Text = "電壓(V)";
                    }
                    else if (Language == "en-US")
                    {

                        zedGraphControl1.GraphPane.YAxis.Title.Text = " Volt(V)";
                    }
                    if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                    {
                        if (t_volt2 > t_volt * 1.1)
                        {
                            zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl1.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                            zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = GetNearInt(t_volt * 1.2) / 10;
                        }
                        else
                        {
                            zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl1.GraphPane.YAxis.Scale.Max = t_volt2 + 10;
                            zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (t_volt2 + 10) / 10;
                        }
                        // The voltage title is set again after rescaling, with the same text
                        // chosen at the top of this branch.
                        if (Language == "zh-CN")
                        {

                            zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                        }
                        else if (Language == "zh-CHT")
                        {

                            zedGraphControl1.GraphPane.YAxis.Title.Text = "電壓(V)";
                        }
                        else if (Language == "en-US")
                        {

                            zedGraphControl1.GraphPane.YAxis.Title.Text = " Volt(V)";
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
                    // Current alone is tested against max_current with the same Max and step rules
                    // as the paired case.
                    if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_current)
                    {
                        if (max_current > t_current * 1.1)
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
                    // Power alone sits on the left axis, so its value and the power limit drive
                    // YAxis here.
                    if (zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_power)
                    {
                        if (t_power2 > (t_power / 100) * 1.1)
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
            catch
            {
            }

        }

        /// <summary>
        /// Multiplies by 1.2, truncates, then rounds up to the next multiple of 10. Example: 14.4
        /// gives 17.28, truncated to 17; the loop reaches 20 at i = 3. A value already on a
        /// multiple, such as 6000 giving 7200, returns at i = 0. The truncated value goes through
        /// its string form into int.Parse, so a result outside the int range throws, and
        /// LineAutoFromSystem catches it.
        /// </summary>
        private int GetNearInt(double number)
        {
            //传进来的数
            int newN = int.Parse(Math.Truncate(number * 1.2).ToString());
            //局部变量，接受最终要得到的值
            int max = 10;
            int num = 0;
            // Ten consecutive integers always include one multiple of 10, so the loop normally
            // returns before num keeps its starting 0.
            for (int i = 0; i < max; i++)
            {
                //通过拿这个数取模，结果为0则输出
                if ((newN + i) % max == 0)
                {
                    num = newN + i;
                    break;
                }
                //不满足每个if则输出+1的值，循环继续
            } return num;
        }

        /// <summary>
        ///  显示曲线
        /// </summary>
        private void ShowZedLine()
        {
            // Builds the chart: three curves over list1 to list3, voltage on the left axis and
            // current on the right, both axes starting at 0 to 10, date labels on X, and point
            // tooltips routed to MyPointValueHandler. Everything is wrapped in a try, so a failure
            // leaves a partly set up chart.
            try
            {
                GraphPane myPane = zedGraphControl1.GraphPane;
                // Curves get empty labels, so no legend text shows; CurveList index 0 is this
                // voltage curve, which DrawLineByData checks before drawing.
                curve1 = myPane.AddCurve("", list1, Color.Lime, SymbolType.Default);
                curve1.Line.Width = 1.8f;
                myPane.IsPenWidthScaled = true;
                curve2 = myPane.AddCurve("", list2, Color.Blue, SymbolType.Default);
                // Current starts on the right axis, matching the voltage/current pairing that the
                // default check box states select.
                curve2.IsY2Axis = true;
                curve3 = myPane.AddCurve("", list3, Color.Tomato, SymbolType.Default);
                curve3.Line.Width = 1.8f;
                curve2.Line.Width = 1.8f;
                // The pane is filled white while the master pane and chart fills are turned off
                // and then replaced further down with a white chart fill.
                myPane.Fill = new Fill(Color.White);
                zedGraphControl1.MasterPane.Fill.IsVisible = false;
                zedGraphControl1.GraphPane.Chart.Fill.IsVisible = false;
                // Titles depend on Language, which Load sets before calling this method.
                if (Language == "zh-CN")
                {

                    myPane.Title.Text = "实时电压/电流曲线";

                    myPane.XAxis.Title.Text = "时间";

                    myPane.YAxis.Title.Text = " 电压(V)";

                    myPane.Y2Axis.Title.Text = " 电流(A) ";
                }
                else if (Language == "zh-CHT")
                {

                    myPane.Title.Text = "實时電壓/電流曲線 ";

                    myPane.XAxis.Title.Text = "時間";

                    myPane.YAxis.Title.Text = "電壓(V)";

                    myPane.Y2Axis.Title.Text = " 電流(A) ";
                }
                else if (Language == "en-US")
                {

                    myPane.Title.Text = " Real time voltage / current curve ";

                    myPane.XAxis.Title.Text = "Time";

                    myPane.YAxis.Title.Text = " Volt(V)";

                    myPane.Y2Axis.Title.Text = " Current(A) ";
                }
                // The pane title text is set above but hidden here, so only the axis titles show.
                myPane.Title.IsVisible = false;
                myPane.Chart.Fill = new Fill(Color.White, Color.White, 45.0F);
                myPane.YAxis.IsVisible = true;
                myPane.YAxis.Scale.FontSpec.Size = 9;
                myPane.Y2Axis.Scale.FontSpec.Size = 9;
                // Both axes start from 0 to 10 with a step of 1; LineAutoFromSystem enlarges them
                // once data pass 9.
                myPane.YAxis.Scale.MajorStep = 1;
                myPane.YAxis.Scale.Min = 0;
                myPane.YAxis.Scale.Max = 10;
                myPane.YAxis.Scale.MinorStepAuto = true;

                myPane.Y2Axis.Scale.MajorStep = 1;
                myPane.Y2Axis.Scale.Min = 0;
                myPane.Y2Axis.Scale.Max = 10;
                myPane.Y2Axis.Scale.MinorStepAuto = true;
                myPane.Y2Axis.IsVisible = true;
                myPane.Y2Axis.Scale.MinorStep = 100;
                myPane.YAxis.Scale.MinorStep = 100;
                myPane.Y2Axis.MajorTic.IsOpposite = false;
                myPane.YAxis.MajorTic.IsOpposite = false;
                // Tick labels show full date and time for each sample's timestamp.
                myPane.XAxis.Scale.Format = "yyyy-MM-dd  HH:mm:ss";
                // With DateAsOrdinal, points are placed by their order in the list and labelled
                // with their dates, so the X range 0 to 10 below counts points rather than time.
                myPane.XAxis.Type = AxisType.DateAsOrdinal;
                myPane.XAxis.IsVisible = true;
                myPane.Y2Axis.MinorGrid.IsVisible = false;
                myPane.XAxis.Scale.Min = 0;
                myPane.XAxis.Scale.Max = 10;
                myPane.XAxis.MinorTic.IsInside = true;

                myPane.XAxis.MajorGrid.DashOff = 3;
                zedGraphControl1.GraphPane.XAxis.Scale.MinorStepAuto = true;
                myPane.XAxis.Scale.IsVisible = true;
                myPane.XAxis.MajorGrid.IsVisible = true;
                myPane.XAxis.MajorGrid.Color = System.Drawing.Color.Black;

                myPane.YAxis.MajorGrid.IsVisible = true;
                myPane.YAxis.MajorGrid.Color = System.Drawing.Color.Black;

                myPane.YAxis.MajorGrid.DashOff = 3;
                myPane.Y2Axis.MajorGrid.DashOff = 3;

                // Recomputes the axis layout after the scale settings above so the first paint
                // uses them.
                zedGraphControl1.AxisChange();
                // Power is hidden at first to match checkBox3, which the designer leaves unchecked
                // while voltage and current are checked.
                curve3.IsVisible = false;

                // Tooltip text for a hovered point then comes from the handler attached just
                // below.
                zedGraphControl1.IsShowPointValues = true;

                myPane.XAxis.MinorTic.IsInside = false;
                zedGraphControl1.PointValueEvent += MyPointValueHandler;
                zedGraphControl1.GraphPane.XAxis.Scale.MajorStepAuto = true;
            }
            catch (Exception)
            {
            }
        }
        //显示数值
        private string MyPointValueHandler(ZedGraphControl control, GraphPane pane, CurveItem curve, int iPt)
        {
            // Builds the hover text from the point's Tag, which DrawLineByData sets to "V", "A" or
            // "W": V gives a voltage message with two decimals, A a current message, and any other
            // tag a power message. Returns an empty string for a language not listed, and null if
            // anything throws, such as a point with no Tag.
            try
            {
                // Get the PointPair that is under the mouse
                PointPair pt = curve[iPt];
                // X holds an XDate value written by DrawLineByData, so converting it back gives
                // the sample's timestamp.
                DateTime dt = XDate.XLDateToDateTime(pt.X);

                string flag = pt.Tag.ToString();
                string strTitle = string.Empty;
                if (flag.ToUpper() == "V")
                {
                    if (Language == "zh-CN")
                    {
                        strTitle = "在" + dt.ToString() + "秒,电压的值为:" + pt.Y.ToString("f2") + flag;
                    }
                    else if (Language == "zh-CHT")
                    {
                        strTitle = "在" + dt.ToString() + "秒,電壓的值為 :" + pt.Y.ToString("f2") + flag;
                    }
                    else if (Language == "en-US")
                    {
                        strTitle = "in" + dt.ToString() + "second, the value of voltage is:" + pt.Y.ToString("f2") + flag;
                    }
                }
                else if (pt.Tag.ToString().ToUpper() == "A")
                {
                    if (Language == "zh-CN")
                    {
                        // Format "f" uses the current culture's default number of decimals, while
                        // voltage above always uses two.
                        strTitle = "在" + dt.ToString() + "秒,电流的值为:" + pt.Y.ToString("f") + flag;
                    }
                    else if (Language == "zh-CHT")
                    {
                        strTitle = "在" + dt.ToString() + "秒,電流的值為:" + pt.Y.ToString("f") + flag;
                    }
                    else if (Language == "en-US")
                    {
                        strTitle = "in" + dt.ToString() + "second, the value of current is:" + pt.Y.ToString("f") + flag;
                    }
                }
                else
                {
                    if (Language == "zh-CN")
                    {
                        strTitle = "在" + dt.ToString() + "秒,功率的值为:" + pt.Y.ToString("f") + flag;
                    }
                    else if (Language == "zh-CHT")
                    {
                        strTitle = "在" + dt.ToString() + "秒,功率的值為:" + pt.Y.ToString("f") + flag;
                    }
                    else if (Language == "en-US")
                    {
                        strTitle = "in" + dt.ToString() + "second, the value of power is:" + pt.Y.ToString("f") + flag;
                    }
                }

                return strTitle;
            }
            catch
            {
                return null;
            }


        }



        #region load data
        /// <summary>
        ///  格式"2016-11-16-102000"
        /// </summary>
        /// <param name="dateString"></param>
        /// <returns></returns>
        private DateTime ConvertDateTime(string dateString)
        {


            // The null provider means the current culture; the format expects a date, a dash and a
            // six-digit time, as in the file-name part parsed by the file-open handler.
            if (DateTime.TryParseExact(dateString, "yyyy-MM-dd-HHmmss", null, DateTimeStyles.None,
                out DateTime parsedDate))
            {
                return parsedDate;
            }
            else
            {
                // A name that does not match gives the current time instead of failing, so such a
                // file is plotted from the moment it is loaded.
                return DateTime.Now;
            }

        }

        /// <summary>
        /// 清除曲线
        /// </summary>
        private void ClearLine()
        {

            // Empties each list one point at a time, then repaints; the axis scales are left as
            // they were for the next file.
            if (list1.Count > 0)
            {
                while (list1.Count > 0)
                {
                    list1.RemoveAt(0);
                }
            }
            if (list2.Count > 0)
            {
                while (list2.Count > 0)
                {
                    list2.RemoveAt(0);
                }
            }
            if (list3.Count > 0)
            {
                while (list3.Count > 0)
                {
                    list3.RemoveAt(0);
                }
            }
            zedGraphControl1.Invalidate();
        }

        /// <summary>
        /// 选择文件菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Picks a capture file and starts loading it. Cancelling returns before anything is
            // cleared, so the old plot stays; otherwise the reader is closed and the plot emptied
            // before the name is parsed.
            try
            {
                linePointCount = 0;
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                // Stored in the static field so the export button can reopen the same file.
                _selectFile = openFileDialog1.FileName;
                fifo_obj.CloseFile();
                ClearLine();
                var fileName = Path.GetFileName(_selectFile);
                // Example: a name like "TestData<stamp>_SD100.cap" has "TestData" and ".cap"
                // replaced by spaces and trimmed, leaving "<stamp>_SD100", which splits into the
                // stamp and "SD100".
                var arrStr = fileName.Replace("TestData", " ").Replace(".cap", " ").Trim().Split('_');
                // "SD100" becomes 100, the milliseconds between samples; a name with no '_' makes
                // arrStr[1] throw, and the catch below shows the exception message on an already
                // empty chart.
                addTime = int.Parse(arrStr[1].Replace("SD", ""));
                BeginTime = ConvertDateTime(arrStr[0]);

                // Reading happens on a new thread so the dialog closes and the form stays
                // responsive while the whole file is decoded.
                if (fifo_obj.InitFIFO_Read_FILE_Stream(_selectFile))
                {
                    Thread t1 = new Thread(new ThreadStart(ShowSearchData));
                    t1.Start();
                }
                else
                {
                    // A false result from opening the stream is shown as the file being in use, in
                    // the current language.
                    if (Language == "zh-CN")
                    {
                        System.Windows.Forms.MessageBox.Show("文件被占用");
                    }
                    else if (Language == "zh-CHT")
                    {
                        System.Windows.Forms.MessageBox.Show("檔案被佔用");
                    }
                    else if (Language == "en-US")
                    {
                        System.Windows.Forms.MessageBox.Show("File occupied");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Running record number for decoded samples; ShowSearchData resets it to 1 at the start of
        /// each load.
        /// </summary>
        private int idCount = 1;
        /// <summary>
        /// Timestamp of the first sample, parsed from the file name when a file is opened.
        /// </summary>
        private DateTime BeginTime;
        /// <summary>
        /// Milliseconds added per sample, taken from the "SD" part of the file name; the export
        /// path reuses the value from the last load.
        /// </summary>
        private int addTime;
        /// <summary>
        /// Counts points appended by DrawLineByData and is reset when a new file is chosen.
        /// </summary>
        private int linePointCount = 0;
        /// <summary>
        /// 数据加载线程
        /// </summary>
        private void ShowSearchData()
        {
            // Runs on a worker thread. Reads blocks until the reader gives null or an empty array,
            // closing the file at that point, and takes three 4-byte values at offsets 0, 4 and 8
            // of each block. Nothing is drawn until the whole file has been read.
            try
            {
                idCount = 1;
                List<MainDataEnty> li_lineData = new List<MainDataEnty>();
                // Sample n is stamped BeginTime plus n × addTime milliseconds; with addTime 100
                // the third sample is 200 ms after the start.
                var tempTime = BeginTime;
                while (true)
                {
                    byte[] DataBlockBuff = fifo_obj.Read_FIFO_DATA();
                    if (DataBlockBuff == null)
                    {
                        fifo_obj.CloseFile();
                        break;
                    }
                    if (DataBlockBuff.Length == 0)
                    {
                        fifo_obj.CloseFile();
                        break;
                    }
                    // Each block needs at least 12 bytes; a shorter one throws here or below and
                    // ends up in the error message in the catch.
                    byte[] byte_date = new byte[4];

                    for (int i = 0; i < 4; i++)
                    {
                        byte_date[i] = DataBlockBuff[i];
                    }

                    float f_volt = DataConvert.ByteToFloat2(byte_date);



                    byte[] byte_date2 = new byte[4];

                    for (int i = 0; i < 4; i++)
                    {
                        byte_date2[i] = DataBlockBuff[4 + i];
                    }

                    float f_current = DataConvert.ByteToFloat2(byte_date2);

                    byte[] byte_date3 = new byte[4];

                    for (int i = 0; i < 4; i++)
                    {
                        byte_date3[i] = DataBlockBuff[8 + i];
                    }

                    float f_power = DataConvert.ByteToFloat2(byte_date3);

                    MainDataEnty currModel = new MainDataEnty();
                    currModel.Id = idCount;
                    currModel.VolData = f_volt;
                    currModel.CurrData = f_current;
                    currModel.PwrData = f_power;
                    currModel.RecTime = tempTime;
                    tempTime = tempTime.AddMilliseconds(addTime);
                    li_lineData.Add(currModel);
                    idCount++;
                }
                // Invoke runs the drawing on the UI thread, since it touches the chart and the
                // lists behind its curves, and blocks this worker until drawing is done.
                this.Invoke(new Action(() => DrawLineByData(li_lineData)));
            }
            catch
            {
                if (Language == "zh-CN")
                {
                    System.Windows.Forms.MessageBox.Show("加载文件出错");
                }
                else if (Language == "zh-CHT")
                {
                    System.Windows.Forms.MessageBox.Show(" 加載檔案出錯 ");
                }
                else if (Language == "en-US")
                {
                    System.Windows.Forms.MessageBox.Show(" Error loading file ");
                }
            }

        }
        /// <summary>
        /// Turns each record into three points sharing one X value and appends them to list1 to
        /// list3 in a single AddRange each, then recomputes axes and repaints. It returns early if
        /// the chart has no curves or its first curve is not an editable LineItem, which holds
        /// before Load has built them.
        /// </summary>
        void DrawLineByData(List<MainDataEnty> lineData)
        {
            List<PointPair> ppList = new List<PointPair>();
            List<PointPair> ppList2 = new List<PointPair>();
            List<PointPair> ppList3 = new List<PointPair>();

            if (zedGraphControl1.GraphPane.CurveList.Count <= 0)
                return;
            LineItem curve = zedGraphControl1.GraphPane.CurveList[0] as LineItem;
            if (curve == null)
                return;
            IPointListEdit new_list = curve.Points as IPointListEdit;
            if (new_list == null)
                return;
            // LineAutoFromSystem is called for every record with that record's own values, so the
            // axes follow the running data as points are added.
            foreach (var item in lineData)
            {
                #region 更新电压电流曲线
                PointPair pointPair = new PointPair();  //键值对方式实现标签操作
                PointPair pointPair2 = new PointPair();
                PointPair pointPair3 = new PointPair();
                pointPair.Y = item.VolData;
                // All three points share the same X so that the series line up in time; each Tag
                // decides the tooltip wording in MyPointValueHandler.
                pointPair.X = (double)new XDate(item.RecTime);
                pointPair.Tag = "V";
                pointPair2.Y = item.CurrData;
                pointPair2.X = (double)new XDate(item.RecTime);
                pointPair2.Tag = "A";
                pointPair3.Y = item.PwrData;
                pointPair3.X = (double)new XDate(item.RecTime);
                pointPair3.Tag = "W";
                linePointCount++;
                ppList.Add(pointPair);
                ppList2.Add(pointPair2);
                ppList3.Add(pointPair3);

                LineAutoFromSystem(item.VolData, item.CurrData, item.PwrData);
                #endregion
            }
            // Points are appended in bulk after the loop, so they all appear at the single repaint
            // below.
            list1.AddRange(ppList);
            list2.AddRange(ppList2);
            list3.AddRange(ppList3);
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }

        #endregion

        /// <summary>
        /// Keeps at most two series shown: if all three boxes are checked, the box just changed
        /// (ck) is unchecked again. That raises its CheckedChanged handler once more, which then
        /// runs with two boxes checked.
        /// </summary>
        void CheckChangeState(CheckBox ck)
        {
            if (checkBox1.Checked && checkBox2.Checked && checkBox3.Checked)
            {
                // These three are already true in this branch, so only the line that unchecks ck
                // changes anything.
                checkBox1.Checked = true;
                checkBox2.Checked = true;
                checkBox3.Checked = true;
                ck.Checked = false;
            }
        }
        //得到初最大值
        private double GetMaxVolt()
        {
            // Starts at 0, so an empty list or one with only negative values gives 0.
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
        //得到初最大值
        private double GetMaxCurrent()
        {
            // Same scan as GetMaxVolt, over the current points in list2.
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
        //得到初最大值
        private double GetMaxPower()
        {
            // Same scan as GetMaxVolt, over the power points in list3.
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
        //检查两个状态的互动状态
        void CheckCheckBoxState()
        {
            //得到最大值
            double t_volt = GetMaxVolt();
            // The maxima are taken over the whole loaded series so that the rescale at the end
            // fits every point and not just the last one.
            double t_current = GetMaxCurrent();
            double t_power = GetMaxPower();
            #region 检测联动效果



            // Each branch first puts every curve back on the left axis, moves the second series of
            // a pair onto Y2, sets titles and resets the scales to 0 to 10. LineAutoFromSystem
            // then grows them to fit. Example: a voltage maximum of 230 gives Max =
            // GetNearInt(276) = 340 (331.2 truncated to 331, rounded up to 340) with a step of 34.
            if (checkBox1.Checked && checkBox2.Checked)
            {


                SetY2Off();
                zedGraphControl1.GraphPane.Y2Axis.IsVisible = true;
                // With voltage and current, current takes the right axis, as ShowZedLine set it
                // up.
                curve2.IsY2Axis = true;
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
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;
                zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl1.GraphPane.Y2Axis.Scale.Max = 10;
                zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = 1;


            }
            else if (checkBox1.Checked && checkBox3.Checked)
            {
                SetY2Off();
                zedGraphControl1.GraphPane.Y2Axis.IsVisible = true;
                // With voltage and power, power is moved to the right axis while current, hidden,
                // stays on the left.
                curve3.IsY2Axis = true;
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
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;
                zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl1.GraphPane.Y2Axis.Scale.Max = 10;
                zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = 1;
            }
            else if (checkBox2.Checked && checkBox3.Checked)
            {
                SetY2Off();
                zedGraphControl1.GraphPane.Y2Axis.IsVisible = true;
                // With current and power, current stays on the left axis after SetY2Off and power
                // takes the right axis.
                curve3.IsY2Axis = true;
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
                    zedGraphControl1.GraphPane.YAxis.Title.Text = " Current(V)";
                    zedGraphControl1.GraphPane.Y2Axis.Title.Text = " Power(W) ";
                }
                zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;
                zedGraphControl1.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl1.GraphPane.Y2Axis.Scale.Max = 10;
                zedGraphControl1.GraphPane.Y2Axis.Scale.MajorStep = 1;

            }
            else if (checkBox1.Checked)
            {
                SetY2Off();
                // A single series needs only the left axis, so the right axis is hidden.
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
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;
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
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = 1;
            }
            else if (checkBox3.Checked)
            {
                // Power alone is drawn against the left axis, which LineAutoFromSystem's
                // power-only branch then scales.
                SetY2Off();
                zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;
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

            //检查自适应
            LineAutoFromSystem(t_volt, t_current, t_power);//专家系统
            #endregion
        }

        /// <summary>
        /// Puts every curve back on the left axis so that each branch of CheckCheckBoxState has to
        /// move only one curve to Y2.
        /// </summary>
        void SetY2Off()
        {
            curve1.IsY2Axis = false;
            curve2.IsY2Axis = false;
            curve3.IsY2Axis = false;
        }

        void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        void checkBox3_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Language has to be set before ShowZedLine, because the initial axis titles are picked
        /// from it.
        /// </summary>
        void Show_Device_History_Form_Load(object sender, EventArgs e)
        {
            Language = Settings.Default.DefaultLanguage;
            ShowZedLine();
        }

        /// <summary>
        /// Keeps the group box 40 pixels above the bottom edge and fits the chart into the space
        /// left over. Example: form height 600, tool strip 25, menu 24 and group box 60 gives a
        /// chart height of 600 − 25 − 24 − 60 − 60 = 431.
        /// </summary>
        void Show_Device_History_Form_SizeChanged(object sender, EventArgs e)
        {
            groupBox1.Location = new System.Drawing.Point(groupBox1.Location.X, this.Height - groupBox1.Height - 40);
            zedGraphControl1.Width = this.Width - 40;
            zedGraphControl1.Height = this.Height - toolStrip1.Height - menuStrip1.Height - groupBox1.Height - 60;
        }



        /// <summary>
        /// The order matters: CheckChangeState may uncheck this box, and its nested handler runs to
        /// completion; this call then continues with the box's current state, so the curve's
        /// visibility always matches the box.
        /// </summary>
        void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            CheckChangeState(checkBox1);
            CheckCheckBoxState();
            if (checkBox1.Checked)
            {
                curve1.IsVisible = true;
            }
            else
            {
                curve1.IsVisible = false;
            }
            // Recomputes axes after the scale changes made in CheckCheckBoxState and repaints.
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }

        void checkBox2_CheckedChanged_1(object sender, EventArgs e)
        {
            // Same sequence as the voltage box handler, applied to the current curve.
            CheckChangeState(checkBox2);
            CheckCheckBoxState();
            if (checkBox2.Checked)
            {
                curve2.IsVisible = true;
            }
            else
            {
                curve2.IsVisible = false;
            }
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }

        void checkBox3_CheckedChanged_1(object sender, EventArgs e)
        {
            // Same sequence as the voltage box handler, applied to the power curve; since this box
            // starts unchecked, ticking it while the other two are checked is undone at once.
            CheckChangeState(checkBox3);
            CheckCheckBoxState();
            if (checkBox3.Checked)
            {
                curve3.IsVisible = true;
            }
            else
            {
                curve3.IsVisible = false;
            }
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }

        /// <summary>
        /// Saves the chart image into an excelExport folder under the working directory, named
        /// after the current time, and then rereads the chosen file on a worker thread for the data
        /// export. If the folder does not exist, Save throws and the catch below ends the click
        /// silently, with no data export.
        /// </summary>
        void button2_Click(object sender, EventArgs e)
        {
            try
            {
                Image img = zedGraphControl1.GetImage();

                string pngFileName = Environment.CurrentDirectory + string.Format(@"\excelExport\{0}.jpg", DateTime.Now.ToString("yyyy-MM-dd-HHmmss"));
                img.Save(pngFileName);

                img.Dispose();

                // The reader is closed and reopened so that reading starts again from the
                // beginning of the file the load path already consumed.
                fifo_obj.CloseFile();
                if (fifo_obj.InitFIFO_Read_FILE_Stream(_selectFile))
                {
                    Thread t1 = new Thread(new ThreadStart(ExportDataToExcel));
                    t1.Start();
                }
                else
                {
                    if (Language == "zh-CN")
                    {
                        System.Windows.Forms.MessageBox.Show("文件被占用");
                    }
                    else if (Language == "zh-CHT")
                    {
                        System.Windows.Forms.MessageBox.Show("檔案被佔用");
                    }
                    else if (Language == "en-US")
                    {
                        System.Windows.Forms.MessageBox.Show("File occupied");
                    }
                }
            }
            catch
            {


            }
        }

        /// <summary>
        /// 到处数据到Excel文档
        /// </summary>
        private void ExportDataToExcel()
        {
            // Decodes the file with the same 12-byte layout as ShowSearchData and hands the whole
            // list to ExcelHelper once reading ends. Any failure is swallowed with no message.
            try
            {
            List<MainDataEnty> li_lineData = new List<MainDataEnty>();

            var fileName = Path.GetFileName(_selectFile);
            var arrStr = fileName.Replace("TestData", " ").Replace(".cap", " ").Trim().Split('_');

            // The start time is parsed again from the file name, while the interval is the addTime
            // kept from the last load.
            var tempTime = ConvertDateTime(arrStr[0]);
            while (true)
            {
                byte[] DataBlockBuff = fifo_obj.Read_FIFO_DATA();
                if (DataBlockBuff == null || DataBlockBuff.Length == 0)
                {
                    break;
                }
                byte[] byte_date = new byte[4];

                for (int i = 0; i < 4; i++)
                {
                    byte_date[i] = DataBlockBuff[i];
                }

                float f_volt = DataConvert.ByteToFloat2(byte_date);



                byte[] byte_date2 = new byte[4];

                for (int i = 0; i < 4; i++)
                {
                    byte_date2[i] = DataBlockBuff[4 + i];
                }

                float f_current = DataConvert.ByteToFloat2(byte_date2);

                byte[] byte_date3 = new byte[4];

                for (int i = 0; i < 4; i++)
                {
                    byte_date3[i] = DataBlockBuff[8 + i];
                }

                float f_power = DataConvert.ByteToFloat2(byte_date3);

                MainDataEnty currModel = new MainDataEnty();
                currModel.Id = idCount;
                currModel.VolData = f_volt;
                currModel.CurrData = f_current;
                currModel.PwrData = f_power;
                currModel.RecTime = tempTime;
                idCount++;
                tempTime = tempTime.AddMilliseconds(addTime);
                li_lineData.Add(currModel);
            }

            ExcelHelper.SaveDataTableToExcel2(li_lineData);
            }
            catch
            {
            }


        }

        /// <summary>
        /// Relabels ZedGraph's built-in context menu items by their Name into Chinese text whatever
        /// Language is, and hides the set_default item. The foreach casts every item to
        /// ToolStripMenuItem, so it needs the menu to hold only items of that type.
        /// </summary>
        void zedGraphControl1_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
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

        /// <summary>
        /// Runs the same handler as the tool strip button; the null arguments are not used by it.
        /// </summary>
        void 打开文件OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton3_Click(null, null);
        }

        void 文件FToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
