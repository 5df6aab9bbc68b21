/*
 * Builds preview voltage profiles on the form's ZedGraph chart from values typed into text boxes.
 * ShowZedLine sets up the pane, creating a red curve from list1 and hooking MyPointValueHandler
 * for point tooltips; button8_Click and button17_Click later clear list1 and refill it point by
 * point. For each point a handler calls LineAutoFromSystem, which rescales the Y axis using
 * GetNearInt and the rated voltage parsed from fthType. It then adds the point tagged "V", doubles
 * the X maximum when a point passes it, and asks the chart to relayout and repaint. The shared
 * state is list1, curve1 and the axis scales of zedGraphControl1, so ShowZedLine has to run before
 * the buttons for the curve to exist.
 */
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
        /// LineAutoFromSystem reads only the part before the first '/', drops its last character
        /// and parses the rest, so "1000V" yields a rated voltage of 1000. Any new value must keep
        /// that shape: a number, one trailing character, then '/'. The rest of the string is not
        /// read anywhere in this code.
        /// </summary>
        private static string fthType = "1000V/10A/50000W";
        // 波形按钮点击事件 1000V/10A/50000W
        private void button8_Click(object sender, EventArgs e)
        {
            // Plots a fixed 15-segment stepped profile between lowVoltage (textBox43) and
            // highVoltage (textBox42). Each segment lasts segmentLength X units. As fractions of
            // the span, the levels run 0, 1, 0.2, 0.8, 0.2, 0.4, 1, 0.4, 0.8, 0.4, 0.6, 0, 0.4,
            // 0.2, 0.
            try
            {
                // Reset to 10 so the doubling rule below starts over for every plot. Only X is
                // reset here. The Y scale keeps whatever range LineAutoFromSystem gave it during
                // earlier plots, because LineAutoFromSystem only rescales when a point comes into
                // the top tenth of the current range.
                this.zedGraphControl1.GraphPane.XAxis.Scale.Max = 10;
                // All three fields are parsed before list1 is cleared. Text that does not parse
                // throws into the catch at the end and leaves the previous profile on the chart.
                // float.Parse follows the current culture's number format.
                float lowVoltage = float.Parse(this.textBox43.Text);
                float highVoltage = float.Parse(this.textBox42.Text);
                // This is one tenth of the span. With 100 and 600 it is 50, so spanTenth * 2f is
                // 100 and spanTenth * 8f is 400 above lowVoltage.
                float spanTenth = (highVoltage - lowVoltage) / 10f;
                // Integer division by 100 truncates, so 550 gives 5 and anything between -99 and
                // 99 gives 0. With 0, every loop runs once at X 0, stacking 15 points on one X. A
                // negative result makes every loop's start exceed its end, so nothing is plotted.
                int segmentLength = int.Parse(this.textBox39.Text) / 100;
                this.list1.Clear();
                // Every loop repeats the same steps per point: grow the X range if needed, let
                // LineAutoFromSystem rescale Y for the new value, add the point tagged "V" so the
                // tooltip handler accepts it, then relayout and repaint.
                for (int i = 0; i <= segmentLength; i++)
                {
                    // Doubles the X maximum once i exceeds it. From 10, i = 11 makes it 20, i = 21
                    // makes it 40 and i = 41 makes it 80, so a profile ending at 75 finishes with
                    // a range of 0 to 80. Since i rises by 1 per point, one doubling per point is
                    // enough to keep every point inside the range.
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    // Called with the same value that is added on the next line, so the Y range is
                    // adjusted before AxisChange lays out the pane.
                    this.LineAutoFromSystem(lowVoltage);
                    this.list1.Add(i, lowVoltage, "V");
                    // AxisChange recalculates the axis layout for the changed data and scales.
                    // Invalidate only marks the control for repainting, so the chart is drawn
                    // after the handler returns rather than once per point.
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Each later loop starts at the X where the previous loop ended, so every boundary
                // X gets two points, one at each level, and the line draws a vertical edge there.
                // With segmentLength = 5 the profile spans X 0 to 75 with 15 × 6 points. Changing
                // one segment's length means shifting every later bound.
                for (int i = segmentLength; i <= segmentLength * 2; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(highVoltage);
                    this.list1.Add(i, highVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 2; i <= segmentLength * 3; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 2f);
                    this.list1.Add(i, lowVoltage + spanTenth * 2f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 3; i <= segmentLength * 4; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 8f);
                    this.list1.Add(i, lowVoltage + spanTenth * 8f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 4; i <= segmentLength * 5; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 2f);
                    this.list1.Add(i, lowVoltage + spanTenth * 2f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 5; i <= segmentLength * 6; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 4f);
                    this.list1.Add(i, lowVoltage + spanTenth * 4f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 6; i <= segmentLength * 7; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    // lowVoltage + spanTenth * 10f equals highVoltage up to float rounding.
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 10f);
                    this.list1.Add(i, lowVoltage + spanTenth * 10f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 7; i <= segmentLength * 8; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 4f);
                    this.list1.Add(i, lowVoltage + spanTenth * 4f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 8; i <= segmentLength * 9; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 8f);
                    this.list1.Add(i, lowVoltage + spanTenth * 8f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 9; i <= segmentLength * 10; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 4f);
                    this.list1.Add(i, lowVoltage + spanTenth * 4f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 10; i <= segmentLength * 11; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 6f);
                    this.list1.Add(i, lowVoltage + spanTenth * 6f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 11; i <= segmentLength * 12; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage);
                    this.list1.Add(i, lowVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 12; i <= segmentLength * 13; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 4f);
                    this.list1.Add(i, lowVoltage + spanTenth * 4f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = segmentLength * 13; i <= segmentLength * 14; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage + spanTenth * 2f);
                    this.list1.Add(i, lowVoltage + spanTenth * 2f, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // The last segment returns to lowVoltage, so the profile starts and ends at the
                // same level.
                for (int i = segmentLength * 14; i <= segmentLength * 15; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(lowVoltage);
                    this.list1.Add(i, lowVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown, and any parse failure happens before
                // list1 is cleared.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Plots a ramped profile. Base level highVoltage (textBox33) alternates with disVoltage
        /// (textBox6), startVoltage (textBox31), dropVoltage (textBox87) and endVoltage
        /// (textBox30). Every hold lasts holdLength and each excursion ramps out over
        /// disRampLength, startRampLength, dropRampLength or endRampLength and back over the same
        /// length. The whole profile spans 9 × holdLength + 2 × (disRampLength + startRampLength +
        /// dropRampLength + endRampLength) X units.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            try
            {
                // Same reset as in button8_Click: X starts again at 0 to 10 and doubles as points
                // pass it, while the Y range is left as earlier plots set it.
                this.zedGraphControl1.GraphPane.XAxis.Scale.Max = 10.0;
                // Every field is parsed before list1 is cleared, so a FormatException or
                // OverflowException from any of them reaches the catch with the old profile still
                // shown.
                float highVoltage = float.Parse(this.textBox33.Text);
                float startVoltage = float.Parse(this.textBox31.Text);
                float endVoltage = float.Parse(this.textBox30.Text);
                float disVoltage = float.Parse(this.textBox6.Text);
                float dropVoltage = float.Parse(this.textBox87.Text);
                // Each length becomes whole X units after integer division by 100, so 250 gives 2
                // and 99 gives 0. With holdLength 0, each later hold collapses to a single point
                // at its start. The first hold then adds none, because its loop starts at 1.
                int holdLength = int.Parse(this.textBox32.Text) / 100;
                int disRampLength = int.Parse(this.textBox82.Text) / 100;
                int startRampLength = int.Parse(this.textBox29.Text) / 100;
                int dropRampLength = int.Parse(this.textBox28.Text) / 100;
                int endRampLength = int.Parse(this.textBox86.Text) / 100;
                this.list1.Clear();
                // The point at X 0 is added by hand because the first hold loop below starts at 1.
                // Every later loop starts at the previous loop's last X instead.
                this.LineAutoFromSystem(highVoltage);
                this.list1.Add(0.0, highVoltage, "V");
                this.zedGraphControl1.AxisChange();
                this.zedGraphControl1.Invalidate();
                // These are the slopes per X unit, each used once going down and once coming back
                // up. For example, highVoltage = 100, disVoltage = 50 and textBox82 = 500 give
                // disRampLength = 5 and disSlope = 10, so the ramp plots 100, 90, 80, 70, 60, 50.
                // Each ramp field must parse to at least 100, or its divisor becomes 0.
                float disSlope = (highVoltage - disVoltage) / (float)disRampLength;
                // startSlope is measured from disVoltage, since the start excursion leaves from
                // the dis level. disSlope and dropSlope are positive when their target lies below
                // highVoltage, while endSlope is positive when endVoltage lies above it.
                float startSlope = (startVoltage - disVoltage) / (float)startRampLength;
                float dropSlope = (highVoltage - dropVoltage) / (float)dropRampLength;
                float endSlope = (endVoltage - highVoltage) / (float)endRampLength;
                // First hold at highVoltage, from X 1 to holdLength, continuing from the point
                // already placed at X 0.
                for (int i = 1; i <= holdLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(highVoltage);
                    this.list1.Add(i, highVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // The offset i - holdLength runs from 0 to disRampLength, so the ramp begins
                // exactly at highVoltage and ends at highVoltage - disSlope * disRampLength =
                // disVoltage, up to float rounding. The other ramps follow the same pattern with
                // their own offsets.
                for (int i = holdLength; i <= holdLength + disRampLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(highVoltage - disSlope * (float)(i - holdLength));
                    this.list1.Add(i, highVoltage - disSlope * (float)(i - holdLength), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Hold at disVoltage. At X = holdLength + disRampLength the ramp's last point and
                // this hold's first point are equal up to float rounding, so the duplicate X draws
                // no vertical edge here, unlike the steps in button8_Click.
                for (int i = holdLength + disRampLength; i <= holdLength * 2 + disRampLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(disVoltage);
                    this.list1.Add(i, disVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Ramp from disVoltage to startVoltage. The offset subtracts this loop's start,
                // holdLength * 2 + disRampLength, so it runs from 0 to startRampLength. For
                // example, disVoltage 50, startVoltage 80 and startRampLength 3 give startSlope 10
                // and values 50, 60, 70, 80.
                for (int i = holdLength * 2 + disRampLength; i <= holdLength * 2 + startRampLength + disRampLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(disVoltage + startSlope * (float)(i - holdLength * 2 - disRampLength));
                    this.list1.Add(i, disVoltage + startSlope * (float)(i - holdLength * 2 - disRampLength), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                for (int i = holdLength * 2 + startRampLength + disRampLength; i <= holdLength * 3 + startRampLength + disRampLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(startVoltage);
                    this.list1.Add(i, startVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Return ramp: the same startSlope is subtracted from startVoltage. With the
                // numbers above it plots 80, 70, 60, 50 and ends back at disVoltage.
                for (int i = holdLength * 3 + startRampLength + disRampLength; i <= holdLength * 3 + startRampLength * 2 + disRampLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(startVoltage - startSlope * (float)(i - holdLength * 3 - startRampLength - disRampLength));
                    this.list1.Add(i, startVoltage - startSlope * (float)(i - holdLength * 3 - startRampLength - disRampLength), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Second hold at disVoltage, before the dis excursion is undone.
                for (int i = holdLength * 3 + startRampLength * 2 + disRampLength; i <= holdLength * 4 + startRampLength * 2 + disRampLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(disVoltage);
                    this.list1.Add(i, disVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Climbs from disVoltage back to highVoltage by disSlope per X unit, closing the
                // dis, start, dis excursion.
                for (int i = holdLength * 4 + startRampLength * 2 + disRampLength; i <= holdLength * 4 + startRampLength * 2 + disRampLength * 2; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(disVoltage + disSlope * (float)(i - holdLength * 4 - startRampLength * 2 - disRampLength));
                    this.list1.Add(i, disVoltage + disSlope * (float)(i - holdLength * 4 - startRampLength * 2 - disRampLength), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Hold at highVoltage between the dis and drop excursions.
                for (int i = holdLength * 4 + startRampLength * 2 + disRampLength * 2; i <= holdLength * 5 + startRampLength * 2 + disRampLength * 2; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(highVoltage);
                    this.list1.Add(i, highVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Drop ramp from highVoltage, falling by dropSlope per X unit and reaching
                // dropVoltage after dropRampLength units.
                for (int i = holdLength * 5 + startRampLength * 2 + disRampLength * 2; i <= holdLength * 5 + startRampLength * 2 + disRampLength * 2 + dropRampLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(highVoltage - dropSlope * (float)(i - holdLength * 5 - startRampLength * 2 - disRampLength * 2));
                    this.list1.Add(i, highVoltage - dropSlope * (float)(i - holdLength * 5 - startRampLength * 2 - disRampLength * 2), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Hold at dropVoltage.
                for (int i = holdLength * 5 + startRampLength * 2 + disRampLength * 2 + dropRampLength; i <= holdLength * 6 + startRampLength * 2 + disRampLength * 2 + dropRampLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(dropVoltage);
                    this.list1.Add(i, dropVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Returns to highVoltage by adding the same dropSlope back.
                for (int i = holdLength * 6 + startRampLength * 2 + disRampLength * 2 + dropRampLength; i <= holdLength * 6 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(dropVoltage + dropSlope * (float)(i - holdLength * 6 - startRampLength * 2 - disRampLength * 2 - dropRampLength));
                    this.list1.Add(i, dropVoltage + dropSlope * (float)(i - holdLength * 6 - startRampLength * 2 - disRampLength * 2 - dropRampLength), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Hold at highVoltage before the end excursion.
                for (int i = holdLength * 6 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2; i <= holdLength * 7 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(highVoltage);
                    this.list1.Add(i, highVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // The sign is carried by endSlope, so if endVoltage is below highVoltage this ramp
                // runs downward.
                for (int i = holdLength * 7 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2; i <= holdLength * 7 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2 + endRampLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(highVoltage + endSlope * (float)(i - holdLength * 7 - startRampLength * 2 - disRampLength * 2 - dropRampLength * 2));
                    this.list1.Add(i, highVoltage + endSlope * (float)(i - holdLength * 7 - startRampLength * 2 - disRampLength * 2 - dropRampLength * 2), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Hold at endVoltage.
                for (int i = holdLength * 7 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2 + endRampLength; i <= holdLength * 8 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2 + endRampLength; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(endVoltage);
                    this.list1.Add(i, endVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Reverses the end ramp by subtracting endSlope, finishing at highVoltage
                // whichever side of it endVoltage lies on.
                for (int i = holdLength * 8 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2 + endRampLength; i <= holdLength * 8 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2 + endRampLength * 2; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(endVoltage - endSlope * (float)(i - holdLength * 8 - startRampLength * 2 - disRampLength * 2 - dropRampLength * 2 - endRampLength));
                    this.list1.Add(i, endVoltage - endSlope * (float)(i - holdLength * 8 - startRampLength * 2 - disRampLength * 2 - dropRampLength * 2 - endRampLength), "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
                // Final hold at highVoltage. For example, holdLength 2 and every ramp 5 give a
                // last X of 9 × 2 + 2 × 20 = 58, and the X maximum doubles from 10 to 20, 40 and
                // then 80.
                for (int i = holdLength * 8 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2 + endRampLength * 2; i <= holdLength * 9 + startRampLength * 2 + disRampLength * 2 + dropRampLength * 2 + endRampLength * 2; i++)
                {
                    if (i >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    {
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                    }
                    this.LineAutoFromSystem(highVoltage);
                    this.list1.Add(i, highVoltage, "V");
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Invalidate();
                }
            }
            catch (Exception ex)
            {
                // As in button8_Click, only the exception's message is shown.
                MessageBox.Show(ex.Message);
            }
        }
        //显示Zed表格，定义的表格样式及格式,,定义X和Y轴显示标签:1000V/10A/50000W
        private void ShowZedLine()
        {
            try
            {
                GraphPane graphPane = this.zedGraphControl1.GraphPane;
                // The curve is created from list1, the same list the button handlers clear and
                // refill.
                this.curve1 = graphPane.AddCurve("", this.list1, Color.Red, SymbolType.Default);
                this.curve1.Line.Width = 2.5f;
                // Makes the 2.5 line width scale with the pane's scale factor instead of staying a
                // fixed pen size.
                graphPane.IsPenWidthScaled = true;
                // The pane is filled white while the master pane's fill and the chart's fill are
                // hidden. The chart fill is later replaced with a new white fill.
                graphPane.Fill = new Fill(Color.White);
                this.zedGraphControl1.MasterPane.Fill.IsVisible = false;
                this.zedGraphControl1.GraphPane.Chart.Fill.IsVisible = false;
                // The title text is set but hidden on the next line.
                graphPane.Title.Text = "波形示例图";
                graphPane.Title.IsVisible = false;
                graphPane.YAxis.Title.Text = " 电压(V)";
                graphPane.Chart.Fill = new Fill(Color.White, Color.White, 45f);
                graphPane.YAxis.IsVisible = true;
                graphPane.YAxis.CrossAuto = true;
                graphPane.YAxis.Scale.FontSpec.Size = 9f;
                // Y starts from 0 to 10 in steps of 1. LineAutoFromSystem replaces these limits
                // once a plotted value passes 9, which is 90 percent of 10.
                graphPane.YAxis.Scale.MajorStep = 1.0;
                graphPane.YAxis.Scale.Min = 0.0;
                graphPane.YAxis.Scale.Max = 10.0;
                graphPane.YAxis.Scale.MinorStepAuto = true;
                graphPane.YAxis.Scale.MinorStep = 100.0;
                graphPane.YAxis.MajorTic.IsOpposite = false;
                graphPane.XAxis.Title.Text = "秒(S) ";
                graphPane.Y2Axis.MinorGrid.IsVisible = false;
                // The initial X range of 0 to 10 matches the value each button handler resets to,
                // so the doubling rule sees the same start either way.
                graphPane.XAxis.Scale.Min = 0.0;
                graphPane.XAxis.Scale.Max = 10.0;
                graphPane.XAxis.MajorGrid.IsVisible = true;
                graphPane.XAxis.MajorGrid.Color = Color.Black;
                graphPane.YAxis.MajorGrid.IsVisible = true;
                graphPane.YAxis.MajorGrid.Color = Color.Black;
                graphPane.YAxis.MajorGrid.DashOff = 3f;
                double now = new XDate(DateTime.Now);
                // Applies the settings above before any point exists; the handlers call AxisChange
                // again after every point.
                this.zedGraphControl1.AxisChange();
                // Turns on value tooltips when the mouse rests on a point, with
                // MyPointValueHandler supplying their text.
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
                // fthType is split on '/', and only the first part, the voltage, is used.
                string[] array = fthType.Split(new char[]
                {
                    '/'
                });
                double ratedVoltage = Convert.ToDouble(array[0].Substring(0, array[0].Length - 1));
                this.zedGraphControl1.GraphPane.YAxis.Title.Text = " 电压(V)";
                // Rescales only when the value is above 90 percent of the current maximum; lower
                // values leave the axis as it is. With Max 140, anything up to 126 keeps the
                // range.
                if (this.zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                {
                    // Below about 909.1 the value times 1.1 stays under the 1000 rating, so the
                    // scale follows the data. For example, t_volt = 100 gives GetNearInt(110) =
                    // 140, so Max is 140 and MajorStep is 14.
                    if (ratedVoltage > t_volt * 1.1)
                    {
                        this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0.0;
                        this.zedGraphControl1.GraphPane.YAxis.Scale.Max = this.GetNearInt(t_volt * 1.1);
                        // GetNearInt returns a multiple of 10, so this integer division by 10 is
                        // exact and the axis gets ten major divisions.
                        this.zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = this.GetNearInt(t_volt * 1.1) / 10;
                    }
                    else
                    {
                        // At or above the rating the range is capped at ratedVoltage + 10, here
                        // 1010, with ten steps of 101.
                        this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0.0;
                        this.zedGraphControl1.GraphPane.YAxis.Scale.Max = ratedVoltage + 10.0;
                        this.zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (ratedVoltage + 10.0) / 10.0;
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
            // Adds a further 20 percent of headroom and drops the fraction, so 110 becomes 132.
            // Together with the caller's factor of 1.1, the top sits about 32 percent above the
            // plotted value before rounding.
            int truncated = int.Parse(Math.Truncate(number * 1.2).ToString());
            int result = 0;
            // Steps up from the truncated value to the first multiple of 10, keeping it if it
            // already is one: 132 gives 140 and 130 stays 130. Any ten consecutive integers
            // contain a multiple of 10, so the loop always finds one, and the initial 0 is
            // returned only when that multiple is 0.
            for (int i = 0; i < 10; i++)
            {
                if ((truncated + i) % 10 == 0)
                {
                    result = truncated + i;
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
            // iPt indexes the points of the curve under the mouse.
            PointPair pointPair = curve[iPt];
            // Every point the button handlers add carries the tag "V". The comparison here ignores
            // case.
            if (pointPair.Tag.ToString().ToUpper() == "V")
            {
                // X is shown in its default format and Y with three decimals, followed by the tag
                // as the unit. A point at X 5 with Y 60 shows as 5 and 60.000V inside the fixed
                // text.
                return "在" + pointPair.X.ToString() + "秒,电压的值为:" + pointPair.Y.ToString("f3") + pointPair.Tag.ToString();
            }
            // Points with any other tag get null from this handler.
            return null;
        }
    }
}
