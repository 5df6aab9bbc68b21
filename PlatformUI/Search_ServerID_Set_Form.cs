/*
 * Dialog that edits the Id attribute of the ServerId element in Link_config.xml. Load fills the
 * text box from the file, and OK writes the value back. Text that is not an integer throws in
 * int.Parse, so the error is shown, the file is left unchanged and the form stays open.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 网口查找设备前设置从站地址（Link_config.xml ServerId@Id）
    /// </summary>
    public partial class Search_ServerID_Set_Form : Form
    {
        public Search_ServerID_Set_Form()
        {
            InitializeComponent();
        }

        private void Search_ServerID_Set_Form_Load(object sender, EventArgs e)
        {
            try
            {
                textBox1.Text = XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//ServerId", "Id");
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
                // Parsing and then formatting normalises input, so " 07" is saved as "7".
                XmlReadWriteClass.SetXmlAttributeValueByXPath("Link_config.xml", "//root//ServerId", "Id", int.Parse(textBox1.Text).ToString());
                this.Close();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
