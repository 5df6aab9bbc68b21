/*
 * Dialog that reads and writes the sampling period stored as the Speed attribute of FIFO_Speed in
 * Link_config.xml, using the stored number directly as the list index.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 采样频率设置（Link_config.xml FIFO_Speed@Speed：0..6 = 100ms、200ms、1s、5s、10s、30s、60s）
    /// </summary>
    public partial class Get_Data_FreqSetForm : Form
    {
        public Get_Data_FreqSetForm()
        {
            InitializeComponent();
        }

        private void Get_Data_FreqSetForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric attribute makes int.Parse throw, and a number outside 0..6 makes
                // the SelectedIndex setter throw. Both are shown by the catch.
                comboBox1.SelectedIndex = int.Parse(XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Speed", "Speed"));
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
                XmlReadWriteClass.SetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Speed", "Speed", comboBox1.SelectedIndex.ToString());
                // The form closes only when the write succeeded, and stays open after an
                // exception.
                this.Close();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
