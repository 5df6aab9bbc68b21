/*
 * Dialog that edits a wave step's jump target step and its loop count. The constructor fills both
 * boxes and localizes the labels. OK parses both fields as ints, raises ChangeWaveJumpEvent with
 * their normalized text and closes. Cancel closes without raising the event.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 波形工步：设置跳转工步及循环次数（波形文件中各占 16 位）
    /// </summary>
    public partial class Wave_Jump_SettingFrom : Form
    {
        public delegate void ChangeWaveJumpDelegate(string startStep, string loopTimes);

        public event ChangeWaveJumpDelegate ChangeWaveJumpEvent;

        public Wave_Jump_SettingFrom(string startStep, string loopTimes)
        {
            InitializeComponent();
            textBox1.Text = startStep;
            textBox2.Text = loopTimes;
            string language = Settings.Default.DefaultLanguage;
            if (language == "zh-CHT")
            {
                this.Text = "迴圈跳轉";
                label1.Text = "跳轉工步:";
                label2.Text = "迴圈次數:";
                button1.Text = "確定";
            }
            else if (language == "en-US")
            {
                this.Text = "Loop Jump";
                label1.Text = "Jump to:";
                label2.Text = "Loop:";
                button1.Text = "OK";
                button2.Text = "Cancel";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Both fields must be integers, but no range is enforced, so zero and negatives
                // pass. A value outside the int range throws OverflowException, which is reported
                // and leaves the dialog open.
                int startStep = int.Parse(textBox1.Text);
                int loopTimes = int.Parse(textBox2.Text);
                // The event carries the values as re-formatted strings, so inputs " 3" and "+10"
                // arrive as "3" and "10".
                if (ChangeWaveJumpEvent != null)
                {
                    ChangeWaveJumpEvent(startStep.ToString(), loopTimes.ToString());
                }
                this.Close();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
