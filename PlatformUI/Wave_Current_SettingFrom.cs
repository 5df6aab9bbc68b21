/*
 * Dialog that edits a wave step's current and its delay in milliseconds. The constructor stores
 * the caller's maxCurrent limit and fills both boxes. OK parses both fields, checks the current
 * against the limit through WaveStepRange.Check, then raises ChangeWaveCurrentEvent with the
 * normalized text and closes.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 波形工步：设置电流及延时
    /// </summary>
    public partial class Wave_Current_SettingFrom : Form
    {
        public delegate void ChangeWaveCurrentDelegate(string current, string delayTime);

        public event ChangeWaveCurrentDelegate ChangeWaveCurrentEvent;

        /// <summary>
        /// Upper limit for the current field, fixed when the dialog is constructed.
        /// </summary>
        private float maxCurrent;

        public Wave_Current_SettingFrom(string current, string delayMs, float maxCurrent)
        {
            InitializeComponent();
            this.maxCurrent = maxCurrent;
            textBox1.Text = current;
            textBox2.Text = delayMs;
            string language = Settings.Default.DefaultLanguage;
            if (language == "zh-CHT")
            {
                this.Text = "設定電流";
                label1.Text = "電流(A):";
                label2.Text = "延時(ms):";
                button1.Text = "確定";
            }
            else if (language == "en-US")
            {
                this.Text = "Current";
                label1.Text = "Current(A):";
                label2.Text = "Delayed(ms):";
                button1.Text = "OK";
                button2.Text = "Cancel";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                float current = float.Parse(textBox1.Text);
                // Both fields are parsed before the range check, so invalid delay text is reported
                // as an exception even when the current is in range.
                int delayTime = int.Parse(textBox2.Text);
                // With maxCurrent 10, entering 12.5 shows "(0~10)" and returns with the dialog
                // still open. The delay has no limit here.
                if (!WaveStepRange.Check(current, maxCurrent))
                {
                    return;
                }
                if (ChangeWaveCurrentEvent != null)
                {
                    ChangeWaveCurrentEvent(current.ToString(), delayTime.ToString());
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
