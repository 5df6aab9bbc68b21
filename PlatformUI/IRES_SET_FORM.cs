/*
 * Dialog for the constant-resistance settings of the device's FTG object. Load fills the maximum
 * voltage, maximum current and resistance boxes with three decimals. The write button parses all
 * three and writes them back, logging each rejected write into richTextBox1 and putting the
 * device's range value into that box.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// IRES（恒阻）模式设置（同 FTP_MainForm 的 CR 页，电流与电阻各用自己的框读写）
    /// </summary>
    public partial class IRES_SET_FORM : Form
    {
        private DeviceObject devObject;

        public IRES_SET_FORM(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void IRES_SET_FORM_Load(object sender, EventArgs e)
        {
            try
            {
                textBox1.Text = devObject.FTGObject.GET_CR_MAX_VOLT().ToString("f3");
                textBox2.Text = devObject.FTGObject.GET_CR_MAX_CURRENT().ToString("f3");
                textBox3.Text = devObject.FTGObject.GET_CR_RISE().ToString("f3");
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
                float a = Single.Parse(textBox1.Text);
                float b = Single.Parse(textBox2.Text);
                // All three boxes are parsed before the first write, so one bad entry throws and
                // nothing is sent.
                float c = Single.Parse(textBox3.Text);
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CR_MAX_VOLT(a), textBox1, () => devObject.FTGObject.GET_CR_MAX_VOLT_RANGER()[1], "设置CR最大电压失败", "設定CR最大電壓失敗", "Failed to set CR maximum voltage");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CR_MAX_CURRENT(b), textBox2, () => devObject.FTGObject.GET_CR_MAX_CURRENT_RANGER()[1], "设置CR最大电流失败", "設定CR最大電流失敗", "Failed to set CR maximum current");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CR_RISE(c), textBox3, () => devObject.FTGObject.GET_CR_RISE_RANGER()[1], "设置CR电阻失败", "設定CR電阻失敗", "Failed to set CR resistance");
                // Logged after the three writes whatever their results, since the Check return
                // values are not used.
                ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
