/*
 * Shows one test's ratings, draws a modeled current–voltage and power–voltage curve on an NPlot
 * surface, and replays recorded measurement frames as moving markers over that curve. The
 * constructor only stores the ratings. The Load handler fills the labels, lets InitPV_Cure pick
 * one curve builder by the regulation code, and only then calls LoadPV_TestData to open the
 * capture file and start a background playback thread. Playback and export share the single
 * pv_IO_Object reader, so StopFlag and PlayBackDone coordinate them and export runs only after
 * playback has closed the file. The curve builders fill the shared volt_point and current_point
 * arrays, which playback never touches.
 */
#region 引用命名空间
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Collections.Generic;

using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using NPlot;
using NPlot.Windows;
using CommEnumClass;

using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;


#endregion

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
     public partial class PV_Test_Report_Form : Form
    {
        // 用于语言识别
        string Language = string.Empty;

        /// <summary>
        /// Delay in milliseconds that ShowSearchData waits before showing each frame. It is read
        /// again on every frame, so the speed buttons take effect from the next frame. It starts at
        /// 1000, one frame per second.
        /// </summary>
        int _sleepTime = 1000;
        //IO类
        PVFILE_IO_BaseClass  pv_IO_Object = new PVFILE_IO_BaseClass();

        /// <summary>
        /// Only stores the arguments; nothing is read or drawn until the Load handler runs. The
        /// ratings are shown as they are and feed whichever curve builder TestRegul selects.
        /// LinkTestFileName names the capture file without its folder or extension.
        /// </summary>
        public PV_Test_Report_Form(
            string projectName,int TestRegul,double VMP, double IMP,double PMP, 
            double VOC,double ISC,int FillFctor,string LinkTestFileName,int fileLen)
        {
            InitializeComponent();
            _projectName = projectName;
            _TestRegul=TestRegul;
            _VMP=VMP;
            _IMP=IMP;
            _PMP=PMP;
            _VOC=VOC;
            _ISC=ISC;
            _FillFctor = FillFctor;
            // fileLen is used only as the number of sampled curve points. Every curve builder
            // sizes its arrays with it and needs at least two points, because a single point at
            // zero voltage has no positive power to anchor the rescaling.
            PV_Line_Point = fileLen;
            _LinkTestFileName = LinkTestFileName;
        }

        /// <summary>
        /// Closing raises OnFormClosed, which sets StopFlag so a running playback loop exits at its
        /// next check.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the labels, then draws the model curve, then starts playback. The curve must come
        /// first because every curve builder clears plotSurface2D1. The playback thread adds its
        /// markers through Invoke, which the UI thread can only serve once this handler is done, so
        /// they land on top of the finished curve. The empty catch covers only the settings read
        /// and the label writes, since InitPV_Cure and LoadPV_TestData handle their own exceptions.
        /// </summary>
        private void PV_Test_Report_Form_Load(object sender, EventArgs e)
        {
            try
            {
                // Every text choice in this class compares against exactly zh-CN, zh-CHT and
                // en-US. With any other value the labels keep their designer text, and the
                // language-checked catch blocks show no message.
                Language = Properties.Settings.Default.DefaultLanguage;
               
                lb_Type.Text = _projectName;
                // Regulation code: 0 is the Sandia standard curve, 1 the EN50530 standard curve
                // and 2 the user-defined curve, matching the dispatch in InitPV_Cure.
                if (_TestRegul == 0)
                {
                    if (Language == "zh-CN")
                    {
                        lb_Specif.Text = "SANDIA标准法规";
                    }
                    else if (Language == "zh-CHT")
                    {
                        lb_Specif.Text = "SANDIA标准法规";
                    }
                    else if (Language == "en-US")
                    {
                        lb_Specif.Text = "SANDIA Basic";
                    }
                    
                    // label8 names the fill-factor choice. For code 0, indices 0, 1 and 2 match
                    // the factors 0.55, 0.68 and 0.8 used by SANDIA_STANDARD_REGULATION, and any
                    // other index leaves label8 unchanged.
                    if (_FillFctor == 0)
                    { label8.Text = "TF"; }
                    else if (_FillFctor == 1)
                    { label8.Text = "SCMC"; }
                    else if (_FillFctor == 2)
                    { label8.Text = "HEC"; }
                }
                 else if (_TestRegul == 1)
                {
                    if (Language == "zh-CN")
                    {
                        lb_Specif.Text = "EN50530标准法规";
                    }
                    else if (Language == "zh-CHT")
                    {
                        lb_Specif.Text = "EN50530标准法规";
                    }
                    else if (Language == "en-US")
                    {
                        lb_Specif.Text = "EN50530 Basic";
                    }

                    // EN50530 has two choices, matching the ratio pairs in
                    // EN50530_STANDARD_REGULATION: index 0 uses 0.72 and 0.8, and index 1 uses 0.8
                    // and 0.9.
                    if (_FillFctor == 0)
                    { label8.Text = "TF"; }
                    else if (_FillFctor == 1)
                    { label8.Text = "CSI"; }
                
                }
                 // This is a plain if rather than else-if, but the codes exclude each other, so
                 // the outcome is the same. Code 2 sets no label8 text because the user-defined
                 // curve derives its fill factor from the entered ratings.
                 if (_TestRegul == 2)
                {
                    if (Language == "zh-CN")
                    {
                        lb_Specif.Text = "用户自定义法规";
                    }
                    else if (Language == "zh-CHT")
                    {
                        lb_Specif.Text = "用户自定义法规";
                    }
                    else if (Language == "en-US")
                    {
                        lb_Specif.Text = " User defined regulations";
                    }
                }

                // The raw doubles are shown with default ToString, so the format follows the
                // current culture and shows as many digits as each value needs.
                lb_Serial.Text = _VMP.ToString();
                label1.Text = _IMP.ToString();
                lb_SaleDate.Text = _PMP.ToString();
                lb_Company.Text = _VOC.ToString();
                label4.Text = _ISC.ToString();

                //初始化绘制曲线
                    InitPV_Cure();
               //载入数据
                    LoadPV_TestData();
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Constructor arguments kept for Load and the curve builders; nothing changes them after
        /// construction.
        /// </summary>
        string _projectName;
        int _TestRegul;
        double _VMP;
        double _IMP;
        double _PMP;
        double _VOC;
        double _ISC;
        int _FillFctor;
        string _LinkTestFileName;

           
        /// <summary>
        /// Filled by whichever curve builder ran, in final scaled units. Each builder reallocates
        /// both arrays with PV_Line_Point entries, so index i of both always belongs to one point
        /// of the same curve.
        /// </summary>
        double[] volt_point;
        double[] current_point;
        
        //电压曲线
        private void InitPV_Cure()
        {
            // Chooses the curve model from _TestRegul. A code other than 0, 1 or 2 draws nothing
            // and leaves the plot as the designer set it.
            try
            {
               
                //标准法规
                if (_TestRegul == 0)
                {
                    // Code 0 builds the whole curve from PMP, VMP and the fill-factor index; VOC,
                    // ISC and IMP are not read.
                    SANDIA_STANDARD_REGULATION();
                }
                else if (_TestRegul == 1)
                {
                    // Code 1 builds the curve from PMP, VMP and the ratio pair picked by the
                    // fill-factor index.
                    EN50530_STANDARD_REGULATION();
                }
                //自定义
                else if (_TestRegul == 2)
                {
                   // Code 2 builds the curve from the entered VMP, IMP, VOC and ISC; PMP is not
                   // read.
                   SANDIA_BASIC_REGULATION();
                }
             
            }
			catch (Exception exc)
			{
                // The message text follows Language; with any other value the error is dropped
                // with no message.
                if (Language == "zh-CN")
                {
                    MessageBox.Show("生成曲线出现异常，异常信息:" + exc.Message);
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("生成曲线出现异常，异常信息:" + exc.Message);
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" An exception occurred while generating the curve. Exception information: " + exc.Message);
                }
			}
        }

        /// <summary>
        /// Sample count for every curve, set once by the constructor. Each builder copies it into a
        /// local variable of the same name.
        /// </summary>
        int PV_Line_Point;

        /// <summary>
        /// Sandiia简易方法
        /// </summary>
        void SANDIA_BASIC_REGULATION()
        {
            // Draws the user-defined curve. The fill factor comes from the entered ratings, then
            // the same normalized shape as the Sandia standard is sampled and stretched so its
            // sampled peak lands on (VMP, IMP). VOC and ISC matter only through that factor.
            // Example: VMP 30, IMP 8, VOC 37.5 and ISC 8.6 give FF = 240 / 322.5 ≈ 0.744 and a
            // normalized end voltage of 1/√0.744 ≈ 1.159. The drawn curve therefore runs to about
            // 30 × 1.159 ≈ 34.8 V, not to the entered 37.5 V.
            try
            {
                //绘制的曲线点
                int PV_Line_Point = this.PV_Line_Point;

                // These track the highest-power sample of the normalized curve. They start at 0,
                // so only a sample with positive power can set them.
                double max_power_check = 0;
                double max_power_voltage = 0;
                double max_power_current = 0;

                // The normalized target maximum power point is (1, 1). The normalized open-circuit
                // voltage CV_x and short-circuit current CI_x both equal 1/√FF. Xi and B are
                // chosen so that B·exp(CV_x/(Xi·CV_x)) is exactly 1. The current then equals 1 +
                // CI_x·B at voltage 1 and CI_x·B at CV_x, so the curve sits only slightly above
                // the target.
                double CF_V = 1;
                double CF_I = 1;

                # region    //用户自定义
                //最大功率点电压
                double V_MP = _VMP;

                //最大功率点电流
                double I_MP = _IMP;

                //开路电压
                double V_OC = _VOC;

                //短路电流
                double I_SC = _ISC;
                # endregion

                //简易方法计算出FF值
                double Fill_fctor = V_MP * I_MP / (V_OC * I_SC);

                //标准方法绘制电池I_V曲线
                //归一化短路电压
                double CV_x = CF_V / Math.Sqrt(Fill_fctor);

                //归一化短路电流
                double CI_x = CF_I / Math.Sqrt(Fill_fctor);

                //计算A
                double Xi = (CF_V / CV_x - 1) / Math.Log(1 - CF_I / CI_x);

                //计算C
                double B = (1 - (CF_I / CI_x)) * (Math.Exp(-CF_V / (Xi * CV_x)));

                //组成曲线点
                volt_point = new double[PV_Line_Point];

                // All three arrays are new on each call, so a redraw never mixes in points from an
                // earlier curve. Voltages lie on an even grid from 0 up to CV_x·(N−1)/N, so the
                // last point stops one step short of CV_x.
                current_point = new double[PV_Line_Point];

                // Power stays local to this call; only voltage and current are kept in the shared
                // fields.
                double[] power_point = new double[PV_Line_Point];

                //归一化的曲线
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    //电压
                    volt_point[i] = i * (CV_x / PV_Line_Point);
                    //电流
                    current_point[i] = CI_x * (1 - B * (Math.Exp(volt_point[i] / (Xi * CV_x)) - 1));
                    //功率
                    power_point[i] = volt_point[i] * current_point[i];

                    //寻找最大功率点,求最大功率点对应的电压和电流
                    if (power_point[i] > max_power_check)
                    {
                        // Strict > keeps the first of equal samples. On this grid the peak is a
                        // sample near voltage 1 but not exactly at it, which is why the next pass
                        // rescales by the sampled values.
                        max_power_check = power_point[i];
                        max_power_voltage = volt_point[i];
                        max_power_current = current_point[i];
                    }
                }

                // Second pass: every voltage is multiplied by V_MP / max_power_voltage and every
                // current by I_MP / max_power_current, so the sampled peak moves to (V_MP, I_MP)
                // up to rounding. The factors are the same for all points, so every power scales
                // by one positive constant. The maximum stays at the same index, with voltage_max
                // = V_MP and power_max = V_MP × I_MP.
                double power_max = 0;

                double voltage_max = 0;

                //将归一化后的点进行放大
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    //电压
                    volt_point[i] = volt_point[i] * (V_MP / max_power_voltage);

                    //电流
                    current_point[i] = current_point[i] * (I_MP / max_power_current);

                    //功率
                    power_point[i] = volt_point[i] * current_point[i];

                    //寻找最大功率点,求最大功率点对应的电压和电流
                    if (power_point[i] > power_max)
                    {
                        // These place the red maximum-power marker. They come from the scaled
                        // arrays, so the marker sits on the drawn power line.
                        power_max = power_point[i];
                        voltage_max = volt_point[i];
                    }
                }

                // Clear removes every earlier plot and marker from the surface before the new
                // curve is added.
                plotSurface2D1.Clear();

                Grid grid = new Grid();

                plotSurface2D1.Add(grid);

                // The power line uses the default bottom and left axes, so the left axis, coloured
                // red below, is its scale.
                LinePlot linePlot_power = new LinePlot();
                linePlot_power.OrdinateData = power_point;
                linePlot_power.AbscissaData = volt_point;
                if (Language == "zh-CN")
                {
                    linePlot_power.Label = "功率";
                }
                else if (Language == "zh-CHT")
                {
                    linePlot_power.Label = "功率";
                }
                else if (Language == "en-US")
                {
                    linePlot_power.Label = "Power";
                }
                linePlot_power.Pen.Width = 2;
                linePlot_power.Pen.Color = Color.Red;
                plotSurface2D1.Add(linePlot_power);

                LinearAxis xAxis1 = (LinearAxis)plotSurface2D1.XAxis1;
                plotSurface2D1.XAxis1 = xAxis1;


                // The left axis carries the power scale; its red axis, label and tick text tie it
                // to the red power line.
                LinearAxis yAxis1 = (LinearAxis)plotSurface2D1.YAxis1;
                if (Language == "zh-CN")
                {
                    yAxis1.Label = "功率";
                }
                else if (Language == "zh-CHT")
                {
                    yAxis1.Label = "功率";
                }
                else if (Language == "en-US")
                {
                    yAxis1.Label = "Power";
                }
                yAxis1.AxisColor = Color.Red;
                yAxis1.LabelColor = Color.Red;
                yAxis1.TickTextColor = Color.Red;
                plotSurface2D1.YAxis1 = yAxis1;


                // The current line gets its own blue pen so it can be styled apart from the power
                // line.
                LinePlot linePlot_current = new LinePlot();
                linePlot_current.OrdinateData = current_point;
                linePlot_current.AbscissaData = volt_point;
                linePlot_current.Pen = new Pen(Color.Blue);
                linePlot_current.Pen.Width = 2;
                if (Language == "zh-CN")
                {
                    linePlot_current.Label = "电流";
                }
                else if (Language == "zh-CHT")
                {
                    linePlot_current.Label = "电流";
                }
                else if (Language == "en-US")
                {
                    linePlot_current.Label = "Current";
                }

                // Attaching the current line to the top and right axes gives current a scale of
                // its own, independent of power. Both lines still use voltage as the abscissa.
                plotSurface2D1.Add(linePlot_current, NPlot.PlotSurface2D.XAxisPosition.Top, NPlot.PlotSurface2D.YAxisPosition.Right);

                // The right axis is read after the current line is attached to it, then coloured
                // blue to match that line.
                LinearAxis yAxis2 = (LinearAxis)plotSurface2D1.YAxis2;

                if (Language == "zh-CN")
                {
                    yAxis2.Label = "电流";
                }
                else if (Language == "zh-CHT")
                {
                    yAxis2.Label = "电流";
                }
                else if (Language == "en-US")
                {
                    yAxis2.Label = "Current";
                }
                yAxis2.AxisColor = Color.Blue;
                yAxis2.LabelColor = Color.Blue;
                yAxis2.TickTextColor = Color.Blue;
                
                plotSurface2D1.YAxis2 = yAxis2;

                // A red circle marks the maximum power point, at (voltage_max, power_max) on the
                // power scale.
                Marker marker = new Marker(Marker.MarkerType.Circle, 6, new Pen(Color.Red, 2));
                PointPlot pointPlot = new PointPlot(marker);
                pointPlot.OrdinateData = new double[] { power_max };
                pointPlot.AbscissaData = new double[] { voltage_max };
                if (Language == "zh-CN")
                {
                    pointPlot.Label = "最大功率点";
                }
                else  if (Language == "zh-CHT")
                {
                    pointPlot.Label = "最大功率点";
                }
                else if (Language == "en-US")
                {
                    pointPlot.Label = "MPPT";
                }

                // Both x-axes end 1% past the last sampled voltage. The top axis of the current
                // line and the bottom axis of the power line then show the same voltage range, so
                // the two lines align. Example: a last voltage of 40 V gives an edge of 40.4 V.
                // With zero points this indexing throws, and the catch reports it.
                plotSurface2D1.XAxis1.WorldMax = (double)volt_point[volt_point.Length - 1] * 1.01;
                plotSurface2D1.XAxis2.WorldMax = (double)volt_point[volt_point.Length - 1] * 1.01;

                plotSurface2D1.Add(pointPlot);

                // A new legend is attached at the bottom left, inside the plot area, and lists the
                // labels set above.
                plotSurface2D1.Legend = new NPlot.Legend();

                plotSurface2D1.Legend.AttachTo(NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Left);
                plotSurface2D1.Legend.HorizontalEdgePlacement = NPlot.Legend.Placement.Inside;
                plotSurface2D1.Legend.VerticalEdgePlacement = NPlot.Legend.Placement.Inside;

                // These drag interactions let the user pan the plot and stretch an axis with the
                // mouse.
                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag());
                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.VerticalDrag());
                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true));

                // Refresh repaints at once with the new plots.
                plotSurface2D1.Refresh();

            }
            catch (Exception exc)
            {
                // Any failure in the math or the plotting ends here. The message follows Language
                // and is skipped for any other value.
                if (Language == "zh-CN")
                {
                    MessageBox.Show("生成曲线出现异常，异常信息:" + exc.Message);
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("生成曲线出现异常，异常信息:" + exc.Message);
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" An exception occurred while generating the curve. Exception information: " + exc.Message);
                }

            }
        }

        /// <summary>
        /// 绘制sandia标准法规曲线
        /// </summary>
        void SANDIA_STANDARD_REGULATION()
        {
            // Draws the Sandia standard curve from PMP and VMP alone: I_MP is PMP / VMP, and the
            // fill factor is a fixed value chosen by _FillFctor. Example: with FF 0.55, VMP 30 V
            // and PMP 240 W, I_MP is 8 A and the normalized ends are 1/√0.55 ≈ 1.348. After
            // scaling the curve reaches about 40.4 V and 10.8 A, and 240 W / (40.4 × 10.8) gives
            // back the 0.55 factor.
            try
            {
                //绘制的曲线点
              int  PV_Line_Point = this.PV_Line_Point;

                #region  // Sandia standard

                // Peak trackers for the normalized pass; only a sample with positive power can set
                // them.
                double max_power_check = 0;
                double max_power_voltage = 0;
                double max_power_current = 0;

                //归一化的短路电压
                double CF_V = 1;

                //归一化的短路电流
                double CF_I = 1;

                //最大功率
                double P_MP = _PMP;

                //最大功率点电压
                double V_MP = _VMP;

                //计算最大功率点电流
                double I_MP = P_MP / V_MP;

                //简易方法计算出FF值
                double Fill_fctor = 0;

                // Only indices 0, 1 and 2 select a factor: 0.55, 0.68 or 0.8. Any other index
                // leaves the factor at 0, and the normalized values below are then not finite.
                if (_FillFctor == 0)
                { Fill_fctor = 0.55; }
                else if (_FillFctor == 1)
                { Fill_fctor = 0.68; }
                else if (_FillFctor == 2)
                { Fill_fctor = 0.8; }

                //标准方法绘制电池I_V曲线
                //归一化短路电压
                double CV_x = CF_V / Math.Sqrt(Fill_fctor);

                //归一化短路电流

                double CI_x = CF_I / Math.Sqrt(Fill_fctor);

                //计算A
                double A_inv = (CF_V / CV_x - 1) / Math.Log(1 - CF_I / CI_x);

                //计算C
                double C_2 = (1 - (CF_I / CI_x)) * (Math.Exp(-CF_V / (A_inv * CV_x)));

                //组成曲线点
                volt_point = new double[PV_Line_Point];

                // The construction matches the user-defined method. With FF 0.55, A_inv ≈ 0.191
                // and C_2 ≈ 0.00532. The normalized current is then about 1 + 1.348 × 0.00532 ≈
                // 1.007 at voltage 1 and about 0.0072 at CV_x itself.
                current_point = new double[PV_Line_Point];

                double[] power_point = new double[PV_Line_Point];


                //归一化的曲线
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    //电压
                    volt_point[i] = i * (CV_x / PV_Line_Point);

                    //电流
                    current_point[i] = CI_x * (1 - C_2 * (Math.Exp(volt_point[i] / (A_inv * CV_x)) - 1));

                    //功率
                    power_point[i] = volt_point[i] * current_point[i];

                    // Strict > keeps the first of equal samples. The peak voltage and current
                    // found here set the two scale factors below.
                    if (power_point[i] > max_power_check)
                    {
                        //存储最大功率
                        max_power_check = power_point[i];

                        max_power_voltage = volt_point[i];
                        max_power_current = current_point[i];
                    }
                }


                // After scaling, the peak moves to (V_MP, I_MP) up to rounding and stays at the
                // same index, because every power is multiplied by the same positive constant.
                double power_max = 0;
                double voltage_max = 0;

                //将归一化后的点进行放大
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    //放大电压
                    volt_point[i] = volt_point[i] * (V_MP / max_power_voltage);

                    //放大电流
                    current_point[i] = current_point[i] * (I_MP / max_power_current);

                    //功率
                    power_point[i] = volt_point[i] * current_point[i];

                    // Finds the marker position on the scaled curve. It equals V_MP and P_MP up to
                    // rounding, since V_MP × (P_MP / V_MP) = P_MP.
                    if (power_point[i] > power_max)
                    {
                        power_max = power_point[i];
                        voltage_max = volt_point[i];
                    }
                }
                #endregion

                // The drawing below matches the user-defined method: a red power line on the
                // bottom and left axes, a blue current line on the top and right axes, a red
                // maximum-power marker, a legend and drag interactions.
                plotSurface2D1.Clear();

                Grid grid = new Grid();

                plotSurface2D1.Add(grid);

                LinePlot linePlot_power = new LinePlot();
                linePlot_power.OrdinateData = power_point;
                linePlot_power.AbscissaData = volt_point;
                if (Language == "zh-CN")
                {
                    linePlot_power.Label = "功率";
                }
                else if (Language == "zh-CHT")
                {
                    linePlot_power.Label = "功率";
                }
                else if (Language == "en-US")
                {
                    linePlot_power.Label = "Power";
                }
                linePlot_power.Pen.Width = 2;
                linePlot_power.Pen.Color = Color.Red;
                plotSurface2D1.Add(linePlot_power);

                LinearAxis xAxis1 = (LinearAxis)plotSurface2D1.XAxis1;
                plotSurface2D1.XAxis1 = xAxis1;


                LinearAxis yAxis1 = (LinearAxis)plotSurface2D1.YAxis1;
                if (Language == "zh-CN")
                {
                    yAxis1.Label = "功率";
                }
                else if (Language == "zh-CHT")
                {
                    yAxis1.Label = "功率";
                }
                else if (Language == "en-US")
                {
                    yAxis1.Label = "Power";
                }
                yAxis1.AxisColor = Color.Red;
                yAxis1.LabelColor = Color.Red;
                yAxis1.TickTextColor = Color.Red;
                plotSurface2D1.YAxis1 = yAxis1;


                LinePlot linePlot_current = new LinePlot();
                linePlot_current.OrdinateData = current_point;
                linePlot_current.AbscissaData = volt_point;
                linePlot_current.Pen = new Pen(Color.Blue);
                linePlot_current.Pen.Width = 2;
                if (Language == "zh-CN")
                {
                    linePlot_current.Label = "电流";
                }
                else if (Language == "zh-CHT")
                {
                    linePlot_current.Label = "电流";
                }
                else if (Language == "en-US")
                {
                    linePlot_current.Label = "Current";
                }

                plotSurface2D1.Add(linePlot_current, NPlot.PlotSurface2D.XAxisPosition.Top, NPlot.PlotSurface2D.YAxisPosition.Right);

                LinearAxis yAxis2 = (LinearAxis)plotSurface2D1.YAxis2;

                if (Language == "zh-CN")
                {
                    yAxis2.Label = "电流";
                }
                else if (Language == "zh-CHT")
                {
                    yAxis2.Label = "电流";
                }
                else if (Language == "en-US")
                {
                    yAxis2.Label = "Current";
                }               
                yAxis2.AxisColor = Color.Blue;
                yAxis2.LabelColor = Color.Blue;
                yAxis2.TickTextColor = Color.Blue;
                
                plotSurface2D1.YAxis2 = yAxis2;

                Marker marker = new Marker(Marker.MarkerType.Circle, 6, new Pen(Color.Red, 2));
                PointPlot pointPlot = new PointPlot(marker);
                pointPlot.OrdinateData = new double[] { power_max };
                pointPlot.AbscissaData = new double[] { voltage_max };
                if (Language == "zh-CN")
                {
                    pointPlot.Label = "最大功率点";
                }
                else if (Language == "zh-CHT")
                {
                    pointPlot.Label = "最大功率点";
                }
                else if (Language == "en-US")
                {
                    pointPlot.Label = "MPPT";
                }

                plotSurface2D1.Add(pointPlot);




                // Both x-axes share this edge so the power and current lines cover one voltage
                // range. In the example above, a last voltage near 40 V gives an edge near 40.4 V.
                plotSurface2D1.XAxis1.WorldMax = (double)volt_point[volt_point.Length - 1] * 1.01;
                plotSurface2D1.XAxis2.WorldMax = (double)volt_point[volt_point.Length - 1] * 1.01;

                plotSurface2D1.Legend = new NPlot.Legend();

                plotSurface2D1.Legend.AttachTo(NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Left);
                plotSurface2D1.Legend.HorizontalEdgePlacement = NPlot.Legend.Placement.Inside;
                plotSurface2D1.Legend.VerticalEdgePlacement = NPlot.Legend.Placement.Inside;

                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag());
                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.VerticalDrag());
                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true));

                plotSurface2D1.Refresh();
            }
            catch (Exception exc)
            {
                if (Language == "zh-CN")
                {
                    MessageBox.Show("生成曲线出现异常，异常信息:" + exc.Message);
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("生成曲线出现异常，异常信息:" + exc.Message);
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" An exception occurred while generating the curve. Exception information: " + exc.Message);
                }

            }
        }

        /// <summary>
        /// 绘制标准EN50530简易方法曲线
        /// </summary>
        void EN50530_BASIC_REGULATION()
        {
            // Draws an EN50530-style curve directly in volts and amperes from the entered VMP,
            // IMP, VOC and ISC. The voltage ratio CF_V and current ratio CF_I fix Xi and B in I(V)
            // = I_SC − B·(exp(V/(V_OC·Xi)) − 1), so the current is I_MP + B at V_MP and exactly B
            // at V_OC. For Xi and B to be finite, CF_I must lie strictly between 0 and 1 and CF_V
            // must differ from 1.
            try
            {
                //绘制的曲线点
                int PV_Line_Point = this.PV_Line_Point;


                double max_power_check = 0;
                double max_power_voltage = 0;
                double max_power_current = 0;

                double CF_V;
                double CF_I;

                # region    //用户自定义
                //最大功率点电压
                double V_MP = _VMP;

                //最大功率点电流
                double I_MP = _IMP;

                //开路电压
                double V_OC = _VOC;

                //短路电流
                double I_SC = _ISC;
                # endregion

                //简易方法计算出FF值
                double Fill_fctor;

                // Holds VMP / VOC, which then serves as CF_V; for example, 30 / 37.5 = 0.8.
                Fill_fctor = V_MP / V_OC;

                CF_V = Fill_fctor;

                // Current ratio; for example, 8 / 8.6 ≈ 0.930.
                CF_I = I_MP / I_SC;

                //计算A
                double Xi = (CF_V - 1) / Math.Log(1 - CF_I);

                //计算C
                double B = I_SC * Math.Pow(1 - CF_I, (1 / (1 - CF_V)));

                //组成曲线点
                volt_point = new double[PV_Line_Point];

                // These samples are already in volts, from 0 to V_OC·(N−1)/N in steps of V_OC/N.
                // With the example ratios, Xi ≈ 0.0752 and B ≈ 1.4e-5 A, so the current stays
                // close to 8.6 A until near V_MP and then falls steeply.
                current_point = new double[PV_Line_Point];

                double[] power_point = new double[PV_Line_Point];

                //归一化的曲线
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    //电压
                    volt_point[i] = i * (V_OC / PV_Line_Point);
                    //电流
                    current_point[i] = I_SC - B * (Math.Exp(volt_point[i] / (V_OC * Xi)) - 1);
                    //功率
                    power_point[i] = volt_point[i] * current_point[i];

                    //寻找最大功率点,求最大功率点对应的电压和电流
                    if (power_point[i] > max_power_check)
                    {
                        // Strict > keeps the first of equal samples. The peak lies on the grid
                        // near V_MP, and the next pass moves it onto (V_MP, I_MP).
                        max_power_check = power_point[i];
                        max_power_voltage = volt_point[i];
                        max_power_current = current_point[i];
                    }
                }

                // The scale factors here are close to 1 because the first pass is already in real
                // units; they correct only the grid offset and the small B shift.
                double power_max = 0;

                double voltage_max = 0;

                //将归一化后的点进行放大
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    //电压
                    volt_point[i] = volt_point[i] * (V_MP / max_power_voltage);

                    //电流
                    current_point[i] = current_point[i] * (I_MP / max_power_current);

                    //功率

                    power_point[i] = volt_point[i] * current_point[i];

                    //寻找最大功率点,求最大功率点对应的电压和电流
                    if (power_point[i] > power_max)
                    {
                        power_max = power_point[i];
                        voltage_max = volt_point[i];
                    }
                }

                // The drawing matches the other builders, except that no WorldMax is set on the
                // x-axes here.
                plotSurface2D1.Clear();

                Grid grid = new Grid();

                plotSurface2D1.Add(grid);

                LinePlot linePlot_power = new LinePlot();
                linePlot_power.OrdinateData = power_point;
                linePlot_power.AbscissaData = volt_point;
                if (Language == "zh-CN")
                {
                    linePlot_power.Label = "功率";
                }
                else if (Language == "zh-CHT")
                {
                    linePlot_power.Label = "功率";
                }
                else if (Language == "en-US")
                {
                    linePlot_power.Label = "Power";
                }
                linePlot_power.Pen.Width = 2;
                linePlot_power.Pen.Color = Color.Red;
                plotSurface2D1.Add(linePlot_power);

                LinearAxis xAxis1 = (LinearAxis)plotSurface2D1.XAxis1;
                plotSurface2D1.XAxis1 = xAxis1;


                LinearAxis yAxis1 = (LinearAxis)plotSurface2D1.YAxis1;
                if (Language == "zh-CN")
                {
                    yAxis1.Label = "功率";
                }
                else if (Language == "zh-CHT")
                {
                    yAxis1.Label = "功率";
                }
                else if (Language == "en-US")
                {
                    yAxis1.Label = "Power";
                }
                yAxis1.AxisColor = Color.Red;
                yAxis1.LabelColor = Color.Red;
                yAxis1.TickTextColor = Color.Red;
                plotSurface2D1.YAxis1 = yAxis1;


                LinePlot linePlot_current = new LinePlot();
                linePlot_current.OrdinateData = current_point;
                linePlot_current.AbscissaData = volt_point;
                linePlot_current.Pen = new Pen(Color.Blue);
                linePlot_current.Pen.Width = 2;
                if (Language == "zh-CN")
                {
                    linePlot_current.Label = "电流";
                }
                else if (Language == "zh-CHT")
                {
                    linePlot_current.Label = "电流";
                }
                else if (Language == "en-US")
                {
                    linePlot_current.Label = "Current";
                }

                plotSurface2D1.Add(linePlot_current, NPlot.PlotSurface2D.XAxisPosition.Top, NPlot.PlotSurface2D.YAxisPosition.Right);

                LinearAxis yAxis2 = (LinearAxis)plotSurface2D1.YAxis2;

                if (Language == "zh-CN")
                {
                    yAxis2.Label = "电流";
                }
                else if (Language == "zh-CHT")
                {
                    yAxis2.Label = "电流";
                }
                else if (Language == "en-US")
                {
                    yAxis2.Label = "Current";
                }
                yAxis2.AxisColor = Color.Blue;
                yAxis2.LabelColor = Color.Blue;
                yAxis2.TickTextColor = Color.Blue;
                
                plotSurface2D1.YAxis2 = yAxis2;

                Marker marker = new Marker(Marker.MarkerType.Circle, 6, new Pen(Color.Red, 2));
                PointPlot pointPlot = new PointPlot(marker);
                pointPlot.OrdinateData = new double[] { power_max };
                pointPlot.AbscissaData = new double[] { voltage_max };
                if (Language == "zh-CN")
                {
                    pointPlot.Label = "最大功率点";
                }
                else if (Language == "zh-CHT")
                {
                    pointPlot.Label = "最大功率点";
                }
                else if (Language == "en-US")
                {
                    pointPlot.Label = "MPPT";
                }

                plotSurface2D1.Add(pointPlot);

                plotSurface2D1.Legend = new NPlot.Legend();

                plotSurface2D1.Legend.AttachTo(NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Left);
                plotSurface2D1.Legend.HorizontalEdgePlacement = NPlot.Legend.Placement.Inside;
                plotSurface2D1.Legend.VerticalEdgePlacement = NPlot.Legend.Placement.Inside;

                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag());
                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.VerticalDrag());
                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true));

                plotSurface2D1.Refresh();
            }
            catch (Exception exc)
            {
                if (Language == "zh-CN")
                {
                    MessageBox.Show("生成曲线出现异常，异常信息:" + exc.Message);
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("生成曲线出现异常，异常信息:" + exc.Message);
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" An exception occurred while generating the curve. Exception information: " + exc.Message);
                }

            }
        }

        /// <summary>
        /// 绘制EN50530标准法规曲线
        /// </summary>
        void EN50530_STANDARD_REGULATION()
        {
            // Draws the EN50530 standard curve from PMP, VMP and a fixed ratio pair chosen by
            // _FillFctor. Example with index 0, VMP 30 V and PMP 240 W: V_OC = 30 / 0.72 ≈ 41.67
            // V, I_MP = 8 A and I_SC = 8 / 0.8 = 10 A. Xi = −0.28 / ln 0.2 ≈ 0.174 and B = 10 ×
            // 0.2^(1/0.28) ≈ 0.032 A. The current is therefore about 8.03 A at 30 V and about
            // 0.032 A at V_OC.
            try
            {
                //绘制的曲线点
                int PV_Line_Point = this.PV_Line_Point;

                double max_power_check = 0;
                double max_power_voltage = 0;
                double max_power_current = 0;

                //电压系数
                double CF_V = 0;
                //电流系数
                double CF_I = 0;

                // Only indices 0 and 1 set the ratios, to (0.72, 0.8) and (0.8, 0.9). Any other
                // index leaves both at 0, and V_OC = V_MP / 0 is then not finite.
                double P_MP = _PMP;
                double V_MP = _VMP;

                //fill factor 
                if (_FillFctor == 0)
                { CF_V = 0.72; CF_I = 0.8; }
                else if (_FillFctor == 1)
                { CF_V = 0.8; CF_I = 0.9; }

                //开路电压
                double V_OC = V_MP / CF_V;

                //最大功率点电流
                double I_MP = P_MP / V_MP;

                //短路电流
                double I_SC = I_MP / CF_I;

                //计算A
                double Xi = (CF_V - 1) / Math.Log(1 - CF_I);

                //计算B
                double B = I_SC * Math.Pow(1 - CF_I, 1 / (1 - CF_V));

                //组成曲线点
                volt_point = new double[PV_Line_Point];

                // Samples are in volts from 0 to V_OC·(N−1)/N. With N = 100 and the example
                // values, the step is 0.4167 V and the last point is 41.25 V.
                current_point = new double[PV_Line_Point];

                double[] power_point = new double[PV_Line_Point];

                //归一化的曲线
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    //电压
                    volt_point[i] = i * (V_OC / PV_Line_Point);

                    //电流
                    current_point[i] = I_SC - B * (Math.Exp(volt_point[i] / (V_OC * Xi)) - 1);
                    //功率
                    power_point[i] = volt_point[i] * current_point[i];

                    //寻找最大功率点,求最大功率点对应的电压和电流
                    if (power_point[i] > max_power_check)
                    {
                        // Strict > keeps the first of equal samples. In the example the sampled
                        // peak lies on the grid near 30 V, not exactly at V_MP.
                        max_power_check = power_point[i];
                        max_power_voltage = volt_point[i];
                        max_power_current = current_point[i];
                    }
                }

                // The next pass rescales so the sampled peak sits at (V_MP, I_MP) up to rounding.
                // Every power is multiplied by the same constant, so the peak index does not move
                // and power_max equals P_MP up to rounding.
                double power_max = 0;

                double voltage_max = 0;

                //将归一化后的点进行放大
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    //电压
                    volt_point[i] = volt_point[i] * (V_MP / max_power_voltage);

                    //电流
                    current_point[i] = current_point[i] * (I_MP / max_power_current);

                    //功率
                    power_point[i] = volt_point[i] * current_point[i];

                    //寻找最大功率点,求最大功率点对应的电压和电流
                    if (power_point[i] > power_max)
                    {
                        power_max = power_point[i];
                        voltage_max = volt_point[i];
                    }
                }

                // The drawing below matches the Sandia builders, including the shared 1% x-axis
                // edge.
                plotSurface2D1.Clear();

                Grid grid = new Grid();

                plotSurface2D1.Add(grid);

                LinePlot linePlot_power = new LinePlot();
                linePlot_power.OrdinateData = power_point;
                linePlot_power.AbscissaData = volt_point;
                if (Language == "zh-CN")
                {
                    linePlot_power.Label = "功率";
                }
                else if (Language == "zh-CHT")
                {
                    linePlot_power.Label = "功率";
                }
                else if (Language == "en-US")
                {
                    linePlot_power.Label = "Power";
                }
                linePlot_power.Pen.Width = 2;
                linePlot_power.Pen.Color = Color.Red;
                plotSurface2D1.Add(linePlot_power);

                LinearAxis xAxis1 = (LinearAxis)plotSurface2D1.XAxis1;
                plotSurface2D1.XAxis1 = xAxis1;


                LinearAxis yAxis1 = (LinearAxis)plotSurface2D1.YAxis1;
                if (Language == "zh-CN")
                {
                    yAxis1.Label = "功率";
                }
                else if (Language == "zh-CHT")
                {
                    yAxis1.Label = "功率";
                }
                else if (Language == "en-US")
                {
                    yAxis1.Label = "Power";
                }
                yAxis1.AxisColor = Color.Red;
                yAxis1.LabelColor = Color.Red;
                yAxis1.TickTextColor = Color.Red;
                plotSurface2D1.YAxis1 = yAxis1;


                LinePlot linePlot_current = new LinePlot();
                linePlot_current.OrdinateData = current_point;
                linePlot_current.AbscissaData = volt_point;
                linePlot_current.Pen = new Pen(Color.Blue);
                linePlot_current.Pen.Width = 2;
                if (Language == "zh-CN")
                {
                    linePlot_current.Label = "电流";
                }
                else if (Language == "zh-CHT")
                {
                    linePlot_current.Label = "电流";
                }
                else if (Language == "en-US")
                {
                    linePlot_current.Label = "Current";
                }

                plotSurface2D1.Add(linePlot_current, NPlot.PlotSurface2D.XAxisPosition.Top, NPlot.PlotSurface2D.YAxisPosition.Right);

                LinearAxis yAxis2 = (LinearAxis)plotSurface2D1.YAxis2;

                if (Language == "zh-CN")
                {
                    yAxis2.Label = "电流";
                }
                else if (Language == "zh-CHT")
                {
                    yAxis2.Label = "电流";
                }
                else if (Language == "en-US")
                {
                    yAxis2.Label = "Current";
                }
                yAxis2.AxisColor = Color.Blue;
                yAxis2.LabelColor = Color.Blue;
                yAxis2.TickTextColor = Color.Blue;
                
                plotSurface2D1.YAxis2 = yAxis2;

                Marker marker = new Marker(Marker.MarkerType.Circle, 6, new Pen(Color.Red, 2));
                PointPlot pointPlot = new PointPlot(marker);
                pointPlot.OrdinateData = new double[] { power_max };
                pointPlot.AbscissaData = new double[] { voltage_max };
                if (Language == "zh-CN")
                {
                    pointPlot.Label = "最大功率点";
                }
                else if (Language == "zh-CHT")
                {
                    pointPlot.Label = "最大功率点";
                }
                else if (Language == "en-US")
                {
                    pointPlot.Label = "MPPT";
                }

                plotSurface2D1.Add(pointPlot);
                // Both x-axes end at the same value, so the current line on the top axis and the
                // power line on the bottom axis line up on voltage.
                plotSurface2D1.XAxis1.WorldMax = (double)volt_point[volt_point.Length - 1] * 1.01;
                plotSurface2D1.XAxis2.WorldMax = (double)volt_point[volt_point.Length - 1] * 1.01;

                plotSurface2D1.Legend = new NPlot.Legend();

                plotSurface2D1.Legend.AttachTo(NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Left);
                plotSurface2D1.Legend.HorizontalEdgePlacement = NPlot.Legend.Placement.Inside;
                plotSurface2D1.Legend.VerticalEdgePlacement = NPlot.Legend.Placement.Inside;

                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag());
                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.VerticalDrag());
                plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true));

                plotSurface2D1.Refresh();
            }
            catch (Exception exc)
            {

                if (Language == "zh-CN")
                {
                    MessageBox.Show("生成曲线出现异常，异常信息:" + exc.Message);
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("生成曲线出现异常，异常信息:" + exc.Message);
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" An exception occurred while generating the curve. Exception information: " + exc.Message);
                }

            }
        }

        /// <summary>
        /// 显示测试数据
        /// </summary>
        private void LoadPV_TestData()
        {
            // Opens this test's capture file and starts playback on a background thread only if
            // the reader accepts it. Otherwise nothing is drawn over the curve, PlayBackDone stays
            // true and StopFlag stays false, so export is refused until Stop is pressed.
            try
            {
                // 从文件进行读取
                string path = System.Environment.CurrentDirectory + @"\PV_TEST_Data\" + _LinkTestFileName + ".cap";
                // The file is looked up under PV_TEST_Data in the process's current directory,
                // with .cap appended to the linked name. The result therefore depends on the
                // current directory at the moment the form loads.
                if (pv_IO_Object.InitFIFO_Read_FILE_Stream(path))
                {
                    //显示数据
                    Thread m_PlayBackThread = new Thread(ShowSearchData);
                    // This is a background thread, and closing the form sets StopFlag. The loop
                    // ends only on StopFlag or at the end of the data.
                    m_PlayBackThread.IsBackground = true;
                    // Cleared before Start so that an export click between now and the thread's
                    // first read already sees playback as busy.
                    PlayBackDone = false;
                    m_PlayBackThread.Start();

                }

            }
            catch (Exception ex)
            {
                // This message is shown as it is, without the language choice used elsewhere.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 导出测试数据
        /// </summary>
        private void Export_PV_TestData()
        {
            // Reopens the same capture file through the shared reader and writes its voltage and
            // current to Excel. It runs on the UI thread and blocks it until every frame is read.
            // button3 calls it only after playback has closed the file.
            try
            {
                // 从文件进行读取
                string path = System.Environment.CurrentDirectory + @"\PV_TEST_Data\" + _LinkTestFileName + ".cap";

                // If the reader does not accept the path, nothing is exported and no message
                // appears.
                if (pv_IO_Object.InitFIFO_Read_FILE_Stream(path))
                {
                    //导出数据
                    Export_PV_Data();

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads frames until the reader returns null or an empty frame, closing the file in both
        /// cases, then passes the two lists to ExcelHelper. Each frame needs at least 8 bytes:
        /// bytes 0–3 hold voltage and 4–7 hold current, each converted by DataConvert.ByteToFloat2.
        /// Bytes 8–11, which playback reads as power, are not exported. Any exception, such as from
        /// a short frame, ends in the empty catch with nothing saved and no message.
        /// </summary>
        private void Export_PV_Data()
        {
            try
            {
                // The two lists grow in step, one entry each per frame, so row i of the export
                // pairs the voltage and current from the same frame.
                List<float> Voltage = new List<float>();
                List<float> Current = new List<float>();

                while (true)
                {
                     //读取一帧数据
                    byte[] Frame_Datas = pv_IO_Object.Read_FIFO_DATA();

                    if (Frame_Datas == null)
                    {
                        //关闭文件
                        pv_IO_Object.CloseFile();
                        break;
                    }
                    if (Frame_Datas.Length == 0)
                    {
                        //关闭文件
                        pv_IO_Object.CloseFile();
                        break;
                    }

                    byte[] Voltage_Data = new byte[4];
                    for (int i = 0; i < 4; ++i)
                    {
                        Voltage_Data[i] = Frame_Datas[i];
                    }
                    float Voltage_FloatData = DataConvert.ByteToFloat2(Voltage_Data);
                    Voltage.Add(Voltage_FloatData);

                    byte[] Current_Data = new byte[4];
                    for (int i = 0; i < 4; ++i)
                    {
                        Current_Data[i] = Frame_Datas[4 + i];
                    }
                    float Current_FloatData = DataConvert.ByteToFloat2(Current_Data);
                    Current.Add(Current_FloatData);

                }
                // Called once after the loop, so an empty file still leads to a call with two
                // empty lists.
                ExcelHelper.Save_PV_DataTableToExcel(Voltage, Current);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the playback thread. It adds two flag markers to the plot, then for each frame
        /// decodes voltage, current and power, waits _sleepTime milliseconds and moves the markers
        /// to the measured point. Every control access goes through Invoke, which blocks this
        /// thread until the UI thread has run the delegate. The loop ends on StopFlag or at the end
        /// of the data, and on both paths it closes the file before PlayBackDone is set.
        /// </summary>
        private void ShowSearchData()
        {
            try
            {
                //电压点
                NPlot.Marker vpMarker = new Marker(Marker.MarkerType.Flag, 7, new Pen(Color.Orange, 2));
                // The orange V/P marker starts at (0, 0) on the default bottom and left axes, so
                // its y value is read on the power scale, like the red power line.
                NPlot.PointPlot VP_LinePlot = new PointPlot(vpMarker);
                VP_LinePlot.OrdinateData = new double[1] { 0 };
                VP_LinePlot.AbscissaData = new double[1] { 0 };

                // Plot changes go through the UI thread because the plot surface belongs to it.
                this.Invoke((MethodInvoker)delegate
                {
                    plotSurface2D1.Add(VP_LinePlot);
                    VP_LinePlot.Label = "V/P";
                });

                // The green V/I marker is attached below to the top and right axes, the same pair
                // as the blue current line, so its y value uses the current scale.
                NPlot.Marker viMarker = new Marker(Marker.MarkerType.Flag, 7, new Pen(Color.Green, 2));
                NPlot.PointPlot VI_LinePlot = new PointPlot(viMarker);
                VI_LinePlot.OrdinateData = new double[1] { 0 };
                VI_LinePlot.AbscissaData = new double[1] { 0 };

                VI_LinePlot.Label = "V/I";
                this.Invoke((MethodInvoker)delegate
                {
                    plotSurface2D1.Add(VI_LinePlot, NPlot.PlotSurface2D.XAxisPosition.Top, NPlot.PlotSurface2D.YAxisPosition.Right);
                });

                // Each iteration handles one frame. StopFlag is checked only here, so a stop takes
                // effect after the current wait and display finish, up to _sleepTime later.
                while (true)
                {
                    if (StopFlag)
                    {
                        //关闭文件
                        pv_IO_Object.CloseFile();
                        break;
                    }

                    // The status text is set again on every frame, each time through a blocking
                    // Invoke.
                    this.Invoke((MethodInvoker)delegate
                    {
                        if (Language == "zh-CN")
                        {
                            label11.Text = "正在对测试进行回放";
                        }
                        else if (Language == "zh-CHT")
                        {
                            label11.Text = "正在对测试进行回放";
                        }
                        else if (Language == "en-US")
                        {
                            label11.Text = " Playing back the test ......";
                        }
                    });


                    //读取一帧数据
                    byte[] Frame_Datas = pv_IO_Object.Read_FIFO_DATA();

                    // A null or empty frame marks the end of the data, and the file is closed
                    // before leaving the loop.
                    if (Frame_Datas == null)
                    {
                        //关闭文件
                        pv_IO_Object.CloseFile();
                        break;
                    }



                    if (Frame_Datas.Length == 0)
                    {
                        //关闭文件
                        pv_IO_Object.CloseFile();
                        break;
                    }

                    // Bytes 0–3 hold voltage, 4–7 current and 8–11 power, so each frame needs at
                    // least 12 bytes. A shorter frame throws here, and the catch closes the file
                    // and ends playback.
                    byte[] Voltage_Data = new byte[4];
                    for (int i = 0; i < 4; ++i)
                    {
                        Voltage_Data[i] = Frame_Datas[i];
                    }
                    float Voltage_FloatData = DataConvert.ByteToFloat2(Voltage_Data);

                    byte[] Current_Data = new byte[4];
                    for (int i = 0; i < 4; ++i)
                    {
                        Current_Data[i] = Frame_Datas[4 + i];
                    }

                    float Current_FloatData = DataConvert.ByteToFloat2(Current_Data);

                    byte[] Power_Data = new byte[4];
                    for (int i = 0; i < 4; ++i)
                    {
                        Power_Data[i] = Frame_Datas[8 + i];
                    }

                    float Power_FloatData = DataConvert.ByteToFloat2(Power_Data);

                    #region  //绘制实时曲线

                    // The wait comes after decoding and before display, so each point appears
                    // _sleepTime after it is read, and the first marker move comes one full delay
                    // after playback starts. A speed change applies from the next wait.
                    Thread.Sleep(_sleepTime);

                    // New one-element arrays replace the marker data, so each marker shows only
                    // the current frame's point and leaves no trail.
                    this.Invoke((MethodInvoker)delegate
                    {
                        (VP_LinePlot).OrdinateData = new double[1] { Power_FloatData };
                        (VP_LinePlot).AbscissaData = new double[1] { Voltage_FloatData };

                        (VI_LinePlot).OrdinateData = new double[1] { Current_FloatData };
                        (VI_LinePlot).AbscissaData = new double[1] { Voltage_FloatData };

                        //数据实时显示
                        plotSurface2D1.Refresh();
                    });


                    #endregion
                }

                // This is reached only at the end of the data or on Stop. Setting the flag here
                // lets export run after a normal finish; the file is already closed.
                PlayBackDone = true;
                StopFlag = true;

                // If the form is already gone, this Invoke can throw. PlayBackDone is already true
                // at that point, so the catch does not close the file a second time.
                this.Invoke((MethodInvoker)delegate
                {
                    if (Language == "zh-CN")
                    {
                        label11.Text = "测试数据回放完成";
                    }
                    else if (Language == "zh-CHT")
                    {
                        label11.Text = "测试数据回放完成";
                    }
                    else if (Language == "en-US")
                    {
                        label11.Text = "  Test data playback completed ";
                    }
                });
            }
            catch
            {
                //关闭文件
                if (!PlayBackDone)
                {
                    // The file can still be open only while PlayBackDone is false, for example
                    // after a short frame or a failed Invoke inside the loop. Once PlayBackDone is
                    // true, the loop has already closed it.
                    pv_IO_Object.CloseFile();
                }
            }
            finally
            {
                // A failed playback never leaves PlayBackDone false; export still also needs
                // StopFlag.
                PlayBackDone = true;
            }
        }

        /// <summary>
        /// Each press makes playback ten times slower: 1000 ms becomes 10000 ms, starting from the
        /// next frame's wait.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //放慢
            _sleepTime = _sleepTime*10;
        }

        /// <summary>
        /// Each press makes playback ten times faster, with a floor of 1 ms: 1000 → 100 → 10 → 1.
        /// The value then stays at 1, because 1 / 10 is 0 in integer division and Math.Max raises
        /// it back to 1.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            //加快
            _sleepTime = Math.Max(1, _sleepTime /10);
        }

        /// <summary>
        /// StopFlag alone is not enough. After Stop the thread may still be in its wait or inside a
        /// frame, and only PlayBackDone shows that it has closed the file.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Export shares the file reader with playback, so it is allowed only once StopFlag is
            // set and the playback thread has closed the file.
            if (StopFlag && PlayBackDone)
            {
                //停止回放才能够开始记录数据
                Export_PV_TestData();
            }
            else
            {
                // Shown whenever either flag blocks export, including when playback never started
                // and Stop has not been pressed.
                if (Language == "zh-CN")
                {
                    MessageBox.Show("文件被占用，请先停止回放");
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("文件被占用，请先停止回放");
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show("  The file is occupied, please stop playback first ! ");
                }
            }
        }

        /// <summary>
        /// Only requests the stop; the playback loop sees it at its next check and closes the file
        /// itself. Nothing in this class sets StopFlag back to false.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            StopFlag = true;
        }

        /// <summary>
        /// This starts false and is set by Stop, by closing the form or by the end of playback. It
        /// gates export in button3.
        /// </summary>
        bool StopFlag;

        /// <summary>
        /// False while the playback thread reads the file.
        /// </summary>
        volatile bool PlayBackDone = true;

        /// <summary>
        /// Setting StopFlag before the base call lets the background loop end at its next check.
        /// The thread is a background thread, so it does not keep the process alive in any case.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            StopFlag = true;
            base.OnFormClosed(e);
        }
    }
}
