using System;
using System.Drawing;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using ZedGraph;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class VWCar8000_300From : Form
    {
        /// <summary>
        /// The first '/'-separated field must be a number followed by exactly one unit character.
        /// LineAutoFromSystem reads the rated voltage from it.
        /// </summary>
        private static string fthType = "1000V/10A/50000W";
        // 波形按钮点击事件 1000V/10A/50000W
        private void button8_Click(object sender, EventArgs e)
        {
            // Plots a fixed 15-segment stepped profile between num (textBox43) and num2
            // (textBox42). Each segment lasts num4 X units. As fractions of the span, the levels
            // run 0, 1, 0.2, 0.8, 0.2, 0.4, 1, 0.4, 0.8, 0.4, 0.6, 0, 0.4, 0.2, 0.
            try
            {
                // X is reset to 10 on every run so a shorter profile isn't drawn on a range
                // widened by the last one. Y is not reset and keeps the largest scale reached so
                // far.
                this.zedGraphControl1.GraphPane.XAxis.Scale.Max = 10;
                // All fields are parsed before list1.Clear, so bad input shows the message and
                // leaves the previous curve drawn. Parsing follows the current culture.
                float num = float.Parse(this.textBox43.Text);
                float num2 = float.Parse(this.textBox42.Text);
                // This is one tenth of the span. With 100 and 600 it is 50, so num3 * 2f is 100
                // and num3 * 8f is 400 above num.
                float num3 = (num2 - num) / 10f;
                // Integer division by 100: 250 gives 2 units. Anything under 100 gives 0, and
                // every segment then collapses onto X = 0.
                int num4 = int.Parse(this.textBox39.Text) / 100;
                this.list1.Clear();
                for (int i = 0; i <= num4; i++)
                {
                    // X advances by exactly 1 per point, so one doubling per point is enough to
                    // keep it on the axis: 10 becomes 20 at X = 11, then 40 at X = 21.
                    if ((double)i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    // The Y rescale runs before the point is added, so the axis already fits the
                    // new value when it is drawn.
                    this.LineAutoFromSystem((double)num);
                    this.list1.Add((double)i, (double)num, "V");
                    // The chart is recalculated and a repaint queued after every point, not once
                    // at the end.
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Each later loop starts at the X where the previous loop ended, so every boundary
                // X gets two points, one at each level, and the line draws a vertical edge there.
                // With num4 = 5 the profile spans X 0 to 75 with 15 × 6 points. Changing one
                // segment's length means shifting every later bound.
                for (int j = num4; j <= num4 * 2; j++)
                {
                    if ((double)j >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num2);
                    this.list1.Add((double)j, (double)num2, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int k = num4 * 2; k <= num4 * 3; k++)
                {
                    if ((double)k >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num3 * 2f));
                    this.list1.Add((double)k, (double)(num + num3 * 2f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int l = num4 * 3; l <= num4 * 4; l++)
                {
                    if ((double)l >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num3 * 8f));
                    this.list1.Add((double)l, (double)(num + num3 * 8f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int n = num4 * 4; n <= num4 * 5; n++)
                {
                    if ((double)n >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num3 * 2f));
                    this.list1.Add((double)n, (double)(num + num3 * 2f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num5 = num4 * 5; num5 <= num4 * 6; num5++)
                {
                    if ((double)num5 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num3 * 4f));
                    this.list1.Add((double)num5, (double)(num + num3 * 4f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num5 = num4 * 6; num5 <= num4 * 7; num5++)
                {
                    if ((double)num5 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    // num3 * 10f equals num2 up to float rounding.
                    this.LineAutoFromSystem((double)(num + num3 * 10f));
                    this.list1.Add((double)num5, (double)(num + num3 * 10f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num5 = num4 * 7; num5 <= num4 * 8; num5++)
                {
                    if ((double)num5 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num3 * 4f));
                    this.list1.Add((double)num5, (double)(num + num3 * 4f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num5 = num4 * 8; num5 <= num4 * 9; num5++)
                {
                    if ((double)num5 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num3 * 8f));
                    this.list1.Add((double)num5, (double)(num + num3 * 8f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num5 = num4 * 9; num5 <= num4 * 10; num5++)
                {
                    if ((double)num5 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num3 * 4f));
                    this.list1.Add((double)num5, (double)(num + num3 * 4f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num5 = num4 * 10; num5 <= num4 * 11; num5++)
                {
                    if ((double)num5 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num3 * 6f));
                    this.list1.Add((double)num5, (double)(num + num3 * 6f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num5 = num4 * 11; num5 <= num4 * 12; num5++)
                {
                    if ((double)num5 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num);
                    this.list1.Add((double)num5, (double)num, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num5 = num4 * 12; num5 <= num4 * 13; num5++)
                {
                    if ((double)num5 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num3 * 4f));
                    this.list1.Add((double)num5, (double)(num + num3 * 4f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num5 = num4 * 13; num5 <= num4 * 14; num5++)
                {
                    if ((double)num5 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num3 * 2f));
                    this.list1.Add((double)num5, (double)(num + num3 * 2f), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num5 = num4 * 14; num5 <= num4 * 15; num5++)
                {
                    if ((double)num5 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num);
                    this.list1.Add((double)num5, (double)num, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Plots a ramped profile. Base level num (textBox33) alternates with num4 (textBox6), num2
        /// (textBox31), num5 (textBox87) and num3 (textBox30). Every hold lasts num6 and each
        /// excursion ramps out over num7, num8, num9 or num10 and back over the same length. The
        /// whole profile spans 9 × num6 + 2 × (num7 + num8 + num9 + num10) X units.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            try
            {
                this.zedGraphControl1.GraphPane.XAxis.Scale.Max = 10.0;
                float num = float.Parse(this.textBox33.Text);
                float num2 = float.Parse(this.textBox31.Text);
                float num3 = float.Parse(this.textBox30.Text);
                float num4 = float.Parse(this.textBox6.Text);
                float num5 = float.Parse(this.textBox87.Text);
                // All durations use integer division by 100, the same as the stepped profile.
                int num6 = int.Parse(this.textBox32.Text) / 100;
                int num7 = int.Parse(this.textBox82.Text) / 100;
                int num8 = int.Parse(this.textBox29.Text) / 100;
                int num9 = int.Parse(this.textBox28.Text) / 100;
                int num10 = int.Parse(this.textBox86.Text) / 100;
                this.list1.Clear();
                // A seed point at X = 0 lets the first hold start at 1 without duplicating X = 0.
                this.LineAutoFromSystem((double)num);
                this.list1.Add(0.0, (double)num, "V");
                this.zedGraphControl1.AxisChange();
                this.zedGraphControl1.Invalidate();
                // These are the slopes per X unit, each used once going down and once coming back
                // up. For example, num = 100, num4 = 50 and textBox82 = 500 give num7 = 5 and
                // num11 = 10, so the ramp plots 100, 90, 80, 70, 60, 50. Each ramp field must
                // parse to at least 100, or its divisor becomes 0.
                float num11 = (num - num4) / (float)num7;
                float num12 = (num2 - num4) / (float)num8;
                float num13 = (num - num5) / (float)num9;
                float num14 = (num3 - num) / (float)num10;
                for (int i = 1; i <= num6; i++)
                {
                    if ((double)i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num);
                    this.list1.Add((double)i, (double)num, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // The offset j - num6 runs from 0 to num7, so the ramp begins exactly at num and
                // ends at num - num11 * num7 = num4, up to float rounding. The other ramps follow
                // the same pattern with their own offsets.
                for (int j = num6; j <= num6 + num7; j++)
                {
                    if ((double)j >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num - num11 * (float)(j - num6)));
                    this.list1.Add((double)j, (double)(num - num11 * (float)(j - num6)), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num15 = num6 + num7; num15 <= num6 * 2 + num7; num15++)
                {
                    if ((double)num15 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num4);
                    this.list1.Add((double)num15, (double)num4, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 2 + num7; num16 <= num6 * 2 + num8 + num7; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num4 + num12 * (float)(num16 - num6 * 2 - num7)));
                    this.list1.Add((double)num16, (double)(num4 + num12 * (float)(num16 - num6 * 2 - num7)), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 2 + num8 + num7; num16 <= num6 * 3 + num8 + num7; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num2);
                    this.list1.Add((double)num16, (double)num2, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 3 + num8 + num7; num16 <= num6 * 3 + num8 * 2 + num7; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num2 - num12 * (float)(num16 - num6 * 3 - num8 - num7)));
                    this.list1.Add((double)num16, (double)(num2 - num12 * (float)(num16 - num6 * 3 - num8 - num7)), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 3 + num8 * 2 + num7; num16 <= num6 * 4 + num8 * 2 + num7; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num4);
                    this.list1.Add((double)num16, (double)num4, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 4 + num8 * 2 + num7; num16 <= num6 * 4 + num8 * 2 + num7 * 2; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num4 + num11 * (float)(num16 - num6 * 4 - num8 * 2 - num7)));
                    this.list1.Add((double)num16, (double)(num4 + num11 * (float)(num16 - num6 * 4 - num8 * 2 - num7)), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 4 + num8 * 2 + num7 * 2; num16 <= num6 * 5 + num8 * 2 + num7 * 2; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num);
                    this.list1.Add((double)num16, (double)num, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 5 + num8 * 2 + num7 * 2; num16 <= num6 * 5 + num8 * 2 + num7 * 2 + num9; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num - num13 * (float)(num16 - num6 * 5 - num8 * 2 - num7 * 2)));
                    this.list1.Add((double)num16, (double)(num - num13 * (float)(num16 - num6 * 5 - num8 * 2 - num7 * 2)), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 5 + num8 * 2 + num7 * 2 + num9; num16 <= num6 * 6 + num8 * 2 + num7 * 2 + num9; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num5);
                    this.list1.Add((double)num16, (double)num5, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 6 + num8 * 2 + num7 * 2 + num9; num16 <= num6 * 6 + num8 * 2 + num7 * 2 + num9 * 2; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num5 + num13 * (float)(num16 - num6 * 6 - num8 * 2 - num7 * 2 - num9)));
                    this.list1.Add((double)num16, (double)(num5 + num13 * (float)(num16 - num6 * 6 - num8 * 2 - num7 * 2 - num9)), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 6 + num8 * 2 + num7 * 2 + num9 * 2; num16 <= num6 * 7 + num8 * 2 + num7 * 2 + num9 * 2; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num);
                    this.list1.Add((double)num16, (double)num, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // The sign is carried by num14, so if num3 is below num this ramp runs downward.
                for (int num16 = num6 * 7 + num8 * 2 + num7 * 2 + num9 * 2; num16 <= num6 * 7 + num8 * 2 + num7 * 2 + num9 * 2 + num10; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num + num14 * (float)(num16 - num6 * 7 - num8 * 2 - num7 * 2 - num9 * 2)));
                    this.list1.Add((double)num16, (double)(num + num14 * (float)(num16 - num6 * 7 - num8 * 2 - num7 * 2 - num9 * 2)), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 7 + num8 * 2 + num7 * 2 + num9 * 2 + num10; num16 <= num6 * 8 + num8 * 2 + num7 * 2 + num9 * 2 + num10; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num3);
                    this.list1.Add((double)num16, (double)num3, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 8 + num8 * 2 + num7 * 2 + num9 * 2 + num10; num16 <= num6 * 8 + num8 * 2 + num7 * 2 + num9 * 2 + num10 * 2; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)(num3 - num14 * (float)(num16 - num6 * 8 - num8 * 2 - num7 * 2 - num9 * 2 - num10)));
                    this.list1.Add((double)num16, (double)(num3 - num14 * (float)(num16 - num6 * 8 - num8 * 2 - num7 * 2 - num9 * 2 - num10)), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int num16 = num6 * 8 + num8 * 2 + num7 * 2 + num9 * 2 + num10 * 2; num16 <= num6 * 9 + num8 * 2 + num7 * 2 + num9 * 2 + num10 * 2; num16++)
                {
                    if ((double)num16 >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem((double)num);
                    this.list1.Add((double)num16, (double)num, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //显示Zed表格，定义的表格样式及格式,,定义X和Y轴显示标签:1000V/10A/50000W
        private void ShowZedLine()
        {
            try
            {
                GraphPane graphPane = this.zedGraphControl1.GraphPane;
                this.curve1 = graphPane.AddCurve("", this.list1, Color.Red, SymbolType.Default);
                this.curve1.Line.Width = 2.5f;
                // Pen widths scale with the pane size, so the 2.5 width changes when the chart is
                // resized.
                graphPane.IsPenWidthScaled = true;
                graphPane.Fill = new Fill(Color.White);
                this.zedGraphControl1.MasterPane.Fill.IsVisible = false;
                this.zedGraphControl1.GraphPane.Chart.Fill.IsVisible = false;
                graphPane.Title.Text = "波形示例图";
                graphPane.Title.IsVisible = false;
                graphPane.YAxis.Title.Text = " 电压(V)";
                graphPane.Chart.Fill = new Fill(Color.White, Color.White, 45f);
                graphPane.YAxis.IsVisible = true;
                graphPane.YAxis.CrossAuto = true;
                graphPane.YAxis.Scale.FontSpec.Size = 9f;
                // Y starts at 0 to 10 in steps of 1. LineAutoFromSystem widens it once a value
                // exceeds 9.
                graphPane.YAxis.Scale.MajorStep = 1.0;
                graphPane.YAxis.Scale.Min = 0.0;
                graphPane.YAxis.Scale.Max = 10.0;
                graphPane.YAxis.Scale.MinorStepAuto = true;
                graphPane.YAxis.Scale.MinorStep = 100.0;
                graphPane.YAxis.MajorTic.IsOpposite = false;
                graphPane.XAxis.Title.Text = "秒(S) ";
                graphPane.Y2Axis.MinorGrid.IsVisible = false;
                graphPane.XAxis.Scale.Min = 0.0;
                graphPane.XAxis.Scale.Max = 10.0;
                graphPane.XAxis.MajorGrid.IsVisible = true;
                graphPane.XAxis.MajorGrid.Color = Color.Black;
                graphPane.YAxis.MajorGrid.IsVisible = true;
                graphPane.YAxis.MajorGrid.Color = Color.Black;
                graphPane.YAxis.MajorGrid.DashOff = 3f;
                double num = new XDate(DateTime.Now);
                this.zedGraphControl1.AxisChange();
                // Point values must be shown for MyPointValueHandler to be raised at all.
                this.zedGraphControl1.IsShowPointValues = true;
                this.zedGraphControl1.PointValueEvent += new ZedGraphControl.PointValueHandler(this.MyPointValueHandler);
            }
            catch (Exception)
            {
            }
        }
        //1000V/10A/50000W
        private void LineAutoFromSystem(double t_volt)
        {
            try
            {
                string[] array = fthType.Split(new char[]
                {
                    '/'
                });
                // The rated maximum is taken from fthType's first field minus its last character,
                // so "1000V" gives 1000. If the field doesn't parse, the exception is swallowed
                // and the axis is left as it is.
                double num = Convert.ToDouble(array[0].Substring(0, array[0].Length - 1));
                this.zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                // The Y axis only ever grows: it rescales only when a value is above 90% of the
                // current maximum, and nothing here lowers it. Values are added one at a time, so
                // the axis tracks the largest value so far.
                if (this.zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                {
                    // Below the rated maximum with a 10% margin, the axis gets rounded headroom.
                    // For 500 V: 550 → GetNearInt → 660, step 66. For 12 V: 13.2 → 20, step 2.
                    // GetNearInt always returns a multiple of 10, so the integer division by 10 is
                    // exact.
                    if (num > t_volt * 1.1)
                    {
                        this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0.0;
                        this.zedGraphControl1.GraphPane.YAxis.Scale.Max = (double)this.GetNearInt(t_volt * 1.1);
                        this.zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (double)(this.GetNearInt(t_volt * 1.1) / 10);
                    }
                    else
                    {
                        // Once t_volt × 1.1 reaches the rated value (about 909.1 V and above for
                        // 1000), the axis is pinned at rated + 10 with ten steps, 1010 and 101.
                        this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0.0;
                        this.zedGraphControl1.GraphPane.YAxis.Scale.Max = num + 10.0;
                        this.zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (num + 10.0) / 10.0;
                    }
                    this.zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Y轴坐标刻度的动态获取
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private int GetNearInt(double number)
        {
            // Scales by 1.2, truncates, then rounds up to the next multiple of 10, or keeps the
            // value if it already is one. 660.0 stays 660; 15.84 → 15 → 20. With the caller's 1.1
            // factor, the axis top is about 1.32 times the value.
            int num = int.Parse(Math.Truncate(number * 1.2).ToString());
            int result = 0;
            // Ten consecutive integers always contain a multiple of 10, so the loop always finds
            // one. The initial 0 is returned only when that multiple is 0.
            for (int i = 0; i < 10; i++)
            {
                if ((num + i) % 10 == 0)
                {
                    result = num + i;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 光标停留在曲线上的数据
        /// </summary>
        /// <param name="control"></param>
        /// <param name="pane"></param>
        /// <param name="curve"></param>
        /// <param name="iPt"></param>
        /// <returns></returns>
        private string MyPointValueHandler(ZedGraphControl control, GraphPane pane, CurveItem curve, int iPt)
        {
            PointPair pointPair = curve[iPt];
            // Every point added by the button handlers carries the tag "V". A point without a tag
            // would make Tag.ToString throw here.
            if (pointPair.Tag.ToString().ToUpper() == "V")
            {
                // Produces, for example, "在12秒,电压的值为:250.000V". X uses the default format, so
                // whole seconds show no decimals; Y always shows three.
                return "在" + pointPair.X.ToString() + "秒,电压的值为:" + pointPair.Y.ToString("f3") + pointPair.Tag.ToString();
            }
            // Points tagged with anything other than "V" get no custom text.
            return null;
        }
    }
}
