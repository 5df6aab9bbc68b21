/*
 * Dialog editing the device-search address range kept in Link_config.xml: it shows the Id
 * attributes of BeginId and EndId on load and writes them back on OK.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 串口查找设备前设置地址范围（Link_config.xml BeginId@Id、EndId@Id）
    /// </summary>
    public partial class RS_Search_IDSet_Form : Form
    {
        public RS_Search_IDSet_Form()
        {
            InitializeComponent();
        }

        private void RS_Search_IDSet_Form_Load(object sender, EventArgs e)
        {
            try
            {
                textBox1.Text = XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//BeginId", "Id");
                textBox2.Text = XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//EndId", "Id");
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
                // Both entries are parsed before either is written, so a non-integer leaves the
                // file unchanged; writing the parsed values normalizes the text, e.g. " 007"
                // becomes "7".
                int beginId = int.Parse(textBox1.Text);
                int endId = int.Parse(textBox2.Text);
                XmlReadWriteClass.SetXmlAttributeValueByXPath("Link_config.xml", "//root//BeginId", "Id", beginId.ToString());
                XmlReadWriteClass.SetXmlAttributeValueByXPath("Link_config.xml", "//root//EndId", "Id", endId.ToString());
                // The dialog closes only after both writes succeed; on an error it stays open.
                this.Close();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
