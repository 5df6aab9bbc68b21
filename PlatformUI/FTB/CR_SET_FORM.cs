/*
 * Reads the FTB constant-resistance settings, which are voltage and source and load current, power
 * and resistance, into seven boxes on load. On the button it parses them and writes each back
 * through devObject.FTBObject, logging per-item results and exceptions into richTextBox1 through
 * ModeSetLog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    /// <summary>
    /// 恒阻设置（同 FTB_MainForm 的 Load_CR_SET_DATA / button8_Click）
    /// </summary>
    public partial class CR_SET_FORM : Form
    {
        private DeviceObject devObject;

        /// <summary>
        /// Only devObj is kept, and its FTBObject must be set before Load runs.
        /// </summary>
        public CR_SET_FORM(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void CR_SET_FORM_Load(object sender, EventArgs e)
        {
            try
            {
                FTBWapper ftb = devObject.FTBObject;
                // Each value is shown with three decimals, so 0.25 displays as "0.250".
                textBox1.Text = ftb.GET_CR_VOLT().ToString("f3");
                textBox2.Text = ftb.GET_CR_CURRENT().ToString("f3");
                textBox3.Text = ftb.GET_CR_LOAD_CURRENT().ToString("f3");
                textBox4.Text = ftb.GET_CR_POWER().ToString("f3");
                textBox5.Text = ftb.GET_CR_LOAD_POWER().ToString("f3");
                textBox6.Text = ftb.GET_CR_RESI().ToString("f3");
                textBox7.Text = ftb.GET_CR_LOAD_RESI().ToString("f3");
            }
            catch (Exception ex)
            {
                // A failing read stops the load, and the remaining boxes stay unfilled.
                FormSysMessage.ShowException(ex);
            }
        }

        // 先解析全部输入再逐项写入；失败项填回范围值并记入日志
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // All seven are parsed as floats before any write, so one malformed box aborts the
                // click with nothing sent.
                float v1 = float.Parse(textBox1.Text);
                float v2 = float.Parse(textBox2.Text);
                float v3 = float.Parse(textBox3.Text);
                float v4 = float.Parse(textBox4.Text);
                float v5 = float.Parse(textBox5.Text);
                float v6 = float.Parse(textBox6.Text);
                float v7 = float.Parse(textBox7.Text);
                // Every SET runs before its Check. Each lambda reads element 1 of the matching
                // range array only when Check calls it, and the resistance ranges come from
                // GET_CR_MAX_RISE_RANGER and GET_CR_MAX_LOAD_RISE_RANGER.
                FTBWapper ftb = devObject.FTBObject;
                // & 不短路：每项都写；全部成功才记“设置完成”（同 FTB_MainForm）
                if (ModeSetLog.Check(richTextBox1, ftb.SET_CR_VOLT(v1), textBox1, () => ftb.GET_CR_MAX_VOLT_RANGER()[1], "设置电压失败!", "設定電壓失敗!", "Failed to set voltage!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CR_CURRENT(v2), textBox2, () => ftb.GET_CR_MAX_CURRENT_RANGER()[1], "设置源电流失败!", "設定源電流失敗!", "Failed to set source current!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CR_LOAD_CURRENT(v3), textBox3, () => ftb.GET_CR_MAX_LOAD_CURRENT_RANGER()[1], "设置载电流失败!", "設定載電流失敗!", "Failed to set load current!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CR_POWER(v4), textBox4, () => ftb.GET_CR_MAX_POWER_RANGER()[1], "设置源功率失败!", "設定源功率失敗!", "Failed to set source power!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CR_LOAD_POWER(v5), textBox5, () => ftb.GET_CR_MAX_LOAD_POWER_RANGER()[1], "设置载功率失败!", "設定載功率失敗!", "Failed to set load power!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CR_RESI(v6), textBox6, () => ftb.GET_CR_MAX_RISE_RANGER()[1], "设置源电阻失败!", "設定源電阻失敗!", "Failed to set source resistance!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CR_LOAD_RESI(v7), textBox7, () => ftb.GET_CR_MAX_LOAD_RISE_RANGER()[1], "设置载电阻失败!", "設定載電阻失敗!", "Failed to set load resistance!"))
                    ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                // Exceptions are logged in red in the form's own log instead of a dialog.
                ModeSetLog.Add(richTextBox1, ex.Message, Color.Red);
            }
        }
    }
}
