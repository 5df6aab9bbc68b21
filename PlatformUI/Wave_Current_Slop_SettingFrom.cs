/*
 * Dialog that edits a wave step's current slope in A/s against a maximum supplied by the caller.
 * The constructor keeps the limit and fills the box. OK parses the text as a float and lets
 * WaveStepRange.Check veto it. If the value passes, OK raises ChangeWaveCurrentSlopeEvent with the
 * normalized value and closes.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 波形工步：设置电流斜率
    /// </summary>
    public partial class Wave_Current_Slop_SettingFrom : Form
    {
        public delegate void ChangeWaveCurrentSlopeDelegate(string currentSlope);

        public event ChangeWaveCurrentSlopeDelegate ChangeWaveCurrentSlopeEvent;

        /// <summary>
        /// Inclusive ceiling that is passed to WaveStepRange.Check each time OK is pressed.
        /// </summary>
        private float maxCurrentSlope;

        public Wave_Current_Slop_SettingFrom(string currentSlope, float maxCurrentSlope)
        {
            InitializeComponent();
            this.maxCurrentSlope = maxCurrentSlope;
            textBox1.Text = currentSlope;
            string language = Settings.Default.DefaultLanguage;
            if (language == "zh-CHT")
            {
                this.Text = "電流斜率";
                label1.Text = "電流斜率(A/s):";
                button1.Text = "確定";
            }
            else if (language == "en-US")
            {
                this.Text = "Current slope";
                label1.Text = "Current slope(A/s):";
                button1.Text = "OK";
                button2.Text = "Cancel";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                float currentSlope = float.Parse(textBox1.Text);
                // A rejected value returns early without closing, so the user can correct it. With
                // maxCurrentSlope 5, entering 5 passes and 6 is refused.
                if (!WaveStepRange.Check(currentSlope, maxCurrentSlope))
                {
                    return;
                }
                // If nothing has subscribed, the dialog still closes and the value is dropped.
                if (ChangeWaveCurrentSlopeEvent != null)
                {
                    ChangeWaveCurrentSlopeEvent(currentSlope.ToString());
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
