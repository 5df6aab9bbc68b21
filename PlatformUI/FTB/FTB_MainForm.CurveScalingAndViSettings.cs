/*
 * Fits the value axes of zedGraphControl2 to whichever of the three curves the voltage, current
 * and power check boxes select, and sends the VI settings typed into the form to the device. A
 * check box change first caps the selection at two boxes, then resets both axes to 0–10 and puts
 * the second selected curve on Y2. LineAutoFromSystem then widens the axes from the peak Y values
 * of list1, list2 and list3 and from the device's specification string, after which curve
 * visibility is applied and the graph is repainted. button7_Click writes eleven values in a fixed
 * order and gathers a localized failure line for each one the device rejects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using ZedGraph;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using System.Management;
using System.Resources;
using CommEnumClass;
using PV_TestingLibrary;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    public partial class FTB_MainForm : Form
    {
        #region 曲线自适应

        /// <summary>
        /// 检测状态
        /// </summary>
        private void CheckCheckBoxState()
        {
            // The peaks are read before the axes are reset and are passed on unchanged to
            // LineAutoFromSystem; an empty list yields 0.
            double MaxVolt = GetMaxVolt();
            double MaxCurrent = GetMaxCurrent();
            double MaxPower = GetMaxPower();
            // Pairs are tested before single boxes, and CheckChangeState has already limited the
            // selection to two boxes, so at most one branch matches. With no box checked, no
            // branch runs and the axes keep their previous settings.
            if (checkBox1.Checked && checkBox2.Checked)
            {
                // Clearing every Y2 assignment first means only this combination's curve ends up
                // on Y2; for example, switching from voltage+current to voltage+power moves curve2
                // back to the Y axis.
                SetY2Off();
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = true;
                curve2.IsY2Axis = true;
                // The reset to 0–10 with step 1 matters to LineAutoFromSystem: its test Max * 0.9
                // < peak then becomes 9 < peak, so peaks of 9 or less keep this scale, and the
                // axes can shrink again when the data drops.
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
                zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl2.GraphPane.Y2Axis.Scale.Max = 10;
                zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = 1;

                // If Language matches none of the three, the titles keep their previous text.
                // These titles, like the Chinese ones in the other branches, are replaced by the
                // English titles LineAutoFromSystem writes unless it throws before reaching them.
                if (Language == "zh-CN")
                {
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " 电压(V)";
                    zedGraphControl2.GraphPane.Y2Axis.Title.Text = " 电流(A) ";
                }
                else if (Language == "zh-CHT")
                {
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " 電壓(V)";
                    zedGraphControl2.GraphPane.Y2Axis.Title.Text = " 電流(A) ";
                }
                else if (Language == "en-US")
                {
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " Volt(V)";
                    zedGraphControl2.GraphPane.Y2Axis.Title.Text = " Current(A) ";
                }

            }
            else if (checkBox1.Checked && checkBox4.Checked)
            {
                SetY2Off();
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = true;
                // curve1 stays on the Y axis and curve3 moves to Y2.
                curve3.IsY2Axis = true;
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 电压(V)";
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
                zedGraphControl2.GraphPane.Y2Axis.Title.Text = " 功率(W) ";
                zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl2.GraphPane.Y2Axis.Scale.Max = 10;
                zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = 1;
            }
            else if (checkBox2.Checked && checkBox4.Checked)
            {
                SetY2Off();
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = true;
                // curve2 stays on the Y axis and curve3 moves to Y2.
                curve3.IsY2Axis = true;
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 电流(A)";
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
                zedGraphControl2.GraphPane.Y2Axis.Title.Text = " 功率(W) ";
                zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                zedGraphControl2.GraphPane.Y2Axis.Scale.Max = 10;
                zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = 1;
            }
            else if (checkBox1.Checked)
            {
                SetY2Off();
                // In the single-curve branches Y2 is hidden, and SetY2Off has already put every
                // curve on the Y axis.
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = false;
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 电压(V)";
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
            }
            else if (checkBox2.Checked)
            {
                SetY2Off();
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = false;
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 电流(A)";
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
            }
            else if (checkBox4.Checked)
            {
                SetY2Off();
                zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                zedGraphControl2.GraphPane.YAxis.Scale.Max = 10;
                zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = 1;
                zedGraphControl2.GraphPane.Y2Axis.IsVisible = false;
                zedGraphControl2.GraphPane.YAxis.Title.Text = " 功率(W)";
            }

            // This runs even when no box is checked; in that case it only queries and parses the
            // device specification.
            LineAutoFromSystem(MaxVolt, MaxCurrent, MaxPower);
        }

        /// <summary>
        /// 关闭Y2轴
        /// </summary>
        private void SetY2Off()
        {
            // Puts all three curves on the Y axis; CheckCheckBoxState then moves at most one of
            // them back to Y2.
            curve1.IsY2Axis = false;
            curve2.IsY2Axis = false;
            curve3.IsY2Axis = false;
        }

        /// <summary>
        /// 检测checkbox状态
        /// </summary>
        /// <param name="ck"></param>
        private void CheckChangeState(CheckBox ck)
        {
            // This acts only when all three boxes are checked, which happens when the user checks
            // a third one. The three assignments to true change nothing, and unchecking the sender
            // undoes the latest click. That uncheck raises CheckedChanged again, so the handler
            // runs nested with two boxes before the outer call finishes with the same state.
            if (checkBox1.Checked && checkBox2.Checked && checkBox4.Checked)
            {
                checkBox1.Checked = true;
                checkBox2.Checked = true;
                checkBox4.Checked = true;
                ck.Checked = false;
            }
        }

        // 电压/电流/功率复选框：最多两条曲线，显示所选的曲线
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The cap runs first so the axis layout sees at most two boxes; the layout comes
            // before visibility, and Invalidate forces a repaint with the new scales.
            CheckChangeState((CheckBox)sender);
            CheckCheckBoxState();
            curve1.IsVisible = checkBox1.Checked;
            curve2.IsVisible = checkBox2.Checked;
            curve3.IsVisible = checkBox4.Checked;
            zedGraphControl2.Invalidate();
        }

        /// <summary>
        /// 对数据转换为大于120%的整10数
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private int GetNearInt(double number)
        {
            // The value is multiplied by 1.2, truncated toward zero, and then the smallest
            // multiple of 10 at or above it is found by trying offsets 0–9. One offset always
            // matches, because ten consecutive integers hold one multiple of ten. Examples: 27.6 →
            // 33.12 → 33 → 40; 600 → 720 → 720; -7 → -8.4 → -8 → 0, since C# % keeps the sign.
            int Temp120 = int.Parse(Math.Truncate(number * 1.2).ToString());
            int Result = 0;
            for (int i = 0; i < 10; i++)
            {
                if ((Temp120 + i) % 10 == 0)
                {
                    Result = Temp120 + i;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// 参数自动设置轴范围
        /// </summary>
        /// <param name="t_volt">电压</param>
        /// <param name="t_current">电流</param>
        /// <param name="t_power">功率</param>
        private void LineAutoFromSystem(double t_volt, double t_current, double t_power)
        {
            // Any exception is swallowed here, including failures of the device query, a string
            // with fewer than three '/'-separated fields, or a field that does not parse. The axes
            // then stay at the 0–10 reset from CheckCheckBoxState.
            try
            {
                double MaxPower=0;
                double MaxCurrent = 0;
                // The device is queried on every call, so every check box change causes a device
                // round trip.
                string MachineSpecification = devObject.FTBObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
                string[] result = MachineSpecification.Split('/');
                // Field 1 goes into MachineCurrentMax, field 2 into MaxPower and field 0 into
                // MaxCurrent. The voltage checks below compare against MaxCurrent, which is field
                // 0.
                double MachineCurrentMax = Convert.ToDouble(result[1].Substring(0, result[1].Length - 1));
                MaxPower = Convert.ToDouble(result[2].Substring(0, result[2].Length - 1));
                MaxCurrent = Convert.ToDouble(result[0].Substring(0, result[0].Length - 1));
                // The branch order matches CheckCheckBoxState, so the axis rescaled here is the
                // one its curve was assigned to there.
                if (checkBox1.Checked && checkBox2.Checked)
                { 
                    //电压电流
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " Volt(V)";
                    zedGraphControl2.GraphPane.Y2Axis.Title.Text = " Current(A)";
                 

                    //电压
                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                    {
                        // If field 0 is more than 10% above the peak, the scale follows the data;
                        // otherwise it is tied to field 0. Example: peak 23 needs field 0 above
                        // 25.3.
                        if (MaxCurrent > t_volt * 1.1)
                        {


                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            // The peak is multiplied by 1.2 here and again inside GetNearInt, so
                            // the top is at least 1.44× the peak, rounded up to a ten. For a peak
                            // of 23, GetNearInt(27.6) gives 40, and the step of 4 gives ten
                            // divisions.
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (double)GetNearInt(t_volt * 1.2)/10;
                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            // This top depends only on field 0, not on the peak; for example,
                            // field 0 of 20 gives Max 30 and step 3.
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = MaxCurrent+10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (MaxCurrent + 10) / 10;
                        }
                    }

                    //电流
                    if (zedGraphControl2.GraphPane.Y2Axis.Scale.Max * 0.9 < t_current)
                    {
                        // Example: a peak current of 12.5 passes 9 < 12.5. If field 1 is above
                        // 13.75, GetNearInt(15) → 18 → 20 and the step is 2.
                        if (MachineCurrentMax > t_current * 1.1)
                        {

                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = GetNearInt(t_current * 1.2);
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (double)GetNearInt(t_current * 1.2)/10;
                        }
                        else
                        {
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                            // Unlike the voltage fallback, this one is built from the peak itself:
                            // a peak of 12.5 gives Max 22.5 and step 2.25.
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = t_current + 10;
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (t_current + 10) / 10;
                        }
                    }
                }
                else if (checkBox1.Checked && checkBox4.Checked)
                {

                    //电压功率
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " Volt(V)";
                    zedGraphControl2.GraphPane.Y2Axis.Title.Text = " Power(W)";

                    //电压
                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                    {
                        if (MaxCurrent > t_volt * 1.1)
                        {


                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (double)GetNearInt(t_volt * 1.2) / 10;
                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = MaxCurrent + 10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (MaxCurrent + 10) / 10;;
                        }
                    }

                    //功率
                    if (zedGraphControl2.GraphPane.Y2Axis.Scale.Max * 0.9 < t_power)
                    {
                        // Field 2 is compared with one hundredth of the peak power; for example, a
                        // peak of 500 only needs field 2 to exceed 5.5.
                        if (MaxPower > t_power / 100 * 1.1)
                        {

                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                            // For a peak of 500, GetNearInt(600) → 720, which is already a
                            // multiple of ten, so Max is 720 and the step is 72.
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = GetNearInt(t_power * 1.2);
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (double)GetNearInt(t_power * 1.2) / 10;
                        }
                        else
                        {
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                            // The fallback again follows the data: a peak of 500 gives Max 510 and
                            // step 51.
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = t_power + 10;
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (t_power + 10) / 10;
                        }
                    }
                }
                else if (checkBox2.Checked && checkBox4.Checked)
                {

                    //电流功率
                    zedGraphControl2.GraphPane.Y2Axis.Title.Text = " Power(W)";
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " Current(A)";

                    //电流
                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_current)
                    {
                        if (MachineCurrentMax > t_current * 1.1)
                        {

                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_current * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (double)GetNearInt(t_current * 1.2) / 10;
                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = t_current + 10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (t_current + 10) / 10;
                        }
                    }

                    //功率
                    if (zedGraphControl2.GraphPane.Y2Axis.Scale.Max * 0.9 < t_power)
                    {
                        // This is the same power rule as in the voltage+power branch, applied to
                        // Y2.
                        if (MaxPower > t_power / 100 * 1.1)
                        {

                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = GetNearInt(t_power * 1.2);
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (double)GetNearInt(t_power * 1.2) / 10;
                        }
                        else
                        {
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = t_power + 10;
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (t_power + 10) / 10;
                        }
                    }
                }
                else if (checkBox1.Checked)
                {
                    //单电压
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " Volt(V)";
                    // With voltage alone, the same voltage rule is applied to the primary axis
                    // only; Y2 is left untouched and hidden.
                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                    {
                        if (MaxCurrent > t_volt * 1.1)
                        {

                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (double)GetNearInt(t_volt * 1.2) / 10;
                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = MaxCurrent + 10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (MaxCurrent + 10) / 10;
                        }

                        // The title is written again only when a rescale happens, with the same
                        // text already set above.
                        zedGraphControl2.GraphPane.YAxis.Title.Text = " Volt(V)";
                    }
                }
                else if (checkBox2.Checked)
                {

                    //单电流
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " Current(A)";
                    // With current alone, the current rule from the pairs is applied to the
                    // primary axis.
                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_current)
                    {
                        if (MachineCurrentMax > t_current * 1.1)
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_current * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (double)GetNearInt(t_current * 1.2) / 10;
                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = t_current + 10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (t_current + 10) / 10;
                        }
                    }
                }
                else if (checkBox4.Checked)
                {
                    //单功率
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " Power(W)";

                    // With power alone, power is on the primary axis, so the 9 < peak test uses
                    // the Y scale rather than Y2.
                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 <t_power)
                    {
                        if (MaxPower > t_power / 100 * 1.1)
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_power  * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (double)GetNearInt(t_power * 1.2) / 10;
                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;
                            zedGraphControl2.GraphPane.YAxis.Scale.Max = t_power + 10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (t_power + 10) / 10;
                        }
                    }
                }
            }
            catch { }
        }
        #endregion

        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            
        }


        private double GetMaxVolt()
        {
            // The search starts at 0, so an empty list or a list with no positive Y gives 0, which
            // never passes the 9 < peak test in LineAutoFromSystem.
            double result = 0;
            for (int i = 0; i < list1.Count; i++)
            {
                if (result < list1[i].Y)
                {
                    result = list1[i].Y;
                }
            }
            return result;

        }
        private double GetMaxCurrent()
        {
            // This is the same scan over list2, with the same floor of 0.
            double result = 0;
            for (int i = 0; i < list2.Count; i++)
            {
                if (result < list2[i].Y)
                {
                    result = list2[i].Y;
                }
            }
            return result;

        }
        private double GetMaxPower()
        {
            // This is the same scan over list3, with the same floor of 0.
            double result = 0;
            for (int i = 0; i < list3.Count; i++)
            {
                if (result < list3[i].Y)
                {
                    result = list3[i].Y;
                }
            }
            return result;

        }

        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                // All eleven boxes are parsed with the current culture before any device write, so
                // one unparsable entry throws, nothing is sent, and the catch shows the message in
                // red.
                float vIvolt = float.Parse(textBox15.Text);
                float vIcurrent = float.Parse(textBox14.Text);
                float vIloadCurrent = float.Parse(textBox57.Text);
                float vIpower = float.Parse(textBox58.Text);
                float vIloadPower = float.Parse(textBox52.Text);
                float vIUpSlopeV = float.Parse(textBox12.Text);
                float vIDownSlopeV = float.Parse(textBox11.Text);
                float vIUpSlopeC = float.Parse(textBox10.Text);
                float vIDownSlopeC = float.Parse(textBox9.Text);
                float vIUpSlopeLoadC = float.Parse(textBox8.Text);
                float vIDownSlopeLoadC = float.Parse(textBox1.Text);
                #region 设置
                // resultStr collects one line per rejected setting; whether it is empty decides
                // between the success message and the error report.
                string resultStr = string.Empty;
                // Each write is checked on its own, and a rejection does not stop the later
                // writes, so they are sent in this fixed order no matter what.
                ModBusReturnResult ret = devObject.FTBObject.SET_VI_VOLT(vIvolt);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    // On rejection, the text box is overwritten with element 1 of the matching
                    // range query, so the box shows a value read back from the device object
                    // instead of the rejected input.
                    textBox15.Text = devObject.FTBObject.GET_VI_VOLT_RANGER()[1].ToString();
                    // If Language is none of the three, no line is appended, so a rejection leaves
                    // resultStr empty.
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置电压失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += "設定電壓失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += "Failed to set voltage!" + Environment.NewLine;
                    }
                }
                // The source current follows the same pattern: write, then on rejection refill
                // textBox14 from its range query and log a line.
                ret = devObject.FTBObject.SET_VI_CURRENT(vIcurrent);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    textBox14.Text = devObject.FTBObject.GET_VI_CURRENT_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置源电流失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += "设置源電流失败!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += "Failed to set source current!" + Environment.NewLine;
                    }
                }
                // The load current follows the same pattern, with textBox57 refilled on rejection.
                ret = devObject.FTBObject.SET_VI_LOAD_CURRENT(vIloadCurrent);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    textBox57.Text = devObject.FTBObject.GET_VI_LOAD_CURRENT_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置载电流失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += "设置載電流失败!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += "Failed to set load current!" + Environment.NewLine;
                    }
                }
                ret = devObject.FTBObject.SET_VI_POWER(vIpower);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    textBox58.Text = devObject.FTBObject.GET_VI_POWER_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置源功率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += "設定源功率失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += " Failed to set souce power!" + Environment.NewLine;
                    }
                }
                ret = devObject.FTBObject.SET_VI_LOAD_POWER(vIloadPower);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    textBox52.Text = devObject.FTBObject.GET_VI_LOAD_POWER_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置载功率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += "設定載功率失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += " Failed to set load power!" + Environment.NewLine;
                    }
                }
                // The four slope writes repeat the pattern for voltage rise, voltage fall, and
                // source current rise and fall, each refilling its own box on rejection.
                ret = devObject.FTBObject.SET_VI_VOLT_RISING_SLOPE(vIUpSlopeV);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    textBox12.Text = devObject.FTBObject.GET_VI_VOLT_UPSLOPE_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置电压上升斜率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += "設定電壓上升斜率失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += "  Failed to set voltage rise slope !" + Environment.NewLine;
                    }
                }
                ret = devObject.FTBObject.SET_VI_VOLT_DESCENT_SLOPE(vIDownSlopeV);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    textBox11.Text = devObject.FTBObject.GET_VI_VOLT_DOWNSLOPE_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置电压下降斜率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += " 設定電壓下降斜率失敗 !" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += "  Failed to set the voltage drop slope !" + Environment.NewLine;
                    }
                }
                ret = devObject.FTBObject.SET_VI_CURRENT_RISING_SLOPE(vIUpSlopeC);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    textBox10.Text = devObject.FTBObject.GET_VI_CURRENT_UPSLOPE_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置源电流上升斜率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += " 設定源電流上升斜率失敗 !" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += " Failed to set the rising slope of source current !" + Environment.NewLine;
                    }
                }
                ret = devObject.FTBObject.SET_VI_CURRENT_DESCENT_SLOPE(vIDownSlopeC);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    textBox9.Text = devObject.FTBObject.GET_VI_CURRENT_DOWNSLOPE_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置源电流下降斜率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += "設定源電流下降斜率失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += "  Failed to set the falling slope of source current !" + Environment.NewLine;
                    }
                }
                // The load current slopes come last; textBox8 and textBox1 are refilled on
                // rejection.
                ret = devObject.FTBObject.SET_VI_LOAD_CURRENT_RISING_SLOPE(vIUpSlopeLoadC);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    textBox8.Text = devObject.FTBObject.GET_VI_LOAD_CURRENT_UPSLOPE_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置载电流上升斜率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += "設定載電流上升斜率失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += " Failed to set the rising slope of load current  !" + Environment.NewLine;
                    }
                }
                ret = devObject.FTBObject.SET_VI_LOAD_CURRENT_DESCENT_SLOPE(vIDownSlopeLoadC);
                if (ret != ModBusReturnResult.UPDATE_COMPLETED)
                {
                    textBox1.Text = devObject.FTBObject.GET_VI_LOAD_CURRENT_DOWNSLOPE_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        resultStr += "设置载电流下降斜率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        resultStr += "設定載電流下降斜率失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        resultStr += "  Failed to set the falling slope of load current  !" + Environment.NewLine;
                    }
                }
                // An empty resultStr means either every write returned UPDATE_COMPLETED or
                // Language is unrecognized; in the second case no message at all is shown, since
                // no branch matches.
                if (string.IsNullOrEmpty(resultStr))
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
                    SetrichTextBox(resultStr);
                    // The whole accumulated failure text is highlighted in red.
                    SetTextLighColor(resultStr, Color.Red);
                }
                #endregion

               
            }
            catch (Exception ex)
            {
                // This covers parse errors and exceptions from any device call; settings written
                // before the exception stay applied on the device.
                SetrichTextBox(ex.Message);
                SetTextLighColor(ex.Message, Color.Red);
            }
        }
    }
}
