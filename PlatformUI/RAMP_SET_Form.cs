/*
 * Dialog that reads a ramp profile of three voltages, two slopes and a current from the device
 * when it opens and writes edited values back. Values show with three decimals; each write result
 * goes to ModeSetLog.Check together with its text box, a deferred lookup of range element 1 and a
 * message in three languages, and the log box collects the outcome.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// RAMP 模式设置（同 FTP_MainForm 的斜坡页）
    /// </summary>
    public partial class RAMP_SET_Form : Form
    {
        /// <summary>
        /// Device connection supplied by the caller; the form reads and writes only through its
        /// FTGObject.
        /// </summary>
        private DeviceObject devObject;

        public RAMP_SET_Form(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void RAMP_SET_Form_Load(object sender, EventArgs e)
        {
            try
            {
                // A failed read stops the remaining reads, so later boxes stay empty.
                textBox1.Text = devObject.FTGObject.GET_RAMP_VOLT_A().ToString("f3");
                textBox2.Text = devObject.FTGObject.GET_RAMP_VOLT_B().ToString("f3");
                textBox3.Text = devObject.FTGObject.GET_RAMP_VOLT_C().ToString("f3");
                textBox4.Text = devObject.FTGObject.GET_RAMP_SLOPE_AB().ToString("f3");
                textBox5.Text = devObject.FTGObject.GET_RAMP_SLOPE_BC().ToString("f3");
                textBox6.Text = devObject.FTGObject.GET_RAMP_CURRENT().ToString("f3");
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
                // All six boxes are parsed before anything is sent, so one non-numeric entry
                // aborts the whole write with no device change.
                float a = Single.Parse(textBox1.Text);
                float b = Single.Parse(textBox2.Text);
                float c = Single.Parse(textBox3.Text);
                float d = Single.Parse(textBox4.Text);
                float e1 = Single.Parse(textBox5.Text);
                float f1 = Single.Parse(textBox6.Text);
                // The range lambda is not evaluated here; it runs only if Check invokes it.
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_RAMP_VOLT_A(a), textBox1, () => devObject.FTGObject.GET_RAMP_VOLT_A__RANGE()[1], "设置电压A失败", "設定電壓A失敗", "Failed to set voltage A");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_RAMP_VOLT_B(b), textBox2, () => devObject.FTGObject.GET_RAMP_VOLT_B_RANGE()[1], "设置电压B失败", "設定電壓B失敗", "Failed to set voltage B");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_RAMP_VOLT_C(c), textBox3, () => devObject.FTGObject.GET_RAMP_VOLT_C_RANGE()[1], "设置电压C失败", "設定電壓C失敗", "Failed to set voltage C");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_RAMP_SLOPE_AB(d), textBox4, () => devObject.FTGObject.GET_RAMP_SLOPE_AB_RANGE()[1], "设置电压斜率AB失败", "設定電壓斜率AB失敗", "Failed to set voltage slope AB");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_RAMP_SLOPE_BC(e1), textBox5, () => devObject.FTGObject.GET_RAMP_SLOPE_BC_RANGE()[1], "设置电压斜率BC失败", "設定電壓斜率BC失敗", "Failed to set voltage slope BC");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_RAMP_CURRENT(f1), textBox6, () => devObject.FTGObject.GET_RAMP_CURRENT_RANGE()[1], "设置电流失败", "設定電流失敗", "Failed to set current");
                // Done follows the six Check calls; none of their return values is used to stop
                // early.
                ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
