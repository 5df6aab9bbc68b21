/*
 * A dialog for a wave step's voltage DAC value: the constructor fills the text box with the
 * current value and relabels the form for the saved language, and OK parses the box as a float and
 * hands it to ChangeWaveVoltDACEvent before closing. Cancel closes without raising anything.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 波形工步：设置电压DAC
    /// </summary>
    public partial class Wave_Volt_ADC_SettingFrom : Form
    {
        public delegate void ChangeWaveVoltDACDelegate(string voltDAC);

        public event ChangeWaveVoltDACDelegate ChangeWaveVoltDACEvent;

        public Wave_Volt_ADC_SettingFrom(string voltDAC)
        {
            InitializeComponent();
            textBox1.Text = voltDAC;
            string language = Settings.Default.DefaultLanguage;
            // Only zh-CHT and en-US are relabelled; any other language keeps the designer's texts.
            if (language == "zh-CHT")
            {
                this.Text = "電壓DAC";
                label1.Text = "電壓DAC(V):";
                button1.Text = "確定";
            }
            else if (language == "en-US")
            {
                this.Text = "VoltDAC";
                label1.Text = "VoltDAC(V):";
                button1.Text = "OK";
                button2.Text = "Cancel";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                float voltDAC = float.Parse(textBox1.Text);
                if (ChangeWaveVoltDACEvent != null)
                {
                    // The value is sent re-formatted from the parsed float, so "12.50" goes out as
                    // "12.5".
                    ChangeWaveVoltDACEvent(voltDAC.ToString());
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // A parse failure lands here; the message is shown and the form stays open.
                FormSysMessage.ShowException(ex);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
