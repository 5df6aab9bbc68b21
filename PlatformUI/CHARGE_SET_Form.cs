/*
 * Edits a device's six charge-mode parameters. On Load, each current value is read from
 * devObject.FTGObject into its text box. The write button parses all six boxes and then sends the
 * values one at a time. Each send's result goes to ModeSetLog.Check together with its box and a
 * deferred range lookup, and ModeSetLog.Done ends the round in richTextBox1.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// CHARGE 模式设置（同 FTP_MainForm 的充电页）
    /// </summary>
    public partial class CHARGE_SET_Form : Form
    {
        private DeviceObject devObject;

        public CHARGE_SET_Form(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void CHARGE_SET_Form_Load(object sender, EventArgs e)
        {
            try
            {
                // The float values show with three decimals, so 12.5 appears as "12.500", and the
                // stop time appears as a plain integer. One try covers all six reads, so a failure
                // leaves the boxes after it unfilled.
                textBox1.Text = devObject.FTGObject.GET_CHARGE_CHAR_VOLT().ToString("f3");
                textBox2.Text = devObject.FTGObject.GET_CHARGE_CHAR_CURRENT().ToString("f3");
                textBox3.Text = devObject.FTGObject.GET_CHARGE_STOP_VOLT().ToString("f3");
                textBox4.Text = devObject.FTGObject.GET_CHARGE_STOP_CURRENT().ToString("f3");
                textBox5.Text = devObject.FTGObject.GET_CHARGE_STOP_QUANTITY().ToString("f3");
                textBox6.Text = devObject.FTGObject.GET_CHARGE_STOP_TIMES().ToString();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // All six boxes are parsed with the current culture before anything is sent. One
                // malformed box, such as "abc" in the current box, throws FormatException and
                // nothing is written.
                float a = Single.Parse(textBox1.Text);
                float b = Single.Parse(textBox2.Text);
                float c = Single.Parse(textBox3.Text);
                float d = Single.Parse(textBox4.Text);
                float e1 = Single.Parse(textBox5.Text);
                int f1 = Int32.Parse(textBox6.Text);
                // Arguments run left to right, so the SET call completes before Check gets its
                // result. The range lambda is passed unevaluated, so the device is queried only if
                // Check invokes it, and [1] takes the second element of that range. An exception
                // in any SET call jumps to the catch, and the settings after it are not sent.
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CHARGE_CHAR_VOLT(a), textBox1, () => devObject.FTGObject.GET_CHARGE_CHAR_VOLT_RANGE()[1], "设置充电电压失败", "設定充電電壓失敗", "Failed to set charging voltage");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CHARGE_CHAR_CURRENT(b), textBox2, () => devObject.FTGObject.GET_CHARGE_CHAR_CURRENT_RANGE()[1], "设置充电电流失败", "設定充電電流失敗", "Failed to set charging current");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CHARGE_STOP_VOLT(c), textBox3, () => devObject.FTGObject.GET_CHARGE_STOP_VOLT_RANGE()[1], "设置终止电压失败", "設定終止電壓失敗", "Failed to set termination voltage");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CHARGE_STOP_CURRENT(d), textBox4, () => devObject.FTGObject.GET_CHARGE_STOP_CURRENT_RANGE()[1], "设置终止电流失败", "設定終止電流失敗", "Failed to set termination current");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CHARGE_STOP_QUANTITY(e1), textBox5, () => devObject.FTGObject.GET_CHARGE_STOP_QUANTITY_RANGE()[1], "设置终止电量失败", "設定終止電量失敗", "Failed to set termination capacity");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CHARGE_STOP_TIMES(f1), textBox6, () => devObject.FTGObject.GET_CHARGE_STOP_TIMES_RANGE()[1], "设置终止时间失败", "設定終止時間失敗", "Failed to set end time");
                ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
