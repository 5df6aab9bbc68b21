/*
 * Event handlers of the main form that move settings between its text boxes and combo boxes and
 * devObject.FTBObject. Each write handler first parses its input fields, so a malformed entry
 * throws before that handler sends anything. It then sends each value with a SET_ call and treats
 * any result other than ModBusReturnResult.RESPONS_CORRECT as a failure, often replacing the field
 * with element 1 of a matching range array and adding a message in the language named by Language.
 * Messages go to SetrichTextBox, and failures are also passed to SetTextLighColor with Color.Red.
 * Selecting a page of tabControl2 runs at most one Load_ method, which reads device values back
 * into the page's fields. A resize handler recomputes the layout from the form's size, each step
 * using sizes set by the steps before it.
 */
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using NPlot;
using System;
using System.Drawing;
using System.Windows.Forms;
using PV_TestingLibrary;
using NPOI.HPSF;
using System.Drawing.Drawing2D;
using CommEnumClass;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;
using ZedGraph;
using System.Media;
using System.Resources;
using System.IO.Ports;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    public partial class FTB_MainForm : Form
    {
        #region 按钮事件
        #region //恒压恒流设置面板
        /// <summary>
        /// Writes the seven fields that Load_CR_SET_DATA fills (textBox55, 54, 51, 53, 13, 5 and 2)
        /// through the SET_CR_ setters. Every setter is attempted even if an earlier one was
        /// rejected, and failure lines are collected so that one report lists them all. An
        /// exception thrown partway leaves earlier writes on the device and skips the rest.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {

                // All seven values are parsed before the first device call, so text float.Parse
                // cannot read in the current culture (empty, letters, a foreign decimal separator)
                // throws FormatException into the catch below, and nothing is written.
                float VIP_VOLT = float.Parse(textBox55.Text);
                float VIP_CURR = float.Parse(textBox54.Text);
                float VIP_LOAD_CURR = float.Parse(textBox51.Text);
                float VIP_POWER = float.Parse(textBox53.Text);
                float VIP_LOAD_POWER = float.Parse(textBox13.Text);
                float VIP_RESI = float.Parse(textBox5.Text);
                float VIP_LOAD_RESI = float.Parse(textBox2.Text);
                // Local accumulator: each rejected step appends one line ending in
                // Environment.NewLine, and a value still empty after the last step is taken as
                // success.
                string infoMsg = string.Empty;
                //设置设备响应的电压
                if (devObject.FTBObject.SET_CR_VOLT(VIP_VOLT) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    // On rejection the box is overwritten with element 1 of the array
                    // GET_CR_MAX_VOLT_RANGER returns, replacing the rejected text. This read comes
                    // before the message, so an exception here skips the message and every later
                    // setter.
                    textBox55.Text = devObject.FTBObject.GET_CR_MAX_VOLT_RANGER()[1].ToString();
                    // Only zh-CN, zh-CHT and en-US add text; with any other Language value a
                    // rejection adds nothing to infoMsg.
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置电压失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定電壓失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + "Failed to set voltage!" + Environment.NewLine;
                    }
                }
                //设置设备响应的电流
                if (devObject.FTBObject.SET_CR_CURRENT(VIP_CURR) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    // Same reset-and-report pattern as the voltage step, using the current range;
                    // the steps below differ only in setter, range getter and the box they refill.
                    textBox54.Text = devObject.FTBObject.GET_CR_MAX_CURRENT_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置源电流失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "设置源電流失败!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + "Failed to set source current!" + Environment.NewLine;
                    }
                }
                //  设置设备响应的负载电流
                if (devObject.FTBObject.SET_CR_LOAD_CURRENT(VIP_LOAD_CURR) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox51.Text = devObject.FTBObject.GET_CR_MAX_LOAD_CURRENT_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置载电流失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "设置載電流失败!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + "Failed to set load current!" + Environment.NewLine;
                    }
                }

                //设置设备源功率
                if (devObject.FTBObject.SET_CR_POWER(VIP_POWER) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    // The source and load power steps refill textBox53 and textBox13 respectively,
                    // and an earlier rejection does not stop either write.
                    textBox53.Text = devObject.FTBObject.GET_CR_MAX_POWER_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置源功率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定源功率失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set souce power!" + Environment.NewLine;
                    }
                }
                //设置设备响应的负载功率
                if (devObject.FTBObject.SET_CR_LOAD_POWER(VIP_LOAD_POWER) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox13.Text = devObject.FTBObject.GET_CR_MAX_LOAD_POWER_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置载功率失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定載功率失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set load power!" + Environment.NewLine;
                    }
                }
                //设置设备内阻
                if (devObject.FTBObject.SET_CR_RESI(VIP_RESI) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    // The resistance pair refills textBox5 and textBox2 from the _RISE_ range
                    // getters rather than a _RESI_ one.
                    textBox5.Text = devObject.FTBObject.GET_CR_MAX_RISE_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置源电阻失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定源電阻失敗!" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + "   Failed to set source resistance  !" + Environment.NewLine;
                    }
                }
                //设置设备负载内阻
                if (devObject.FTBObject.SET_CR_LOAD_RESI(VIP_LOAD_RESI) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox2.Text = devObject.FTBObject.GET_CR_MAX_LOAD_RISE_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置载电阻失败!" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + " 設定載電阻失敗 !" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set on load resistance  !" + Environment.NewLine;
                    }
                }
                // Example: if all seven setters return RESPONS_CORRECT nothing was appended, so
                // this branch shows the completion text without calling SetTextLighColor. With an
                // unlisted Language the branch is also taken even after rejections, and then shows
                // nothing.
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
                    // The whole multi-line list is written in one call, then the same string goes
                    // to SetTextLighColor with Color.Red.
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
            }
            catch (Exception er)
            {
                // Parse errors and device exceptions both land here, and the raw exception message
                // is shown untranslated whatever Language holds.
                SetrichTextBox(er.Message);
                SetTextLighColor(er.Message, Color.Red);
            }
        }
        // 显示的模式页读取设备的设置值（页的 Tag 为其模式码）
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tag must hold text int.Parse accepts; a null Tag or non-numeric text throws here,
            // and this handler has no catch. The integer is cast to FTBConst.FTB_testMode without
            // a range check, so a value matching none of the cases below loads nothing.
            switch ((FTBConst.FTB_testMode)int.Parse(tabControl2.SelectedTab.Tag.ToString()))
            {
                // The Static and CR pages refill different boxes: Static reads the GET_VI_ values
                // into the feedback and slope fields, while CR reads the fields that button8_Click
                // sends back.
                case FTBConst.FTB_testMode.Static: Load_VIP_SET_DATA(); break;
                case FTBConst.FTB_testMode.CR: Load_CR_SET_DATA(); break;
                case FTBConst.FTB_testMode.CHAR: Load_CHAR_SET_DATA(); break;
                case FTBConst.FTB_testMode.DISC: Load_DISH_SET_DATA(); break;
                case FTBConst.FTB_testMode.RAMP: Load_RAMP_SET_DATA(); break;
                case FTBConst.FTB_testMode.PVINIT: Load_PV_SET_DATA(); break;
                case FTBConst.FTB_testMode.BATINIT: Load_BAT_SET_DATA(); break;
            }
        }
        /// <summary>
        /// Reads eleven GET_VI_ values into text boxes with three decimals, so 12.5 shows as 12.500
        /// in a culture using a dot. The reads run one by one inside one try, so if one throws,
        /// boxes above it already show new values, boxes below keep their old text, and a message
        /// box shows the error.
        /// </summary>
        private void Load_VIP_SET_DATA()
        {
            try
            {
                //读取恒压恒流反馈面板
                textBox15.Text = devObject.FTBObject.GET_VI_VOLT().ToString("f3");
                textBox14.Text = devObject.FTBObject.GET_VI_CURRENT().ToString("f3");
                textBox57.Text = devObject.FTBObject.GET_VI_LOAD_CURRENT().ToString("f3");
                textBox58.Text = devObject.FTBObject.GET_VI_POWER().ToString("f3"); ;
                textBox52.Text = devObject.FTBObject.GET_VI_LOAD_POWER().ToString("f3");

                //恒压恒流-电压快慢上升或下降速度
                textBox12.Text = devObject.FTBObject.GET_VI_VOLT_RISING_SLOPE().ToString("f3");
                textBox11.Text = devObject.FTBObject.GET_VI_VOLT_DESCENT_SLOPE().ToString("f3");
                //恒压恒流电流快慢上升者下降速度
                textBox10.Text = devObject.FTBObject.GET_VI_CURRENT_RISING_SLOPE().ToString("f3");
                textBox9.Text = devObject.FTBObject.GET_VI_CURRENT_DESCENT_SLOPE().ToString("f3");
                //恒压恒流负载电流快慢上升或下降速度
                textBox8.Text = devObject.FTBObject.GET_VI_LOAD_CURRENT_RISING_SLOPE().ToString("f3");
                textBox1.Text = devObject.FTBObject.GET_VI_LOAD_CURRENT_DESCENT_SLOPE().ToString("f3");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        /// <summary>
        /// Fills the seven boxes button8_Click parses, so after a switch to this page that handler
        /// sends the read-back values unless the user edits them. A throw partway leaves a partial
        /// refresh, as in Load_VIP_SET_DATA.
        /// </summary>
        private void Load_CR_SET_DATA()
        {
            try
            {
                //读取恒阻设置面板
                textBox55.Text = devObject.FTBObject.GET_CR_VOLT().ToString("f3");
                textBox54.Text = devObject.FTBObject.GET_CR_CURRENT().ToString("f3");
                textBox51.Text = devObject.FTBObject.GET_CR_LOAD_CURRENT().ToString("f3");
                textBox53.Text = devObject.FTBObject.GET_CR_POWER().ToString("f3");
                textBox13.Text = devObject.FTBObject.GET_CR_LOAD_POWER().ToString("f3");
                textBox5.Text = devObject.FTBObject.GET_CR_RESI().ToString("f3");
                textBox2.Text = devObject.FTBObject.GET_CR_LOAD_RESI().ToString("f3");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        /// <summary>
        /// Fills the seven boxes button6_Click parses. textBox34 gets GET_CHARGE_STOP_TIMES without
        /// a format string, unlike the three-decimal fields, and button6_Click reads that box back
        /// with int.Parse.
        /// </summary>
        private void Load_CHAR_SET_DATA()
        {
            try
            {
                //读取恒流充电起始面板 Read constant current charging start panel
                textBox39.Text = devObject.FTBObject.GET_CHARGE_CHAR_VOLT().ToString("f3");
                textBox38.Text = devObject.FTBObject.GET_CHARGE_CHAR_CURRENT().ToString("f3");
                textBox16.Text = devObject.FTBObject.GET_CHARGE_CHAR_POWER().ToString("f3");
                textBox37.Text = devObject.FTBObject.GET_CHARGE_STOP_VOLT().ToString("f3");
                textBox36.Text = devObject.FTBObject.GET_CHARGE_STOP_CURRENT().ToString("f3");
                textBox35.Text = devObject.FTBObject.GET_CHARGE_STOP_QUANTITY().ToString("f3");
                textBox34.Text = devObject.FTBObject.GET_CHARGE_STOP_TIMES().ToString();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        /// <summary>
        /// Fills the five boxes button3_Click parses; textBox4 is written without a format string,
        /// and button3_Click reads it back with int.Parse.
        /// </summary>
        private void Load_DISH_SET_DATA()
        {
            try
            {
                //读取恒流放电起始与终止面板 Read constant current discharge start and stop panel
                textBox19.Text = devObject.FTBObject.GET_DISCH_CURRENT().ToString("f3");
                textBox18.Text = devObject.FTBObject.GET_DISCH_POWER().ToString("f3");
                textBox17.Text = devObject.FTBObject.GET_DISCH_STOP_VOLT().ToString("f3");
                textBox3.Text = devObject.FTBObject.GET_DISCH_STOP_QUANTITY().ToString("f3");
                textBox4.Text = devObject.FTBObject.GET_DISCH_STOP_TIMES().ToString();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        /// <summary>
        /// Reads the seven GET_RAMP_ values into textBox26 down to textBox20; none of the write
        /// handlers here parse these boxes.
        /// </summary>
        private void Load_RAMP_SET_DATA()
        {
            try
            {
                //读取斜坡面板 Read the slope panel
                textBox26.Text = devObject.FTBObject.GET_RAMP_VOLT_A().ToString("f3");
                textBox25.Text = devObject.FTBObject.GET_RAMP_VOLT_B().ToString("f3");
                textBox24.Text = devObject.FTBObject.GET_RAMP_VOLT_C().ToString("f3");
                textBox23.Text = devObject.FTBObject.GET_RAMP_SLOPE_AB().ToString("f3");
                textBox22.Text = devObject.FTBObject.GET_RAMP_SLOPE_BC().ToString("f3");
                textBox21.Text = devObject.FTBObject.GET_RAMP_CURRENT().ToString("f3");
                textBox20.Text = devObject.FTBObject.GET_RAMP_POWER().ToString("f3");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        /// <summary>
        /// The PV run mode is read first because it decides which further fields load: mode 1 fills
        /// the four custom-curve boxes, and any other mode sets numericUpDown3 from
        /// GET_PV_EDIT_FILEID and leaves those boxes untouched.
        /// </summary>
        private void Load_PV_SET_DATA()
        {
            try
            {
                //读取PV运行模式
                int modeindex = devObject.FTBObject.GET_PV_RUN_MODE();
                // The device number is used directly as a list position; a value below -1 or not
                // less than the item count makes the SelectedIndex setter throw
                // ArgumentOutOfRangeException, caught below, and the later reads are skipped.
                comboBox4.SelectedIndex = modeindex;
                // comboBox8 is set the same way from the filtering speed, so an out-of-range value
                // here also stops textBox30 and the mode-specific fields from loading.
                comboBox8.SelectedIndex = devObject.FTBObject.GET_PV_FITERING_SPEED();
                textBox30.Text = devObject.FTBObject.GET_PV_RUN_MAX_VOLTAGE().ToString("f3");
                //自定义曲线模式下的各个参数
                if (modeindex == 1)
                {
                    textBox27.Text = devObject.FTBObject.GET_PV_CUSTOM_OPENCIRCUIT_VOLEAGE().ToString("f3");
                    textBox28.Text = devObject.FTBObject.GET_PV_CUSTOM_MAX_POWER_CURRENT().ToString("f3");
                    textBox29.Text = devObject.FTBObject.GET_PV_CUSTOM_MAX_POWER_VOLEAGE().ToString("f3");
                    textBox31.Text = devObject.FTBObject.GET_PV_CUSTOM_SHORT_CURRENT().ToString("f3");
                }
                else
                {
                    // NumericUpDown.Value throws ArgumentOutOfRangeException for a number outside
                    // Minimum to Maximum, which also ends in the message box.
                    numericUpDown3.Value = devObject.FTBObject.GET_PV_EDIT_FILEID();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        /// <summary>
        /// One box, textBox32, shows one of three quantities chosen by the device's
        /// initial-condition option, and label107 is relabelled to match: 0 reads SOC, 1 voltage, 2
        /// capacity.
        /// </summary>
        private void Load_BAT_SET_DATA()
        {
            try
            {
                //读取电池起始模式与对应的值
                int modeindex = devObject.FTBObject.GET_BASI_RUN_INITIAL_CONDITION_OPTIONS();
                comboBox9.SelectedIndex = modeindex;
                // The first test uses modeindex and the later ones comboBox9.SelectedIndex; once
                // the assignment above succeeds both hold the same number, so the same branch is
                // picked. For -1, or any valid index with no branch, label107 and textBox32 keep
                // their previous text.
                if (modeindex == 0)
                {
                    // These captions are set in English whatever Language holds.
                    label107.Text = "Init SOC%:";
                    textBox32.Text = devObject.FTBObject.GET_BASI_RUN_INITIAL_SOC().ToString("f3");
                }
                else if (comboBox9.SelectedIndex == 1)
                {
                    label107.Text = "Init  Volt(V):";
                    textBox32.Text = devObject.FTBObject.GET_BASI_RUN_INITIAL_VOLT().ToString("f3");
                }
                else if (comboBox9.SelectedIndex == 2)
                {
                    label107.Text = "Init Capacity (Ah):";
                    textBox32.Text = devObject.FTBObject.GET_BASI_RUN_INITIAL_CAPACITY().ToString("f3");
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        #endregion

        #region
        /// <summary>
        /// 调节窗口界面大小自动填充
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FTB_MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Layout comes from the form's outer Height and Width; tabControl2 and groupBox24 sit
            // 45 pixels above the bottom edge. For example, a form 800 high with tabControl2 250
            // high puts the tab's top at 800 - 250 - 45 = 505.
            tabControl2.Location = new Point(tabControl2.Location.X, this.Height - tabControl2.Height - 45);
            groupBox24.Location = new Point(groupBox24.Location.X, this.Height - groupBox24.Height - 45);
            // groupBox24 takes the width left beside tabControl2 minus 20, and richTextBox2
            // follows it, so these lines must stay after any change to tabControl2.Width. A form
            // 1200 wide with tabControl2 600 wide gives groupBox24 580 and richTextBox2 575.
            groupBox24.Width = this.Width - tabControl2.Width - 20;
            richTextBox2.Width = groupBox24.Width - 5;
            // tabControl1 is 50 narrower than the form, and its height is what remains after
            // tabControl2, toolStrip1 and 55 pixels. With height 800, tabControl2 250 and
            // toolStrip1 25 that is 470, which gives groupBox2 450 and zedGraphControl2 400 below.
            tabControl1.Width = this.Width - 50;
            groupBox2.Width = tabControl1.Width - 40;
            tabControl1.Height = this.Height - tabControl2.Height - toolStrip1.Height - 55;
            groupBox2.Height = tabControl1.Height - 20;
            // The graph width is set before panel6 moves, because panel6 is placed 10 pixels right
            // of the graph's new right edge. With groupBox2 1110 wide and panel6 200 wide the
            // graph becomes 890.
            zedGraphControl2.Width = groupBox2.Width - panel6.Width - 20;
            panel6.Location = new Point(zedGraphControl2.Location.X + zedGraphControl2.Width + 10, panel6.Location.Y);
            zedGraphControl2.Height = groupBox2.Height - 50;
            // panel1 goes 5 pixels below the graph, so it must follow the height change on the
            // previous line.
            panel1.Location = new Point(panel1.Location.X, zedGraphControl2.Location.Y + zedGraphControl2.Height + 5);
        }
        #endregion

        #region 电池参数设置
        //写入电池保护设置
        private void button11_Click(object sender, EventArgs e)
        {
            // Writes the protection settings one by one. Unlike the panels above, each rejection
            // is reported at once instead of being collected. infoMsg here is a form member rather
            // than a local, so each message replaces the previous one.
            try
            {
                // All five fields are parsed first; CONT_OVER_TIME uses int.Parse, so text such as
                // 1.5 throws FormatException and no protection value is sent.
                float OV_VOLT = float.Parse(textBox40.Text);
                float OV_CURR = float.Parse(textBox41.Text);
                float OV_POWER = float.Parse(textBox7.Text);
                float LV_VOLT = float.Parse(textBox42.Text);
                int CONT_OVER_TIME = int.Parse(textBox6.Text);
                //设备过压保护
                if (devObject.FTBObject.SET_OVERVOLTAGE_PROTECTION(OV_VOLT) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    // A rejected value is replaced by element 1 of the protection range array, as
                    // on the other panels.
                    textBox40.Text = devObject.FTBObject.GET_OVERVOLTAGE_PROTECTION_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = "写入保护电压失败!";
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = "寫入保護電壓失敗";
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = "  Write protection voltage failed ";
                    }
                    // Reported immediately, so one click can write several red lines, one per
                    // rejected step.
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
                //设备的过流保护
                if (devObject.FTBObject.SET_OVERCURRENT_PROTECTION(OV_CURR) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox41.Text = devObject.FTBObject.GET_OVERCURRENT_PROTECTION_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = "写入保护电流失败!";
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = "寫入保護電流失敗!";
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = " Write protection current failed !";
                    }
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
                //设备的过功率保护
                if (devObject.FTBObject.SET_OVERPOWER_PROTECTION(OV_POWER) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox7.Text = devObject.FTBObject.GET_OVERPOWER_PROTECTION_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = "写入保护功率失败!";
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = "寫入保護功率失敗!";
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = " Write protection power failure !";
                    }
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
                //设备低压保护Device low voltage protection
                if (devObject.FTBObject.SET_LOWVOLTAGE_PROTECTION(LV_VOLT) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox42.Text = devObject.FTBObject.GET_LOWVOLTAGE_PROTECTION_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = "写入低压保护失败!";
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = "寫入低壓保護失敗!";
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = " Write low voltage protection failed !";
                    }
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
                //设备电池反接检测
                if (devObject.FTBObject.SET_REVERSE_CONNECTION_DETECTION_SWITCH(comboBox1.SelectedIndex) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    // The two combo-box settings send SelectedIndex as is, which is -1 when
                    // nothing is selected. They have no range array, so a rejected choice stays
                    // selected in its box.
                    if (Language == "zh-CN")
                    {
                        infoMsg = "写入反接检测失败!";
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = "寫入反接檢測失敗!";
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = " Write reverse connection detection failed !";
                    }
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
                // Same handling as the reverse-connection switch, using comboBox5's position.
                if (devObject.FTBObject.SET_MODE_CHANGE_PROTECTION(comboBox5.SelectedIndex) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    if (Language == "zh-CN")
                    {
                        infoMsg = "写入模式改变保护失败!";
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = "寫入模式改變保護失敗!";
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = " Write mode change protection failed !";
                    }
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
                //设置设备能持续输出的时间
               
                if (devObject.FTBObject.SET_CONTINUED_LOAD_TIMES(CONT_OVER_TIME) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    // The continuous-load time is the last device write; on rejection textBox6
                    // gets element 1 of GET_CONTINUED_LOAD_TIMES_RANGER.
                    textBox6.Text = devObject.FTBObject.GET_CONTINUED_LOAD_TIMES_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = "写入输出时间失败!";
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = " 寫入模式改變保護時間失敗 !";
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = " Write output time failed !";
                    }
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }

                // Reached after all seven writes whether or not a failure line was written above,
                // so a failure report is followed by this completion text.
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
            catch (Exception er)
            {
                // Exceptions from parsing or from any device call end here, so writes made before
                // the throw stay on the device and later ones are not attempted. With an unlisted
                // Language nothing is shown.
                if (Language == "zh-CN")
                {
                    SetrichTextBox("写入时候出现错误，错误提示:" + er.Message);
                    SetTextLighColor("写入时候出现错误，错误提示:" + er.Message, Color.Red);
                }
                else if (Language == "zh-CHT")
                {
                    SetrichTextBox("写入时候出现错误，错误提示:" + er.Message);
                    SetTextLighColor("写入时候出现错误，错误提示:" + er.Message, Color.Red);
                }
                else if (Language == "en-US")
                {
                    SetrichTextBox(" Error occurred while writing, error prompt :" + er.Message);
                    SetTextLighColor(" Error occurred while writing, error prompt :" + er.Message, Color.Red);
                }

            }
        }
        #endregion

        #region 配置设备



        // 写入设备通讯配置
        private void button13_Click(object sender, EventArgs e)
        {
            // Writes the communication settings as one batch and reports a single pass or fail.
            // Both addresses are parsed first, so a non-integer or out-of-range entry throws
            // before any setting is sent.
            try
            {
                //IP 子网掩码;串口波特率;GPIB设备地址 校验方式,Modbus
                int GPIB_ADDR = int.Parse(textBox48.Text);
                int MODBUS_ADDR = int.Parse(textBox50.Text);

                // ok starts true and each result is combined with &=, which, unlike &&, always
                // evaluates its right side. All seven setters therefore run even after one fails,
                // and ok ends false if any of them failed.
                bool ok = true;
                //设置设备IP地址
                ok &= devObject.FTBObject.SET_DEVICE_IPADDRESS(textBox47.Text);
                //设置子网掩码
                ok &= devObject.FTBObject.SET_DEVICE_SUBNETMASK(textBox49.Text);
                //串口波特率
                ok &= devObject.FTBObject.SET_DEVICE_SERIALBAUDRATE(comboBox6.SelectedIndex) == ModBusReturnResult.RESPONS_CORRECT;
                //串口校验方式
                ok &= devObject.FTBObject.SET_DEVICE_SERIAL_VERIFICATION(comboBox2.SelectedIndex) == ModBusReturnResult.RESPONS_CORRECT;
                //设置设备在GPIB总线器件的地址
                ok &= devObject.FTBObject.SET_DEVICE_GPIB_ADDRESS(GPIB_ADDR) == ModBusReturnResult.RESPONS_CORRECT;
                //设置设备当前的协议
                ok &= devObject.FTBObject.SET_DEVICE_COMMUNICATION_PROTOCOL(comboBox3.SelectedIndex) == ModBusReturnResult.RESPONS_CORRECT;
                //设置设备的MODBUS地址
                ok &= devObject.FTBObject.SET_DEVICE_MODBUS_ADDRESS(MODBUS_ADDR) == ModBusReturnResult.RESPONS_CORRECT;

                // The failure text does not say which setting failed, and no field is reset. The
                // IP and mask setters yield a bool directly, while the others are compared with
                // RESPONS_CORRECT.
                if (!ok)
                {
                    // The nested conditional falls back to the English text for any Language other
                    // than the two Chinese codes, whereas the success branches below show nothing
                    // for an unlisted Language.
                    string failMsg = Language == "zh-CN" ? "写入通讯配置失败!" : Language == "zh-CHT" ? "寫入通訊配置失敗!" : " Failed to write communication settings! ";
                    SetrichTextBox(failMsg);
                    SetTextLighColor(failMsg, Color.Red);
                }
                else if (Language == "zh-CN")
                {
                    // The zh-CN and en-US success texts ask for a device restart; the zh-CHT text
                    // does not.
                    SetrichTextBox("设置完成,请重新启动设备");
                }
                else if (Language == "zh-CHT")
                {
                    SetrichTextBox("設定完成");
                }
                else if (Language == "en-US")
                {
                    SetrichTextBox(" Setup complete，please restart device! ");
                }
            }
            catch (Exception er)
            {
                // A throw from a parse or a setter skips the remaining setters, so the device can
                // hold a mix of old and new communication settings.
                if (Language == "zh-CN")
                {
                    SetrichTextBox("写入时候出现错误，错误提示:" + er.Message);
                    SetTextLighColor("写入时候出现错误，错误提示:" + er.Message, Color.Red);
                }
                else if (Language == "zh-CHT")
                {
                    SetrichTextBox(" 寫入時候出現錯誤，錯誤提示 :" + er.Message);
                    SetTextLighColor(" 寫入時候出現錯誤，錯誤提示 :" + er.Message, Color.Red);
                }
                else if (Language == "en-US")
                {
                    SetrichTextBox(" Error occurs during writing, error prompt :" + er.Message);
                    SetTextLighColor(" Error occurs during writing, error prompt :" + er.Message, Color.Red);
                }
            }
        }

        /// <summary>
        /// Parses no text, so only the device call or its result can fail.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            // Sends the comboBox7 index and reports a rejection or error. With nothing
            // selected, the index is -1.
            try
            {
                // Only a rejection writes a message; an accepted value produces no output.
                if (devObject.FTBObject.SET_OUT_VOLT_CURRENT_FIRST(comboBox7.SelectedIndex) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    // An unlisted Language gets the English text through the last branch of the
                    // conditional.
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

        #region 充电参数设置
        //写入充电参数设置
        private void button6_Click(object sender, EventArgs e)
        {
            // Charging parameters follow the same collect-then-report pattern as button8_Click:
            // parse all seven fields, try every setter, append one line per rejection, then show
            // the list in red or the completion text.
            try
            {
                float CHAR_VOLT = float.Parse(textBox39.Text);
                float CHAR_CURRENT = float.Parse(textBox38.Text);
                float CHAR_POWER = float.Parse(textBox16.Text);
                float STOP_VOLT = float.Parse(textBox37.Text);
                float STOP_CURRENT = float.Parse(textBox36.Text);
                float STOP_POWER = float.Parse(textBox35.Text);
                // STOP_TIME uses int.Parse, so a fractional entry in textBox34 throws before any
                // write. STOP_POWER comes from textBox35 and is sent to SET_CHARGE_STOP_QUANTITY.
                int STOP_TIME = int.Parse(textBox34.Text);
                // Local here, so it starts empty on every click.
                string infoMsg = string.Empty;
                // 设置设备充电电压
                if (devObject.FTBObject.SET_CHARGE_CHAR_VOLT(CHAR_VOLT) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    // Rejected values are replaced by element 1 of the matching _RANGE array, here
                    // and in the steps below, except for power.
                    textBox39.Text = devObject.FTBObject.GET_CHARGE_CHAR_VOLT_RANGE()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置充电电压失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定充電電壓失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + "Failed to set charging voltage" + Environment.NewLine;
                    }
                }
                // 设置充电电流
                if (devObject.FTBObject.SET_CHARGE_CHAR_CURRENT(CHAR_CURRENT) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox38.Text = devObject.FTBObject.GET_CHARGE_CHAR_CURRENT_RANGE()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置充电电流失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定充電電流失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + "Failed to set charging current" + Environment.NewLine;
                    }
                }
                // 设置设备充电功率
                if (devObject.FTBObject.SET_CHARGE_CHAR_POWER(CHAR_POWER) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    // The power step instead refills textBox16 with what GET_CHARGE_CHAR_POWER
                    // returns, formatted to three decimals; this is the same read
                    // Load_CHAR_SET_DATA uses, not a range element.
                    textBox16.Text = devObject.FTBObject.GET_CHARGE_CHAR_POWER().ToString("f3");
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置充电功率失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定充電功率失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set charging power" + Environment.NewLine;
                    }
                }
                //设置设备充电截止电压
                if (devObject.FTBObject.SET_CHARGE_STOP_VOLT(STOP_VOLT) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox37.Text = devObject.FTBObject.GET_CHARGE_STOP_VOLT_RANGE()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置终止电压失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定終止電壓失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set termination voltage" + Environment.NewLine;
                    }
                }

                // 设置充电截止电流
                if (devObject.FTBObject.SET_CHARGE_STOP_CURRENT(STOP_CURRENT) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox36.Text = devObject.FTBObject.GET_CHARGE_STOP_CURRENT_RANGE()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置终止电流失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定終止電流失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + "Failed to set termination current" + Environment.NewLine;
                    }
                }
                //设置设备的充电终止电量
                if (devObject.FTBObject.SET_CHARGE_STOP_QUANTITY(STOP_POWER) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox35.Text = devObject.FTBObject.GET_CHARGE_STOP_QUANTITY_RANGE()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置终止电量失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定終止電量失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set termination power" + Environment.NewLine;
                    }
                }
                //设置设备的充电终止时间
                if (devObject.FTBObject.SET_CHARGE_STOP_TIMES(STOP_TIME) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox34.Text = devObject.FTBObject.GET_CHARGE_STOP_TIMES_RANGE()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置终止时间失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定終止時間失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + "Failed to set end time" + Environment.NewLine;
                    }
                }
                // Empty means every setter returned RESPONS_CORRECT, or that Language matched none
                // of the three codes, so no line was appended.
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
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
            }
            catch (Exception er)
            {
                // A FormatException from the parses or an exception from a device call lands here;
                // setters that already ran keep their values.
                SetrichTextBox(er.Message);
                SetTextLighColor(er.Message, Color.Red);
            }
        }
        #endregion

        #region 放电参数设置
        //写入放电参数设置
        private void button3_Click(object sender, EventArgs e)
        {
            // Discharge settings use the same pattern for the five fields that Load_DISH_SET_DATA
            // fills, each rejection refilling its box from element 1 of a GET_DISCH_ range array.
            try
            {
                float DISCHG_CURRENT = float.Parse(textBox19.Text);
                float DISCHG_POWER = float.Parse(textBox18.Text);
                float DISCHG_STOP_VOLT = float.Parse(textBox17.Text);
                float DISCHG_STOP_QUANTITY = float.Parse(textBox3.Text);
                // DISCHG_STOP_TIME is parsed as an int, so textBox4 must hold a whole number in
                // Int32 range; anything else, including a value that overflows, throws before any
                // write.
                int DISCHG_STOP_TIME = int.Parse(textBox4.Text);
                // infoMsg is local here, unlike in button11_Click, so earlier clicks leave nothing
                // in it.
                string infoMsg = string.Empty;

                //SET_DISCH_CURRENT
                if (devObject.FTBObject.SET_DISCH_CURRENT(DISCHG_CURRENT) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox19.Text = devObject.FTBObject.GET_DISCH_CURRENT_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置放电电压失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定放電電壓失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set discharge voltage " + Environment.NewLine;
                    }
                }
                //SET_DISCH_POWER
                if (devObject.FTBObject.SET_DISCH_POWER(DISCHG_POWER) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox18.Text = devObject.FTBObject.GET_DISCH_POWER_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置放电功率失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定放電功率失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set discharge voltage " + Environment.NewLine;
                    }
                }
                //SET_DISCH_STOP_VOLT
                if (devObject.FTBObject.SET_DISCH_STOP_VOLT(DISCHG_STOP_VOLT) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox17.Text = devObject.FTBObject.GET_DISCH_STOP_VOLT_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置放电停止电压失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定放電停止電壓失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set discharge stop voltage " + Environment.NewLine;
                    }
                }
                //SET_DISCH_STOP_QUANTITY
                if (devObject.FTBObject.SET_DISCH_STOP_QUANTITY(DISCHG_STOP_QUANTITY) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox3.Text = devObject.FTBObject.GET_DISCH_STOP_QUANTITY_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置放电停止电量失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + " 設定放電停止電量失敗 " + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set discharge stop power " + Environment.NewLine;
                    }
                }
                //SET_DISCH_STOP_TIMES
                if (devObject.FTBObject.SET_DISCH_STOP_TIMES(DISCHG_STOP_TIME) != ModBusReturnResult.RESPONS_CORRECT)
                {
                    textBox4.Text = devObject.FTBObject.GET_DISCH_STOP_TIMES_RANGER()[1].ToString();
                    if (Language == "zh-CN")
                    {
                        infoMsg = infoMsg + "设置放电停止时间失败" + Environment.NewLine;
                    }
                    else if (Language == "zh-CHT")
                    {
                        infoMsg = infoMsg + "設定放電停止時間失敗" + Environment.NewLine;
                    }
                    else if (Language == "en-US")
                    {
                        infoMsg = infoMsg + " Failed to set discharge stop time " + Environment.NewLine;
                    }
                }

                // Example: if only the stop voltage is rejected, infoMsg holds one line, so the
                // else branch shows that line and colours it red.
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
                    SetrichTextBox(infoMsg);
                    SetTextLighColor(infoMsg, Color.Red);
                }
            }
            catch (Exception er)
            {
                // The exception text is shown as is; writes made before the throw stay on the
                // device.
                SetrichTextBox(er.Message);
                SetTextLighColor(er.Message, Color.Red);
            }
        }
        #endregion






        #endregion

    }
}
