/*
 * Reads the FTB charge settings into seven text boxes on load. On the button it parses them all,
 * writes each back through devObject.FTBObject, and logs per-item results and any exception into
 * richTextBox1 through ModeSetLog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    /// <summary>
    /// 充电设置（同 FTB_MainForm 的 Load_CHAR_SET_DATA / button6_Click；充电功率没有范围，失败时不填回）
    /// </summary>
    public partial class CHAR_SET_Form : Form
    {
        private DeviceObject devObject;

        /// <summary>
        /// Only devObj is kept, and its FTBObject must be set before Load runs.
        /// </summary>
        public CHAR_SET_Form(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void CHAR_SET_Form_Load(object sender, EventArgs e)
        {
            try
            {
                FTBWapper ftb = devObject.FTBObject;
                // Values are shown with three decimals, so 12.5 displays as "12.500". The stop
                // time is shown as a whole number.
                textBox1.Text = ftb.GET_CHARGE_CHAR_VOLT().ToString("f3");
                textBox2.Text = ftb.GET_CHARGE_CHAR_CURRENT().ToString("f3");
                textBox3.Text = ftb.GET_CHARGE_CHAR_POWER().ToString("f3");
                textBox4.Text = ftb.GET_CHARGE_STOP_VOLT().ToString("f3");
                textBox5.Text = ftb.GET_CHARGE_STOP_CURRENT().ToString("f3");
                textBox6.Text = ftb.GET_CHARGE_STOP_QUANTITY().ToString("f3");
                textBox7.Text = ftb.GET_CHARGE_STOP_TIMES().ToString();
            }
            catch (Exception ex)
            {
                // A failing read ends the load, and later boxes keep their designer defaults.
                FormSysMessage.ShowException(ex);
            }
        }

        // 先解析全部输入再逐项写入；失败项填回范围值并记入日志
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                float v1 = float.Parse(textBox1.Text);
                float v2 = float.Parse(textBox2.Text);
                float v3 = float.Parse(textBox3.Text);
                float v4 = float.Parse(textBox4.Text);
                float v5 = float.Parse(textBox5.Text);
                float v6 = float.Parse(textBox6.Text);
                // The stop time goes through int.Parse, so "10.5" throws a FormatException.
                // Because every parse comes before the first SET, a bad entry leaves the device
                // unwritten.
                int v7 = int.Parse(textBox7.Text);
                // Each SET runs before its Check is entered, and each range lambda is evaluated
                // only if Check calls it. Element 1 of the range array is what Check receives.
                // Charging power passes no text box and no range.
                FTBWapper ftb = devObject.FTBObject;
                // & 不短路：每项都写；全部成功才记“设置完成”（同 FTB_MainForm）
                if (ModeSetLog.Check(richTextBox1, ftb.SET_CHARGE_CHAR_VOLT(v1), textBox1, () => ftb.GET_CHARGE_CHAR_VOLT_RANGE()[1], "设置充电电压失败", "設定充電電壓失敗", "Failed to set charging voltage")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CHARGE_CHAR_CURRENT(v2), textBox2, () => ftb.GET_CHARGE_CHAR_CURRENT_RANGE()[1], "设置充电电流失败", "設定充電電流失敗", "Failed to set charging current")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CHARGE_CHAR_POWER(v3), null, null, "设置充电功率失败", "設定充電功率失敗", "Failed to set charging power")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CHARGE_STOP_VOLT(v4), textBox4, () => ftb.GET_CHARGE_STOP_VOLT_RANGE()[1], "设置终止电压失败", "設定終止電壓失敗", "Failed to set termination voltage")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CHARGE_STOP_CURRENT(v5), textBox5, () => ftb.GET_CHARGE_STOP_CURRENT_RANGE()[1], "设置终止电流失败", "設定終止電流失敗", "Failed to set termination current")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CHARGE_STOP_QUANTITY(v6), textBox6, () => ftb.GET_CHARGE_STOP_QUANTITY_RANGE()[1], "设置终止电量失败", "設定終止電量失敗", "Failed to set termination capacity")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_CHARGE_STOP_TIMES(v7), textBox7, () => ftb.GET_CHARGE_STOP_TIMES_RANGE()[1], "设置终止时间失败", "設定終止時間失敗", "Failed to set termination time"))
                    ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                // Parse and device exceptions are logged in red in the form's own log rather than
                // shown in a dialog as Load does.
                ModeSetLog.Add(richTextBox1, ex.Message, Color.Red);
            }
        }
    }
}
