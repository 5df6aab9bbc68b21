/*
 * Two click handlers read voltage levels and phase durations from text boxes and rebuild list1, a
 * field both of them clear and refill, as a piecewise-linear voltage trace on zedGraphControl1.
 * Each handler scales every duration down by 100 with integer division and computes one slope per
 * ramp as a voltage difference over a ramp length. It then walks a chain of loops in which each
 * phase starts at the x where the previous one ended, so the x value at each boundary is plotted
 * twice. For every point it passes the y value to LineAutoFromSystem, appends the point, asks the
 * control to recompute its axes and repaint, and doubles the x-axis maximum whenever x outruns it.
 * Any exception ends the drawing and is shown in a message box.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform;
using ZedGraph;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class VWCar8000_300From : Form
    {
        /// <summary>
        /// 绘制波形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                //设定坐标系的起始点，使波形能都显示
                zedGraphControl1.GraphPane.XAxis.Scale.Max = 10;


                // Parsing comes before list1.Clear, so an unparsable or out-of-range entry leaves
                // the previous points in place, although the x-axis maximum above has already been
                // set back to 10; float.Parse and int.Parse follow the current culture's number
                // format.
                float nVcc = float.Parse(textBox36.Text);
                float nVH = float.Parse(textBox34.Text);
                float nVDD = float.Parse(textBox24.Text);
                float nVCL = float.Parse(textBox21.Text);
                float nVSL = float.Parse(textBox13.Text);

                // Integer division truncates: 250 becomes 2 and 99 becomes 0. One scaled unit is
                // one step of x, so a phase of length n adds n + 1 points, counting its shared
                // start point.
                int Th1 = int.Parse(textBox35.Text) / 100;
                int Th2 = int.Parse(textBox37.Text) / 100;
                int Th3 = int.Parse(textBox38.Text) / 100;
                int Tr1 = int.Parse(textBox23.Text) / 100;
                int Tf1 = int.Parse(textBox22.Text) / 100;

                // Th4 sets the nVCL-to-nVH ramp, Tr2 sets both the nVH-to-nVDD rise and the fall
                // back, and Tf2 sets the closing nVH-to-nVcc ramp.
                int Th4 = int.Parse(textBox20.Text) / 100;
                int Tr2 = int.Parse(textBox50.Text) / 100;
                int Tf2 = int.Parse(textBox51.Text) / 100;

                // list1 is shared with button3_Click, so whichever handler ran last owns the
                // plotted points.
                list1.Clear();

                // LineAutoFromSystem receives every y value just before the matching point is
                // appended, in the same order as the points.
                LineAutoFromSystem(nVcc);
                list1.Add(0, nVcc, "V");
                // AxisChange recalculates the axis layout for the new data and Invalidate only
                // requests a repaint; the pair repeats after every point below.
                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();

                // Each slope is one ramp's voltage step divided by its scaled length, using float
                // division because the numerator is float, so a zero length gives an infinite or
                // NaN slope rather than a DivideByZeroException. Example: nVcc = 12, nVCL = 5 and
                // a Th3 entry of 300 give Th3 = 3 and DDV1 = 7 / 3 ≈ 2.33, so the falling phase
                // plots 12, 9.67, 7.33 and 5.
                float DDV1 = (nVcc - nVCL) / Th3;
                // DDV2 and DDV3 each serve twice, once subtracted for a fall and once added for
                // the mirrored rise later in the trace.
                float DDV2 = (nVCL - nVSL) / Tr1;
                float DDV3 = (nVSL - 0) / Tf1;
                float DDV4 = (nVH - nVCL) / Th4;
                // DDV5 likewise drives both the rise from nVH to nVDD and the fall back to nVH.
                float DDV5 = (nVDD - nVH) / Tr2;
                // DDV6 is nVH minus nVcc, so subtracting it step by step moves from nVH to nVcc
                // whichever of the two is higher.
                float DDV6 = (nVH - nVcc) / Tf2;
                //起始高电平
                for (int i = 1; i <= Th1; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        // Max starts at 10 and x grows by one per step with no gaps between
                        // phases, so one doubling whenever x passes Max keeps every point inside
                        // the axis: x = 11 sets Max to 20, x = 21 sets it to 40.
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    //起始的是Th1的时间
                    LineAutoFromSystem(nVcc);
                    // The first hold starts at x = 1 because x = 0 was added above; with Th1 = 0
                    // it adds nothing and the fall begins at x = 0.
                    list1.Add(i, nVcc, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //下降沿
                for (int i = Th1; i <= Th1 + Th3; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // This and every later phase runs from its start x through start plus length
                    // inclusive, so a ramp begins at offset 0 on the previous level and, at offset
                    // equal to its length, lands on its target up to float rounding.
                    LineAutoFromSystem(nVcc - DDV1 * (i - Th1));
                    list1.Add(i, nVcc - DDV1 * (i - Th1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //VCL电平保持
                for (int i = Th1 + Th3; i <= Th1 + Th3 + Th2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // Every hold after the first lasts Th2 steps; this one keeps nVCL.
                    LineAutoFromSystem(nVCL);
                    list1.Add(i, nVCL, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                //VSL电平扫描过程
                for (int i = Th1 + Th3 + Th2; i <= Th1 + Th3 + Th2 + Tr1; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // The subtracted sum is this phase's start x, so the offset counts 0 to Tr1
                    // and the value falls from nVCL to nVSL.
                    LineAutoFromSystem(nVCL - DDV2 * (i - Th1 - Th3 - Th2));
                    list1.Add(i, nVCL - DDV2 * (i - Th1 - Th3 - Th2), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                //扫描结束点平缓
                for (int i = Th3 + Th1 + Th2 + Tr1; i <= Th2 + Th3 + Th1 + Tr1 + Th2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // The bounds add Th2 a second time, giving a hold at nVSL; the whole trace
                    // uses nine Th2 holds.
                    LineAutoFromSystem(nVSL);
                    list1.Add(i, nVSL, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                // This loop ramps from nVSL down to 0 over Tf1 steps, starting at Th1 + 2·Th2 +
                // Th3 + Tr1.
                for (int i = Th3 + Th1 + Th2 + Tr1 + Th2; i <= Th3 + Th1 + Th2 + Tr1 + Th2 + Tf1; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    LineAutoFromSystem(nVSL - DDV3 * (i - Th1 - Th3 - Th2 - Tr1 - Th2));
                    list1.Add(i, nVSL - DDV3 * (i - Th1 - Th3 - Th2 - Tr1 - Th2), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //底部平缓
                for (int i = Th3 + Th1 + Th2 + Tr1 + Th2 + Tf1; i <= Th3 + Th1 + Th2 + Tr1 + Th2 + Tf1 + Th2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // The zero hold ends at Th1 + 3·Th2 + Th3 + Tr1 + Tf1, the same x the next
                    // loop's bounds write with Th2 * 3.
                    LineAutoFromSystem(0);
                    list1.Add(i, 0, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //低到高电平过程
                for (int i = Th1 + Th2 * 3 + Th3 + Tr1 + Tf1; i <= Th1 + Th2 * 3 + Th3 + Tr1 + Tf1 * 2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // Adding DDV3 climbs from 0 back to nVSL in Tf1 steps, mirroring the earlier
                    // fall.
                    LineAutoFromSystem(0 + DDV3 * (i - Th1 - Th2 * 3 - Th3 - Tr1 - Tf1));
                    list1.Add(i, 0 + DDV3 * (i - Th1 - Th2 * 3 - Th3 - Tr1 - Tf1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                //VSL高电平
                for (int i = Th1 + Th2 * 3 + Th3 + Tr1 + Tf1 * 2; i <= Th1 + Th2 * 4 + Th3 + Tr1 + Tf1 * 2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // Holds nVSL for Th2 steps before the climb back toward nVCL.
                    LineAutoFromSystem(nVSL);
                    list1.Add(i, nVSL, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //高电平继续上升
                for (int i = Th1 + Th2 * 4 + Th3 + Tr1 + Tf1 * 2; i <= Th1 + Th2 * 4 + Th3 + Tr1 * 2 + Tf1 * 2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // DDV2 is added here, so the value rises from nVSL to nVCL over Tr1 steps.
                    LineAutoFromSystem(nVSL + DDV2 * (i - Th1 - Th2 * 4 - Th3 - Tr1 - Tf1 * 2));
                    list1.Add(i, nVSL + DDV2 * (i - Th1 - Th2 * 4 - Th3 - Tr1 - Tf1 * 2), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //VCL电平保持
                for (int i = Th1 + Th2 * 4 + Th3 + Tr1 * 2 + Tf1 * 2; i <= Th1 + Th2 * 5 + Th3 + Tr1 * 2 + Tf1 * 2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // A second Th2 hold at nVCL, now on the rising side of the trace.
                    LineAutoFromSystem(nVCL);
                    list1.Add(i, nVCL, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //上升到VH
                for (int i = Th1 + Th2 * 5 + Th3 + Tr1 * 2 + Tf1 * 2; i <= Th1 + Th2 * 5 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // DDV4 spans nVCL to nVH over Th4 steps.
                    LineAutoFromSystem(nVCL + DDV4 * (i - Th1 - Th2 * 5 - Th3 - Tr1 * 2 - Tf1 * 2));
                    list1.Add(i, nVCL + DDV4 * (i - Th1 - Th2 * 5 - Th3 - Tr1 * 2 - Tf1 * 2), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //VH电平保持
                for (int i = Th1 + Th2 * 5 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4; i <= Th1 + Th2 * 6 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    LineAutoFromSystem(nVH);
                    list1.Add(i, nVH, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //上升高电平扫描过程
                for (int i = Th1 + Th2 * 6 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4; i <= Th1 + Th2 * 6 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // Rises from nVH to nVDD over Tr2 steps using DDV5.
                    LineAutoFromSystem(nVH + DDV5 * (i - Th1 - Th2 * 6 - Th3 - Tr1 * 2 - Tf1 * 2 - Th4));
                    list1.Add(i, nVH + DDV5 * (i - Th1 - Th2 * 6 - Th3 - Tr1 * 2 - Tf1 * 2 - Th4), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //VDD电平保持
                for (int i = Th1 + Th2 * 6 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2; i <= Th1 + Th2 * 7 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // The nVDD hold is the peak of this trace when nVDD is the largest entered
                    // level.
                    LineAutoFromSystem(nVDD);
                    list1.Add(i, nVDD, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //下降到VH
                for (int i = Th1 + Th2 * 7 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2; i <= Th1 + Th2 * 7 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2 * 2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // Subtracting DDV5 over a second Tr2 returns the value from nVDD to nVH.
                    LineAutoFromSystem(nVDD - DDV5 * (i - Th1 - Th2 * 7 - Th3 - Tr1 * 2 - Tf1 * 2 - Th4 - Tr2));
                    list1.Add(i, nVDD - DDV5 * (i - Th1 - Th2 * 7 - Th3 - Tr1 * 2 - Tf1 * 2 - Th4 - Tr2), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //VH电平保持
                for (int i = Th1 + Th2 * 7 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2 * 2; i <= Th1 + Th2 * 8 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2 * 2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    LineAutoFromSystem(nVH);
                    list1.Add(i, nVH, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //扫到VCC的过程
                for (int i = Th1 + Th2 * 8 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2 * 2; i <= Th1 + Th2 * 8 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2 * 2 + Tf2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // The offset counts 0 to Tf2, ending on nVcc.
                    LineAutoFromSystem(nVH - DDV6 * (i - Th1 - Th2 * 8 - Th3 - Tr1 * 2 - Tf1 * 2 - Th4 - Tr2 * 2));
                    list1.Add(i, nVH - DDV6 * (i - Th1 - Th2 * 8 - Th3 - Tr1 * 2 - Tf1 * 2 - Th4 - Tr2 * 2), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //VCC电平保持
                for (int i = Th1 + Th2 * 8 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2 * 2 + Tf2; i <= Th1 + Th2 * 9 + Th3 + Tr1 * 2 + Tf1 * 2 + Th4 + Tr2 * 2 + Tf2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // The last hold ends at x = Th1 + 9·Th2 + Th3 + 2·Tr1 + 2·Tf1 + Th4 + 2·Tr2 +
                    // Tf2; with every scaled time equal to 1 that is x = 19, and the axis maximum
                    // has grown to 20.
                    LineAutoFromSystem(nVcc);
                    list1.Add(i, nVcc, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }


            }
            catch (Exception ex)
            {
                // Only the message is shown; points appended before the failure stay in list1 and
                // on the graph.
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Builds a shorter single-pulse trace: hold at nVcc, ramp to nVH, hold, ramp to nVCL,
        /// hold, ramp back to nVcc and hold, with the same point-by-point loops, axis doubling and
        /// exception handling as button4_Click.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                //设定坐标系的起始点，使波形能都显示
                zedGraphControl1.GraphPane.XAxis.Scale.Max = 10;

                //电压设置
                float nVcc = float.Parse(textBox81.Text);
                // Here nVCL is read from a different text box than in button4_Click, so the two
                // traces do not share their voltage entries.
                float nVH = float.Parse(textBox83.Text);
                float nVCL = float.Parse(textBox84.Text);

                int Th1 = int.Parse(txtTh1.Text);
                int Th2 = int.Parse(txtTh2.Text);
                int Th3 = int.Parse(txtTh3.Text);
                int Th4 = int.Parse(txtTh4.Text);
                int Tr1 = int.Parse(txtTr1.Text);
                int Tf1 = int.Parse(txtTf1.Text);
                // Trp2 is the length of the return ramp from nVCL to nVcc.
                int Trp2 = int.Parse(textBox85.Text);

                // Every value is scaled down by 100 with integer division, as in the other
                // waveform. So 1500 becomes 15 and 999 becomes 9, and a larger input never gives
                // a shorter phase.
                Th1 = Th1 / 100;
                Th2 = Th2 / 100;
                Th3 = Th3 / 100;
                Th4 = Th4 / 100;
                Tr1 = Tr1 / 100;
                Tf1 = Tf1 / 100;
                Trp2 = Trp2 / 100;


                // As in the other handler, clearing happens only after every entry has parsed, so
                // bad input leaves the previous trace.
                list1.Clear();

                LineAutoFromSystem(nVcc);
                list1.Add(0, nVcc, "V");
                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();

                // DDV1 is nVH minus nVcc, so adding it reaches nVH whether nVH is above or below
                // nVcc. Example: nVcc = 10, nVH = 16 and Tr1 = 3 give DDV1 = 2 and points 10, 12,
                // 14, 16.
                float DDV1 = (nVH - nVcc) / Tr1;
                float DDV2 = (nVH - nVCL) / Tf1;
                // DDV closes the pulse, carrying the value from nVCL back to nVcc over Trp2 steps.
                float DDV = (nVcc - nVCL) / Trp2;
                //起始阶段
                for (int i = 1; i <= Th1; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    LineAutoFromSystem(nVcc);
                    list1.Add(i, nVcc, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //上升沿过程
                for (int i = Th1; i <= Th1 + Tr1; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // The offset i - Th1 runs from 0 at the end of the first hold to Tr1 at the
                    // top of the ramp.
                    LineAutoFromSystem(nVcc + DDV1 * (i - Th1));
                    list1.Add(i, nVcc + DDV1 * (i - Th1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //高电平时间
                for (int i = Th1 + Tr1; i <= Th1 + Tr1 + Th2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    LineAutoFromSystem(nVH);
                    list1.Add(i, nVH, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //下降沿过程
                for (int i = Th1 + Tr1 + Th2; i <= Th1 + Tr1 + Th2 + Tf1; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // DDV2 is subtracted, so the value falls from nVH and reaches nVCL at the last
                    // step.
                    LineAutoFromSystem(nVH - DDV2 * (i - Th1 - Tr1 - Th2));
                    list1.Add(i, nVH - DDV2 * (i - Th1 - Tr1 - Th2), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                //扫描过程
                for (int i = Th1 + Tr1 + Th2 + Tf1; i <= Th1 + Tr1 + Th2 + Tf1 + Th3; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // Holds nVCL for Th3 steps between the fall and the return ramp.
                    LineAutoFromSystem(nVCL);
                    list1.Add(i, nVCL, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                // The return ramp starts at Th1 + Tr1 + Th2 + Tf1 + Th3 and reaches nVcc after
                // Trp2 steps.
                for (int i = Th1 + Tr1 + Th2 + Tf1 + Th3; i <= Th1 + Tr1 + Th2 + Tf1 + Th3 + Trp2; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    LineAutoFromSystem(nVCL + DDV * (i - Th1 - Tr1 - Th2 - Tf1 - Th3));
                    list1.Add(i, nVCL + DDV * (i - Th1 - Tr1 - Th2 - Tf1 - Th3), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                for (int i = Th1 + Tr1 + Th2 + Tf1 + Th3 + Trp2; i <= Th1 + Tr1 + Th2 + Tf1 + Th3 + Trp2 + Th4; i++)
                {
                    //边界的扩大
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    {
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    }
                    // The final hold ends at x = Th1 + Tr1 + Th2 + Tf1 + Th3 + Trp2 + Th4; entries
                    // of 100 for every time give x = 7, so the axis keeps its starting maximum of
                    // 10.
                    LineAutoFromSystem(nVcc);
                    list1.Add(i, nVcc, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
            }
            catch (Exception ex)
            {
                // Points appended before the exception remain plotted; only the message is
                // reported.
                MessageBox.Show(ex.Message);
            }

        }
    }
}
