/*
 * Dialog for the constant-voltage/constant-current settings of an FTB device. On load it reads
 * eleven values from devObject.FTBObject into textBox1 to textBox11. The write button parses all
 * eleven boxes, writes them back in the same order through ModeSetLog.Check, and logs the outcome
 * into richTextBox1. The form keeps no state of its own beyond the DeviceObject given to its
 * constructor, so every read and write goes straight to the device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    /// <summary>
    /// 恒压恒流设置（同 FTB_MainForm 的 Load_VIP_SET_DATA / button7_Click）
    /// </summary>
    public partial class VIP_SET_FORM : Form
    {
        /// <summary>
        /// Set once in the constructor and used by both handlers. It is not checked for null, so a
        /// null device shows up as an exception inside Load or the write handler.
        /// </summary>
        private DeviceObject devObject;

        public VIP_SET_FORM(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void VIP_SET_FORM_Load(object sender, EventArgs e)
        {
            try
            {
                FTBWapper ftb = devObject.FTBObject;
                // Format "f3" rounds to three decimals in the current culture, so 12.3456 shows as
                // 12.346. float.Parse in the write handler reads the same culture, so an unedited
                // box parses back to the rounded value.
                textBox1.Text = ftb.GET_VI_VOLT().ToString("f3");
                textBox2.Text = ftb.GET_VI_CURRENT().ToString("f3");
                textBox3.Text = ftb.GET_VI_LOAD_CURRENT().ToString("f3");
                textBox4.Text = ftb.GET_VI_POWER().ToString("f3");
                textBox5.Text = ftb.GET_VI_LOAD_POWER().ToString("f3");
                textBox6.Text = ftb.GET_VI_VOLT_RISING_SLOPE().ToString("f3");
                textBox7.Text = ftb.GET_VI_VOLT_DESCENT_SLOPE().ToString("f3");
                textBox8.Text = ftb.GET_VI_CURRENT_RISING_SLOPE().ToString("f3");
                textBox9.Text = ftb.GET_VI_CURRENT_DESCENT_SLOPE().ToString("f3");
                textBox10.Text = ftb.GET_VI_LOAD_CURRENT_RISING_SLOPE().ToString("f3");
                textBox11.Text = ftb.GET_VI_LOAD_CURRENT_DESCENT_SLOPE().ToString("f3");
            }
            catch (Exception ex)
            {
                // A failing read skips the remaining reads, so later boxes keep whatever text they
                // had. The error goes to a message box, not to the log.
                FormSysMessage.ShowException(ex);
            }
        }

        // 先解析全部输入再逐项写入；失败项填回范围值并记入日志
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric box throws here, before any device write. The catch below logs the
                // exception message in red, and no value is sent.
                float v1 = float.Parse(textBox1.Text);
                float v2 = float.Parse(textBox2.Text);
                float v3 = float.Parse(textBox3.Text);
                float v4 = float.Parse(textBox4.Text);
                float v5 = float.Parse(textBox5.Text);
                float v6 = float.Parse(textBox6.Text);
                float v7 = float.Parse(textBox7.Text);
                float v8 = float.Parse(textBox8.Text);
                float v9 = float.Parse(textBox9.Text);
                float v10 = float.Parse(textBox10.Text);
                float v11 = float.Parse(textBox11.Text);
                // The operands of & run left to right, so writes reach the device in box order 1
                // to 11. Each SET call runs as an argument before its Check, and the range lambda
                // runs only when that write is rejected.
                FTBWapper ftb = devObject.FTBObject;
                // & 不短路：每项都写；全部成功才记“设置完成”（同 FTB_MainForm）
                if (ModeSetLog.Check(richTextBox1, ftb.SET_VI_VOLT(v1), textBox1, () => ftb.GET_VI_VOLT_RANGER()[1], "设置电压失败!", "設定電壓失敗!", "Failed to set voltage!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_VI_CURRENT(v2), textBox2, () => ftb.GET_VI_CURRENT_RANGER()[1], "设置源电流失败!", "設定源電流失敗!", "Failed to set source current!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_VI_LOAD_CURRENT(v3), textBox3, () => ftb.GET_VI_LOAD_CURRENT_RANGER()[1], "设置载电流失败!", "設定載電流失敗!", "Failed to set load current!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_VI_POWER(v4), textBox4, () => ftb.GET_VI_POWER_RANGER()[1], "设置源功率失败!", "設定源功率失敗!", "Failed to set source power!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_VI_LOAD_POWER(v5), textBox5, () => ftb.GET_VI_LOAD_POWER_RANGER()[1], "设置载功率失败!", "設定載功率失敗!", "Failed to set load power!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_VI_VOLT_RISING_SLOPE(v6), textBox6, () => ftb.GET_VI_VOLT_UPSLOPE_RANGER()[1], "设置电压上升斜率失败!", "設定電壓上升斜率失敗!", "Failed to set voltage rise slope!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_VI_VOLT_DESCENT_SLOPE(v7), textBox7, () => ftb.GET_VI_VOLT_DOWNSLOPE_RANGER()[1], "设置电压下降斜率失败!", "設定電壓下降斜率失敗!", "Failed to set voltage fall slope!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_VI_CURRENT_RISING_SLOPE(v8), textBox8, () => ftb.GET_VI_CURRENT_UPSLOPE_RANGER()[1], "设置源电流上升斜率失败!", "設定源電流上升斜率失敗!", "Failed to set source current rise slope!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_VI_CURRENT_DESCENT_SLOPE(v9), textBox9, () => ftb.GET_VI_CURRENT_DOWNSLOPE_RANGER()[1], "设置源电流下降斜率失败!", "設定源電流下降斜率失敗!", "Failed to set source current fall slope!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_VI_LOAD_CURRENT_RISING_SLOPE(v10), textBox10, () => ftb.GET_VI_LOAD_CURRENT_UPSLOPE_RANGER()[1], "设置载电流上升斜率失败!", "設定載電流上升斜率失敗!", "Failed to set load current rise slope!")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_VI_LOAD_CURRENT_DESCENT_SLOPE(v11), textBox11, () => ftb.GET_VI_LOAD_CURRENT_DOWNSLOPE_RANGER()[1], "设置载电流下降斜率失败!", "設定載電流下降斜率失敗!", "Failed to set load current fall slope!"))
                    ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                // An exception from a SET or range call partway through the chain ends the
                // remaining writes. Values already written stay on the device, and no completion
                // line is logged.
                ModeSetLog.Add(richTextBox1, ex.Message, Color.Red);
            }
        }
    }
}
