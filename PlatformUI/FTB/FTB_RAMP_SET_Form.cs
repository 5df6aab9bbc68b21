/*
 * Loads seven ramp parameters from the device into text boxes when the form opens: voltages A, B
 * and C, slopes AB and BC, current and power. The set button writes them back and logs the outcome
 * to the read-only rich text box. Both handlers reach the hardware through devObject.FTBObject, so
 * the device object given to the constructor must be non-null before the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    /// <summary>
    /// 斜坡设置（读取同 FTB_MainForm 的 Load_RAMP_SET_DATA，写入同 FTP_MainForm 的斜坡页）
    /// </summary>
    public partial class FTB_RAMP_SET_Form : Form
    {
        /// <summary>
        /// Device whose FTBObject serves every read and write; assigned once in the constructor.
        /// </summary>
        private DeviceObject devObject;

        public FTB_RAMP_SET_Form(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        /// <summary>
        /// A getter that throws stops the filling, so boxes before it keep their new values and
        /// later ones stay empty.
        /// </summary>
        private void FTB_RAMP_SET_Form_Load(object sender, EventArgs e)
        {
            try
            {
                FTBWapper ftb = devObject.FTBObject;
                // "f3" gives three decimals, e.g. 12.5 shows as "12.500" with the current
                // culture's separator.
                textBox1.Text = ftb.GET_RAMP_VOLT_A().ToString("f3");
                textBox2.Text = ftb.GET_RAMP_VOLT_B().ToString("f3");
                textBox3.Text = ftb.GET_RAMP_VOLT_C().ToString("f3");
                textBox4.Text = ftb.GET_RAMP_SLOPE_AB().ToString("f3");
                textBox5.Text = ftb.GET_RAMP_SLOPE_BC().ToString("f3");
                textBox6.Text = ftb.GET_RAMP_CURRENT().ToString("f3");
                textBox7.Text = ftb.GET_RAMP_POWER().ToString("f3");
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
                // Every box is parsed before any write, so a bad entry such as "abc" in textBox5
                // throws here and nothing reaches the device.
                float v1 = float.Parse(textBox1.Text);
                float v2 = float.Parse(textBox2.Text);
                float v3 = float.Parse(textBox3.Text);
                float v4 = float.Parse(textBox4.Text);
                float v5 = float.Parse(textBox5.Text);
                float v6 = float.Parse(textBox6.Text);
                float v7 = float.Parse(textBox7.Text);
                // Each SET call is an argument, so it runs before its Check, in order A, B, C, AB,
                // BC, current, power; the range lambda defers that read to Check.
                FTBWapper ftb = devObject.FTBObject;
                // & 不短路：每项都写；全部成功才记“设置完成”（同 FTB_MainForm）
                if (ModeSetLog.Check(richTextBox1, ftb.SET_RAMP_VOLT_A(v1), textBox1, () => ftb.GET_RAMP_VOLT_A__RANGE()[1], "设置电压A失败", "設定電壓A失敗", "Failed to set voltage A")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_RAMP_VOLT_B(v2), textBox2, () => ftb.GET_RAMP_VOLT_B_RANGE()[1], "设置电压B失败", "設定電壓B失敗", "Failed to set voltage B")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_RAMP_VOLT_C(v3), textBox3, () => ftb.GET_RAMP_VOLT_C_RANGE()[1], "设置电压C失败", "設定電壓C失敗", "Failed to set voltage C")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_RAMP_SLOPE_AB(v4), textBox4, () => ftb.GET_RAMP_SLOPE_AB_RANGE()[1], "设置电压斜率AB失败", "設定電壓斜率AB失敗", "Failed to set voltage slope AB")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_RAMP_SLOPE_BC(v5), textBox5, () => ftb.GET_RAMP_SLOPE_BC_RANGE()[1], "设置电压斜率BC失败", "設定電壓斜率BC失敗", "Failed to set voltage slope BC")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_RAMP_CURRENT(v6), textBox6, () => ftb.GET_RAMP_CURRENT_RANGE()[1], "设置电流失败", "設定電流失敗", "Failed to set current")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_RAMP_POWER(v7), textBox7, () => ftb.GET_RAMP_POWER_RANGE()[1], "设置功率失败", "設定功率失敗", "Failed to set power"))
                    ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                // Parse and write exceptions go to the log in red instead of a dialog; writes
                // after a throwing one are skipped.
                ModeSetLog.Add(richTextBox1, ex.Message, Color.Red);
            }
        }
    }
}
