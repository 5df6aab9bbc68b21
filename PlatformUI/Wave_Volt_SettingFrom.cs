/*
 * A dialog for a wave step's voltage and delay: the constructor keeps the voltage limit and fills
 * both boxes, and OK parses them, checks the voltage against that limit with WaveStepRange.Check,
 * then passes both as strings to ChangeWaveVoltEvent and closes. Cancel closes without raising
 * anything.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 波形工步：设置电压及延时
    /// </summary>
    public partial class Wave_Volt_SettingFrom : Form
    {
        public delegate void ChangeWaveVoltDelegate(string volt, string delayTime);

        public event ChangeWaveVoltDelegate ChangeWaveVoltEvent;

        /// <summary>
        /// Upper voltage limit from the caller, used only by the OK handler's range check.
        /// </summary>
        private float maxVolt;

        public Wave_Volt_SettingFrom(string volt, string delayMs, float maxVolt)
        {
            InitializeComponent();
            this.maxVolt = maxVolt;
            textBox1.Text = volt;
            textBox2.Text = delayMs;
            string language = Settings.Default.DefaultLanguage;
            if (language == "zh-CHT")
            {
                this.Text = "設定電壓";
                label1.Text = "電壓(V):";
                label2.Text = "延時(ms):";
                button1.Text = "確定";
            }
            else if (language == "en-US")
            {
                this.Text = "Volt";
                label1.Text = "Volt(V):";
                label2.Text = "Delayed(ms):";
                button1.Text = "OK";
                button2.Text = "Cancel";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                float volt = float.Parse(textBox1.Text);
                // The delay must be a whole number; "2.5" throws here and nothing is raised.
                int delayTime = int.Parse(textBox2.Text);
                // A false result leaves the form open with no event, so the user can correct the
                // value.
                if (!WaveStepRange.Check(volt, maxVolt))
                {
                    return;
                }
                if (ChangeWaveVoltEvent != null)
                {
                    ChangeWaveVoltEvent(volt.ToString(), delayTime.ToString());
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
