/*
 * Dialog that edits a wave step's delay in whole seconds and returns it through
 * ChangeWaveDelayEvent. OK parses the text as an int with no range limit, raises the event and
 * closes. Cancel closes without raising the event.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 波形工步：设置延时（秒）
    /// </summary>
    public partial class Wave_Delay_SettingFrom : Form
    {
        public delegate void ChangeWaveDelayDelegate(string delayTime);

        public event ChangeWaveDelayDelegate ChangeWaveDelayEvent;

        public Wave_Delay_SettingFrom(string delayTime)
        {
            InitializeComponent();
            textBox1.Text = delayTime;
            string language = Settings.Default.DefaultLanguage;
            if (language == "zh-CHT")
            {
                this.Text = "延時";
                label1.Text = "延時(s):";
                button1.Text = "確定";
            }
            else if (language == "en-US")
            {
                this.Text = "Delayed";
                label1.Text = "Delayed(s):";
                button1.Text = "OK";
                button2.Text = "Cancel";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // int.Parse rejects fractions, so "1.5" throws and is reported while the dialog
                // stays open. Leading zeros are dropped, so "007" comes back as "7".
                int delayTime = int.Parse(textBox1.Text);
                // If nothing has subscribed, the value is parsed and then discarded, but the
                // dialog still closes.
                if (ChangeWaveDelayEvent != null)
                {
                    ChangeWaveDelayEvent(delayTime.ToString());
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
