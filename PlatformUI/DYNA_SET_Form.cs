/*
 * Mirrors the device's dynamic-mode settings in a dialog. On load it reads the run mode and seven
 * numeric values through devObject.FTGObject. The write button parses the seven boxes, sends each
 * value with its SET_DYNA call and hands every result to ModeSetLog.Check before ModeSetLog.Done.
 * Each Check gets the edited box and a lambda that reads element 1 of the matching range array,
 * which runs only if Check invokes it. Exceptions from either handler are shown via
 * FormSysMessage.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// DYNA 模式设置（同 FTP_MainForm 的动态页）
    /// </summary>
    public partial class DYNA_SET_Form : Form
    {
        private DeviceObject devObject;

        public DYNA_SET_Form(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void DYNA_SET_Form_Load(object sender, EventArgs e)
        {
            try
            {
                // comboBox1 is a three-item drop-down list, so a run mode above 2, or below -1,
                // throws here and the remaining boxes stay empty.
                comboBox1.SelectedIndex = devObject.FTGObject.GET_DYNA_RUN_MODE();
                textBox1.Text = devObject.FTGObject.GET_DYNA_VOLT1().ToString("f3");
                textBox2.Text = devObject.FTGObject.GET_DYNA_VOLT2().ToString("f3");
                textBox3.Text = devObject.FTGObject.GET_DYNA_RISINGSLOPE().ToString("f3");
                textBox4.Text = devObject.FTGObject.GET_DYNA_DESCENTSLOPE().ToString("f3");
                textBox5.Text = devObject.FTGObject.GET_DYNA_PULSEWIDTH1().ToString("f3");
                textBox6.Text = devObject.FTGObject.GET_DYNA_PULSEWIDTH2().ToString("f3");
                textBox7.Text = devObject.FTGObject.GET_DYNA_CURRENT().ToString("f3");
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
                // Every box is parsed before the first setter is sent, so a bad entry aborts the
                // write with nothing changed on the device; the run mode needs no parsing because
                // it comes from the list index.
                float a = Single.Parse(textBox1.Text);
                float b = Single.Parse(textBox2.Text);
                float c = Single.Parse(textBox3.Text);
                float d = Single.Parse(textBox4.Text);
                // These are named e1 and f1 because e is already the event-argument parameter.
                float e1 = Single.Parse(textBox5.Text);
                float f1 = Single.Parse(textBox6.Text);
                float g = Single.Parse(textBox7.Text);
                // The run mode has no text box and no range, so null is passed for both the box
                // and the range reader.
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_DYNA_RUN_MODE(comboBox1.SelectedIndex), null, null, "设置运行方式失败", "設定運行方式失敗", "Failed to set operation mode");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_DYNA_VOLT1(a), textBox1, () => devObject.FTGObject.GET_DYNA_VOLT1_RANGE()[1], "设置电压-1失败", "設定電壓-1失敗", "Failed to set voltage - 1");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_DYNA_VOLT2(b), textBox2, () => devObject.FTGObject.GET_DYNA_VOLT2_RANGE()[1], "设置电压-2失败", "設定電壓-2失敗", "Failed to set voltage - 2");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_DYNA_RISINGSLOPE(c), textBox3, () => devObject.FTGObject.GET_DYNA_RISINGSLOPE_RANGE()[1], "设置上升斜率失败", "設定上升斜率失敗", "Failed to set rising slope");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_DYNA_DESCENTSLOPE(d), textBox4, () => devObject.FTGObject.GET_DYNA_DESCENTSLOPE_RANGE()[1], "设置下降斜率失败", "設定下降斜率失敗", "Failed to set descent slope");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_DYNA_PULSEWIDTH1(e1), textBox5, () => devObject.FTGObject.GET_DYNA_PULSEWIDTH1_RANGE()[1], "设置脉宽1失败", "設定脈寬1失敗", "Failed to set pulse width 1");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_DYNA_PULSEWIDTH2(f1), textBox6, () => devObject.FTGObject.GET_DYNA_PULSEWIDTH2_RANGE()[1], "设置脉宽2失败", "設定脈寬2失敗", "Failed to set pulse width 2");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_DYNA_CURRENT(g), textBox7, () => devObject.FTGObject.GET_DYNA_CURRENT_RANGE()[1], "设置电流失败", "設定電流失敗", "Failed to set current");
                ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
