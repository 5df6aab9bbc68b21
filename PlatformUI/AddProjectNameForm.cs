/*
 * Asks for a project name, optionally prefilled with the current one. When OK is pressed, the
 * trimmed text goes to the subscribers of ChangeNowProjectNameEvent, and then the form closes.
 * Empty or whitespace-only input keeps the form open. Cancel closes without raising the event, so
 * callers learn the new name only through that event and never from the form itself.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 输入（新建或修改）波形项目名称
    /// </summary>
    public partial class AddProjectNameForm : Form
    {
        public delegate void ChangeNowProjectNameDelegate(string projectName);

        public event ChangeNowProjectNameDelegate ChangeNowProjectNameEvent;

        public AddProjectNameForm()
        {
            InitializeComponent();
        }

        public AddProjectNameForm(string currentName)
            : this()
        {
            textBox1.Text = currentName;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string language = Settings.Default.DefaultLanguage;
            if (string.IsNullOrEmpty(textBox1.Text.Trim()))
            {
                // A language setting other than these three shows no message, but the empty name
                // is still refused by the return below.
                if (language == "zh-CN")
                {
                    MessageBox.Show("请输入项目名称");
                }
                else if (language == "zh-CHT")
                {
                    MessageBox.Show("請輸入項目名稱");
                }
                else if (language == "en-US")
                {
                    MessageBox.Show(" Please enter a project name ");
                }
                return;
            }

            if (ChangeNowProjectNameEvent != null)
            {
                ChangeNowProjectNameEvent(textBox1.Text.Trim());
            }
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
