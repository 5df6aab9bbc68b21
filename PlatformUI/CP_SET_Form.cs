/*
 * Loads the device's four CP settings into text boxes when the form opens. The button writes them
 * back one by one, passing each setter's result to ModeSetLog.Check along with the edited box, a
 * deferred read of element 1 of that setting's range array, and the failure text in three
 * languages. Any error on either path is shown through FormSysMessage instead of escaping the
 * event handler.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// CP 模式设置（同 FTP_MainForm 的 CP 页）
    /// </summary>
    public partial class CP_SET_Form : Form
    {
        private DeviceObject devObject;

        public CP_SET_Form(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void CP_SET_Form_Load(object sender, EventArgs e)
        {
            try
            {
                // The "f3" format gives three decimals, so 12.5 shows as "12.500"; the response
                // speed below is an integer and is shown unformatted.
                textBox1.Text = devObject.FTGObject.GET_CP_MAX_VOLT().ToString("f3");
                textBox2.Text = devObject.FTGObject.GET_CP_MAX_CURRENT().ToString("f3");
                textBox3.Text = devObject.FTGObject.GET_CP_POWER().ToString("f3");
                textBox4.Text = devObject.FTGObject.GET_CP_SPEED().ToString();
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
                // All four boxes are parsed before any setter runs, so one malformed entry throws
                // here and nothing is written to the device.
                float a = Single.Parse(textBox1.Text);
                float b = Single.Parse(textBox2.Text);
                float c = Single.Parse(textBox3.Text);
                int d = Int32.Parse(textBox4.Text);
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CP_MAX_VOLT(a), textBox1, () => devObject.FTGObject.GET_CP_MAX_VOLT_RANGER()[1], "设置CP最大电压失败", "設定CP最大電壓失敗", "Failed to set CP maximum voltage");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CP_MAX_CURRENT(b), textBox2, () => devObject.FTGObject.GET_CP_MAX_CURRENT_RANGER()[1], "设置CP最大电流失败", "設定CP最大電流失敗", "Failed to set CP maximum current");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CP_POWER(c), textBox3, () => devObject.FTGObject.GET_CP_POWER_RANGER()[1], "设置CP功率失败", "設定CP功率失敗", "Failed to set CP power");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_CP_SPEED(d), textBox4, () => devObject.FTGObject.GET_CP_SPEED_RANGER()[1], "设置CP响应速度失败", "設定CP響應速度失敗", "Failed to set CP response speed");
                ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
