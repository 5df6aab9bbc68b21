/*
 * Reads the five discharge settings from the device's FTB object into text boxes when the form
 * loads. On the Set click it parses all five and writes each back to the device. The write results
 * go through ModeSetLog into the read-only rich text box, and the completion line is added only
 * when every write is accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    /// <summary>
    /// 放电设置（同 FTB_MainForm 的 Load_DISH_SET_DATA / button3_Click）
    /// </summary>
    public partial class DISH_SET_FORM : Form
    {
        /// <summary>
        /// The device whose FTBObject both the load handler and the set handler talk to. It is
        /// assigned once in the constructor.
        /// </summary>
        private DeviceObject devObject;

        public DISH_SET_FORM(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void DISH_SET_FORM_Load(object sender, EventArgs e)
        {
            // The float settings are shown with three decimals ("f3"), so 1.5 becomes 1.500. The
            // stop time is an integer and is shown unformatted. A read that throws stops the
            // remaining boxes from being filled, and the exception is shown in a message.
            try
            {
                FTBWapper ftb = devObject.FTBObject;
                textBox1.Text = ftb.GET_DISCH_CURRENT().ToString("f3");
                textBox2.Text = ftb.GET_DISCH_POWER().ToString("f3");
                textBox3.Text = ftb.GET_DISCH_STOP_VOLT().ToString("f3");
                textBox4.Text = ftb.GET_DISCH_STOP_QUANTITY().ToString("f3");
                textBox5.Text = ftb.GET_DISCH_STOP_TIMES().ToString();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        // 先解析全部输入再逐项写入；失败项填回范围值并记入日志
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // All five fields are parsed before the first SET call. A single bad entry throws
                // here, so nothing is sent to the device.
                float v1 = float.Parse(textBox1.Text);
                float v2 = float.Parse(textBox2.Text);
                float v3 = float.Parse(textBox3.Text);
                float v4 = float.Parse(textBox4.Text);
                int v5 = int.Parse(textBox5.Text);
                // Each range getter is passed as a lambda, so its device read happens only if
                // Check invokes it, and [1] takes the second element of the returned range.
                FTBWapper ftb = devObject.FTBObject;
                // & 不短路：每项都写；全部成功才记“设置完成”（同 FTB_MainForm）
                if (ModeSetLog.Check(richTextBox1, ftb.SET_DISCH_CURRENT(v1), textBox1, () => ftb.GET_DISCH_CURRENT_RANGER()[1], "设置放电电流失败", "設定放電電流失敗", "Failed to set discharge current")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_DISCH_POWER(v2), textBox2, () => ftb.GET_DISCH_POWER_RANGER()[1], "设置放电功率失败", "設定放電功率失敗", "Failed to set discharge power")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_DISCH_STOP_VOLT(v3), textBox3, () => ftb.GET_DISCH_STOP_VOLT_RANGER()[1], "设置放电停止电压失败", "設定放電停止電壓失敗", "Failed to set discharge stop voltage")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_DISCH_STOP_QUANTITY(v4), textBox4, () => ftb.GET_DISCH_STOP_QUANTITY_RANGER()[1], "设置放电停止电量失败", "設定放電停止電量失敗", "Failed to set discharge stop capacity")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_DISCH_STOP_TIMES(v5), textBox5, () => ftb.GET_DISCH_STOP_TIMES_RANGER()[1], "设置放电停止时间失败", "設定放電停止時間失敗", "Failed to set discharge stop time"))
                    ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                // Parse errors and device errors end up here and are logged in red in the same
                // box, not shown in a dialog.
                ModeSetLog.Add(richTextBox1, ex.Message, Color.Red);
            }
        }
    }
}
