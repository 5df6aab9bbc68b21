/*
 * A dialog for a wave step's voltage slope in V/s: the constructor stores the caller's slope limit
 * and fills the box, and OK parses the box as a float, checks it with WaveStepRange.Check against
 * that limit and only then raises ChangeWaveVoltSlopeEvent and closes.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 波形工步：设置电压斜率
    /// </summary>
    public partial class Wave_Volt_Slop_SettingFrom : Form
    {
        public delegate void ChangeWaveVoltSlopeDelegate(string voltSlope);

        public event ChangeWaveVoltSlopeDelegate ChangeWaveVoltSlopeEvent;

        private float maxVoltSlope;

        public Wave_Volt_Slop_SettingFrom(string voltSlope, float maxVoltSlope)
        {
            InitializeComponent();
            this.maxVoltSlope = maxVoltSlope;
            textBox1.Text = voltSlope;
            string language = Settings.Default.DefaultLanguage;
            // Texts change only for zh-CHT and en-US; other values keep the designer's Simplified
            // Chinese labels.
            if (language == "zh-CHT")
            {
                this.Text = "電壓斜率";
                label1.Text = "電壓斜率(V/s):";
                button1.Text = "確定";
            }
            else if (language == "en-US")
            {
                this.Text = "Voltage slope";
                label1.Text = "Voltage slope(V/s):";
                button1.Text = "OK";
                button2.Text = "Cancel";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                float voltSlope = float.Parse(textBox1.Text);
                // When the check fails the handler returns before the event, so the caller's value
                // is unchanged and the form stays open.
                if (!WaveStepRange.Check(voltSlope, maxVoltSlope))
                {
                    return;
                }
                if (ChangeWaveVoltSlopeEvent != null)
                {
                    ChangeWaveVoltSlopeEvent(voltSlope.ToString());
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Non-numeric or empty input throws in float.Parse and is reported here.
                FormSysMessage.ShowException(ex);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
