/*
 * Partial of the main form that drives the chart and the PV settings panel. LineAutoFromSystem
 * takes the latest voltage, current and power samples, reads the machine's rated limits from the
 * device, and widens the left and right Y axes of zedGraphControl2. Which quantity goes on which
 * axis depends on the check boxes. The GetMax helpers scan the stored point lists for their peak Y
 * value. The resize handler lays out the panels from the form size. The PV handlers swap between
 * the curve-file and custom-parameter inputs, open the curve editor, and write the chosen PV
 * settings to the device one register at a time, logging each failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using ZedGraph;
using System.Resources;


namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// MainForm 的 摘要说明。
    /// </summary>
    public partial class FTP_MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Grows the chart's Y axes so the newest sample stays in view. Axes are only rewritten
        /// when a sample passes 90% of the current maximum, so this method never shrinks a scale.
        /// Each rewrite also resets Min to 0 and sets MajorStep to a tenth of Max, which gives ten
        /// major divisions.
        /// </summary>
        private void LineAutoFromSystem(double t_volt, double t_current, double t_power)
        {

            // Any exception here (device query, string split, number parse) is swallowed by the
            // catch below. In that case the axes keep whatever scale they had before the call.
            try
            {
                double range_power = 0;

                double range_current = 0;
                // The specification reply is split on '/'. Each of the first three fields then has
                // its final character dropped before it is parsed as a double, so the reply must
                // hold at least three fields with one trailing character each.
                string[] strGetMachineSpecfication = devObject.FTGObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS().Split('/');
                // Field 1 goes into tcurrent, which is the limit tested against current samples.
                // Field 0 goes into range_current, which is tested against voltage samples, and
                // field 2 into range_power.
                double tcurrent = Convert.ToDouble(strGetMachineSpecfication[1].Substring(0, strGetMachineSpecfication[1].Length - 1));

                range_power = Convert.ToDouble((strGetMachineSpecfication[2].Substring(0, strGetMachineSpecfication[2].Length - 1)));
                range_current = Convert.ToDouble((strGetMachineSpecfication[0].Substring(0, strGetMachineSpecfication[0].Length - 1)));

                // The pair combinations are tested before the single boxes. With checkBox1,
                // checkBox2 and checkBox4 all ticked, this first branch wins and power is not
                // scaled. checkBox1 puts voltage on the left axis, checkBox2 puts current there
                // (or on the right axis when paired with checkBox1), and checkBox4 uses whichever
                // axis is left free.
                if ((this.checkBox1.Checked) && (this.checkBox2.Checked))
                {
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " 电压(V)";


                    zedGraphControl2.GraphPane.Y2Axis.Title.Text = " 电流(A)";


                    // Example: with YAxis.Scale.Max at 100 and t_volt at 95, 90 < 95, so the axis
                    // is rescaled. A sample of 85 would leave it alone.
                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                    {
                        // If the limit in field 0 is above 110% of the sample, the axis is sized
                        // from the sample (GetNearInt of 1.2 times it). Otherwise it is pinned to
                        // the limit plus 10. With a field-0 value of 100 and a sample of 95, the
                        // test is 100 > 104.5, which fails, so Max becomes 110 and MajorStep
                        // becomes 11.
                        if (range_current > t_volt * 1.1)
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (GetNearInt(t_volt * 1.2)) / 10;

                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = range_current + 10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (range_current + 10) / 10;
                        }
                    }



                    // Same threshold rule on the right axis for current, this time checked against
                    // tcurrent from field 1. When the fallback is taken, Max is the sample plus 10
                    // rather than the limit plus 10.
                    if (zedGraphControl2.GraphPane.Y2Axis.Scale.Max * 0.9 < t_current)
                    {
                        if (tcurrent > t_current * 1.1)
                        {
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = GetNearInt(t_current * 1.2);
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (GetNearInt(t_current * 1.2)) / 10;

                        }
                        else
                        {
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = t_current + 10;
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (t_current + 10) / 10;
                        }
                    }


                }
                else if ((this.checkBox1.Checked) && (this.checkBox4.Checked))
                {
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " 电压(V)";


                    zedGraphControl2.GraphPane.Y2Axis.Title.Text = " 功率(W)";


                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                    {
                        if (range_current > t_volt * 1.1)
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (GetNearInt(t_volt * 1.2)) / 10;

                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = range_current + 10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (range_current + 10) / 10;
                        }
                    }



                    // Power on the right axis uses the same 90% trigger. The choice between the
                    // scaled and fallback maximum compares range_power with t_power / 100 * 1.1.
                    if (zedGraphControl2.GraphPane.Y2Axis.Scale.Max * 0.9 < t_power)
                    {
                        if (range_power > t_power / 100 * 1.1)
                        {
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = GetNearInt(t_power * 1.2);
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (GetNearInt(t_power * 1.2)) / 10;

                        }
                        else
                        {
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = t_power + 10;
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (t_power + 10) / 10;
                        }
                    }


                }
                else if ((this.checkBox2.Checked) && (this.checkBox4.Checked))
                {
                    // In the current-plus-power pairing, current takes the left axis and power the
                    // right. The Y2 title is set first, but the order of these two assignments has
                    // no effect.
                    zedGraphControl2.GraphPane.Y2Axis.Title.Text = " 功率(W)";
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " 电流(A)";


                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_current)
                    {
                        if (tcurrent > t_current * 1.1)
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_current * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (GetNearInt(t_current * 1.2)) / 10;

                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = t_current + 10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (t_current + 10) / 10;
                        }
                    }



                    if (zedGraphControl2.GraphPane.Y2Axis.Scale.Max * 0.9 < t_power)
                    {
                        if (range_power > t_power / 100 * 1.1)
                        {
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = GetNearInt(t_power * 1.2);
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (GetNearInt(t_power * 1.2)) / 10;

                        }
                        else
                        {
                            zedGraphControl2.GraphPane.Y2Axis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.Y2Axis.Scale.Max = t_power + 10;
                            zedGraphControl2.GraphPane.Y2Axis.Scale.MajorStep = (t_power + 10) / 10;
                        }
                    }
                }
                else if (this.checkBox1.Checked)
                {
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " 电压(V)";


                    // Voltage-only mode repeats the voltage logic from the first branch. The Y2
                    // axis and its title are left as they were.
                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_volt)
                    {
                        if (range_current > t_volt * 1.1)
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_volt * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (GetNearInt(t_volt * 1.2)) / 10;

                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = range_current + 10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (range_current + 10) / 10;
                        }
                        // Re-applies the same title already set at the top of this branch, but
                        // only when a rescale happened.
                        zedGraphControl2.GraphPane.YAxis.Title.Text = " 电压(V)";
                    }


                }
                else if (this.checkBox2.Checked)
                {
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " 电流(A)";


                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_current)
                    {
                        if (tcurrent > t_current * 1.1)
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_current * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (GetNearInt(t_current * 1.2)) / 10;

                        }
                        else
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = t_current + 10;
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (t_current + 10) / 10;
                        }
                    }
                }
                else if (this.checkBox4.Checked)
                {
                    // Power-only mode puts power on the left axis, using the same range_power
                    // comparison as the paired branches.
                    zedGraphControl2.GraphPane.YAxis.Title.Text = " 功率(W)";


                    if (zedGraphControl2.GraphPane.YAxis.Scale.Max * 0.9 < t_power)
                    {
                        if (range_power > t_power / 100 * 1.1)
                        {
                            zedGraphControl2.GraphPane.YAxis.Scale.Min = 0;

                            zedGraphControl2.GraphPane.YAxis.Scale.Max = GetNearInt(t_power * 1.2);
                            zedGraphControl2.GraphPane.YAxis.Scale.MajorStep = (GetNearInt(t_power * 1.2)) / 10;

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
            catch
            {
                // Silent exit. No message is logged when the specification read or parse fails.
                return;
            }
        }


        private void toolStripButton15_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns the largest Y in list1. The scan starts from 0, so an empty list, or one whose
        /// values are all negative, yields 0.
        /// </summary>
        private double GetMaxVolt()
        {
            double tempmax = 0;
            for (int i = 0; i < list1.Count; i++)
            {
                if (tempmax < list1[i].Y)
                {
                    tempmax = list1[i].Y;
                }
            }
            return tempmax;
        }
        /// <summary>
        /// Same scan over list2. Zero is returned when the list is empty or holds no positive Y.
        /// </summary>
        private double GetMaxCurrent()
        {
            double tempmax = 0;
            for (int i = 0; i < list2.Count; i++)
            {
                if (tempmax < list2[i].Y)
                {
                    tempmax = list2[i].Y;
                }
            }
            return tempmax;
        }
        /// <summary>
        /// Same scan over list3. Zero is returned when the list is empty or holds no positive Y.
        /// </summary>
        private double GetMaxPower()
        {
            double tempmax = 0;
            for (int i = 0; i < list3.Count; i++)
            {
                if (tempmax < list3[i].Y)
                {
                    tempmax = list3[i].Y;
                }
            }
            return tempmax;
        }
        /// <summary>
        /// Lays out the controls whenever the form is resized. The bottom tab control and the log
        /// group box are anchored 45 pixels above the form's bottom edge, and the upper area fills
        /// what remains.
        /// </summary>
        private void FTP_MainForm_SizeChanged(object sender, EventArgs e)
        {
            // The bottom blocks are placed first because the height of tabControl1 below is
            // derived from tabControl2.Height.
            tabControl2.Location = new Point(tabControl2.Location.X, this.Height - tabControl2.Height - 45);
            groupBox24.Location = new Point(groupBox24.Location.X, this.Height - groupBox24.Height - 45);
            // The log box takes the width left beside tabControl2, and the rich text box is kept 5
            // pixels narrower so it fits inside its group.
            groupBox24.Width = this.Width - tabControl2.Width - 20;
            richTextBox2.Width = groupBox24.Width - 5;


            tabControl1.Width = this.Width - 50;
            groupBox2.Width = tabControl1.Width - 40;

            // This chain must run in order: tabControl1 sets groupBox2, groupBox2 sets the chart
            // size, and the chart then positions panel6 and panel1. Reordering these lines would
            // size controls from stale values.
            tabControl1.Height = this.Height - tabControl2.Height - toolStrip1.Height - 55;
            groupBox2.Height = tabControl1.Height - 20;

            // The chart width leaves room for panel6, which is then moved 10 pixels to the right
            // of the chart's new right edge.
            this.zedGraphControl2.Width = groupBox2.Width - panel6.Width - 20;
            panel6.Location = new Point(this.zedGraphControl2.Location.X + this.zedGraphControl2.Width + 10, panel6.Location.Y);

            this.zedGraphControl2.Height = groupBox2.Height - 50;

            // panel1 is kept 5 pixels below the chart's bottom edge, so it tracks the height set
            // on the line above.
            panel1.Location = new Point(panel1.Location.X, this.zedGraphControl2.Location.Y + this.zedGraphControl2.Height + 5);



        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Builds the help file path from the application's startup folder. No exception from
            // the start call is caught here.
            System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath.ToString() + @"\FTGHELP.pdf");
        }

        private void button17_Click(object sender, EventArgs e)
        {
           
        }

        private void button16_Click(object sender, EventArgs e)
        {
           
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Index 0 selects curve-file mode and shows only the file number picker and its edit
        /// button. Any other index shows the four custom open-circuit and max-power/short-circuit
        /// text boxes. button17_Click_1 uses the same index to decide what to send.
        /// </summary>
        private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox9.SelectedIndex == 0)
            {
                this.numericUpDown3.Visible = true;
                this.button16.Visible = true;
                this.label60.Text = "PV曲线文件号:";
                this.textBox27.Visible = false;
                // The file number picker takes over the position of the hidden textBox27, and the
                // edit button is aligned to that row. The else branch does not move them back; it
                // simply hides them.
                this.numericUpDown3.Location = this.textBox27.Location;
                button16.Location = new Point(button16.Location.X, numericUpDown3.Location.Y);
                this.label61.Visible = false;
                this.label62.Visible = false;
                this.label65.Visible = false;
                this.textBox28.Visible = false;
                this.textBox29.Visible = false;
                this.textBox31.Visible = false;
            }
            else
            {
                this.numericUpDown3.Visible = false;
                this.button16.Visible = false;
                // Only the label text is swapped. label60 serves both modes, and the value it
                // describes changes with the selection.
                this.label60.Text = "PV自定义开路电压(V):";
                this.textBox27.Visible = true;
                this.label61.Visible = true;
                this.label62.Visible = true;
                this.label65.Visible = true;
                this.textBox28.Visible = true;
                this.textBox29.Visible = true;
                this.textBox31.Visible = true;

            }
        }

        /// <summary>
        /// Opens the PV curve editor for the selected file number, sharing the same device object.
        /// ShowDialog blocks until the editor closes, and nothing is read back from it.
        /// </summary>
        private void button16_Click_1(object sender, EventArgs e)
        {
            FTP_PV_EDIT_FORM pvedit = new FTP_PV_EDIT_FORM((int)this.numericUpDown3.Value,devObject);
            pvedit.ShowDialog();
        }

        /// <summary>
        /// Sends the PV settings to the device in a fixed order: run mode, maximum voltage,
        /// filtering speed, then either the curve file number or the four custom parameters. A
        /// failed register write is logged in red and the sequence continues, and "setup complete"
        /// is still printed at the end.
        /// </summary>
        private void button17_Click_1(object sender, EventArgs e)
        {
            try
            {
                int t_itemIndex = this.comboBox9.SelectedIndex;
                // Every text box is parsed up front, including the custom ones hidden in file
                // mode. A non-numeric value in any of them throws here before any device call is
                // made, and the catch at the bottom reports it.
                float t_maxVol = float.Parse(this.textBox30.Text);


                int t_filtering_speed_sel = this.comboBox8.SelectedIndex;


                float t_pv_max_v = float.Parse(this.textBox27.Text);
                float t_pv_max_power_current = float.Parse(this.textBox28.Text);
                float t_pv_max_power_v = float.Parse(this.textBox29.Text);
                float t_pv_shot_i = float.Parse(this.textBox31.Text);

                int pv_file_num = (int)this.numericUpDown3.Value;
                //设置PV运行模式
                devObject.FTBObject.SET_PV_RUN_MODE(t_itemIndex);

                #region 设置PV运行最大电压
                CommEnumClass.ModBusReturnResult tresult;
                tresult = devObject.FTGObject.SET_PV_RUN_MAX_VOLTAGE(t_maxVol);

                if (tresult != CommEnumClass.ModBusReturnResult.RT_SUCCESS)
                {
                    // On failure the text box is overwritten with element 1 of the device's
                    // reported range for this setting. This shows the user a value the device
                    // accepts in place of the rejected one.
                    this.textBox30.Text = devObject.FTGObject.GET_PV_RUN_MAX_VOLTAGE_RANGE()[1].ToString();

                    // The message is chosen from Language. Only zh-CN, zh-CHT and en-US assign a
                    // new string before it is appended to the log and highlighted red.
                    if (Language == "zh-CN")
                    {
                        infoMsg = "设置PV运行最高电压失败";
                    }

                    else if (Language == "zh-CHT")
                    { infoMsg = " 設定電壓A失敗 "; }
                    else if (Language == "en-US")
                    { infoMsg = "  Failed to set  PV operating maximum voltage   "; }

                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);      
                }
                #endregion


                #region 设置PV运行滤波速度
                // The filter speed sent is the raw combo box index. On failure only the message is
                // logged; comboBox8 is not reset.
                tresult = devObject.FTGObject.SET_PV_FITERING_SPEED(t_filtering_speed_sel);

                if (tresult != CommEnumClass.ModBusReturnResult.RT_SUCCESS)
                {
                    if (Language == "zh-CN")
                    {
                        infoMsg = "设置PV运行滤波速度失败";
                    }

                    else if (Language == "zh-CHT")
                    { infoMsg = " 设置PV运行滤波速度失败 "; }
                    else if (Language == "en-US")
                    { infoMsg = " Failed to set  PV operation filtering speed  "; }
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);          
                }
                #endregion

                // Index 0 means curve-file mode, so only the file number is sent and the custom
                // values parsed above are ignored.
                if (t_itemIndex == 0)
                {
                    #region 曲线文件号
                    // The result of the file number write is not checked, so a rejection here
                    // produces no message.
                    devObject.FTGObject.SET_PV_RUN_FILE(pv_file_num);
                    #endregion
                }
                else
                {
                    #region 设置自定义开路电压
                    // Each custom parameter follows the same pattern: write, and on any result
                    // other than RT_SUCCESS, reset its text box to element 1 of its range and log
                    // a red message. A failure does not stop the remaining writes.
                    tresult = devObject.FTGObject.SET_PV_CUSTOM_OPENCIRCUIT_VOLEAGE(t_pv_max_v);
                    if (tresult != CommEnumClass.ModBusReturnResult.RT_SUCCESS)
                    {
                        this.textBox27.Text = devObject.FTGObject.GET_PV_CUSTOM_OPENCIRCUIT_VOLEAGE_RANGE()[1].ToString();


                        if (Language == "zh-CN")
                        {
                            infoMsg = "设置PV自定义开路电压失败";
                        }

                        else if (Language == "zh-CHT")
                        { infoMsg = " 設定PV自定义开路电压失敗 "; }
                        else if (Language == "en-US")
                        { infoMsg = " Failed to set  PV custom open circuit voltage "; }
                        SetrichTextBox(infoMsg);
                        SetTextLighColor(infoMsg, Color.Red);

                        
                    }
                    #endregion
                    #region 设置PV自定义最大功率电流
                    // Maximum-power current comes from textBox28. On rejection, textBox28 is
                    // refreshed from its own range query.
                    tresult = devObject.FTGObject.SET_PV_CUSTOM_MAX_POWER_CURRENT(t_pv_max_power_current);
                    if (tresult != CommEnumClass.ModBusReturnResult.RT_SUCCESS)
                    {
                        this.textBox28.Text = devObject.FTGObject.GET_PV_CUSTOM_MAX_POWER_CURRENT_RANGE()[1].ToString();

                        if (Language == "zh-CN")
                        {
                            infoMsg = "设置PV自定义最大功率电流失败";
                        }


                        else if (Language == "zh-CHT")
                        {
                            infoMsg = " 設定PV自定义最大功率电流失敗 ";
                        }
                        else if (Language == "en-US")
                        {
                            infoMsg = " Failed to set PV custom maximum power current  ";
                        }

                        SetrichTextBox(infoMsg);
                        SetTextLighColor(infoMsg, Color.Red);

                       
                    }
                    #endregion
                    #region 设置PV自定义最大功率电压
                    // Maximum-power voltage comes from textBox29 and follows the same
                    // reset-and-log pattern.
                    tresult = devObject.FTGObject.SET_PV_CUSTOM_MAX_POWER_VOLEAGE(t_pv_max_power_v);
                    if (tresult != CommEnumClass.ModBusReturnResult.RT_SUCCESS)
                    {
                        this.textBox29.Text = devObject.FTGObject.GET_PV_CUSTOM_MAX_POWER_VOLEAGE_RANGE()[1].ToString();

                        if (Language == "zh-CN")
                        {
                            infoMsg = "设置PV自定义最大功率电压失败";
                        }


                        else if (Language == "zh-CHT")
                        {
                            infoMsg = " 設定PV自定义最大功率电压失敗 ";
                        }
                        else if (Language == "en-US")
                        {
                            infoMsg = " Failed to set  PV custom maximum power voltage  ";
                        }

                        SetrichTextBox(infoMsg);
                        SetTextLighColor(infoMsg, Color.Red);

                      
                    }
                    #endregion
                    #region 设置PV自定义短路电流
                    // Short-circuit current comes from textBox31. It is the last custom write
                    // before the completion message.
                    tresult = devObject.FTGObject.SET_PV_CUSTOM_SHORT_CURRENT(t_pv_shot_i);
                    if (tresult != CommEnumClass.ModBusReturnResult.RT_SUCCESS)
                    {
                        this.textBox31.Text = devObject.FTGObject.GET_PV_CUSTOM_SHORT_CURRENT_RANGE()[1].ToString();

                        if (Language == "zh-CN")
                        {
                            infoMsg = "设置PV自定义短路电流失败";
                        }


                        else if (Language == "zh-CHT")
                        {
                            infoMsg = "設定PV自定义短路电流失敗";
                        }
                        else if (Language == "en-US")
                        {
                            infoMsg = " Failed to set  PV custom short circuit current ";
                        }

                        SetrichTextBox(infoMsg);
                        SetTextLighColor(infoMsg, Color.Red);

                      
                    }
                    #endregion

                }

             

                // The completion message is logged without colour highlighting, and it is printed
                // even when earlier steps reported failures.
                if (Language == "zh-CN")
                {
                    SetrichTextBox("设置完成");
                }

                else if (Language == "zh-CHT")
                { SetrichTextBox("設定完成"); }
                else if (Language == "en-US")
                { SetrichTextBox(" Setup complete "); }
               
             
            
            }
            catch (Exception ex)
            {
                // Covers parse errors and any exception thrown by a device call. If the exception
                // occurs mid-sequence, the writes before it have already been sent and are not
                // rolled back.
                SetrichTextBox(ex.Message); SetTextLighColor(ex.Message, Color.Red);
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {

        }
    }
}
