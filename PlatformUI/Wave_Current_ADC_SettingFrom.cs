/*
 * Dialog that edits a single current DAC value of a wave step. The constructor fills the box with
 * the caller's text and localizes the labels. OK parses the entry as a float, hands it back
 * through ChangeWaveCurrentDACEvent and closes the dialog. Unlike the current and slope dialogs,
 * it applies no upper-bound check.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 波形工步：设置电流DAC
    /// </summary>
    public partial class Wave_Current_ADC_SettingFrom : Form
    {
        public delegate void ChangeWaveCurrentDACDelegate(string currentDAC);

        public event ChangeWaveCurrentDACDelegate ChangeWaveCurrentDACEvent;

        public Wave_Current_ADC_SettingFrom(string currentDAC)
        {
            InitializeComponent();
            textBox1.Text = currentDAC;
            // zh-CN and any other language setting keep the designer's simplified-Chinese text.
            string language = Settings.Default.DefaultLanguage;
            if (language == "zh-CHT")
            {
                this.Text = "電流DAC";
                label1.Text = "電流DAC(A):";
                button1.Text = "確定";
            }
            else if (language == "en-US")
            {
                this.Text = "CurrentDAC";
                label1.Text = "CurrentDAC(A):";
                button1.Text = "OK";
                button2.Text = "Cancel";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing the text through float normalizes it, so "1.50" comes back as "1.5".
                // Unparsable text throws into the catch block and the dialog stays open.
                float currentDAC = float.Parse(textBox1.Text);
                if (ChangeWaveCurrentDACEvent != null)
                {
                    ChangeWaveCurrentDACEvent(currentDAC.ToString());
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
