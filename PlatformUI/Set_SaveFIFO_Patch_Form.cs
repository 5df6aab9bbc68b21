/*
 * Dialog that edits the folder for test data files, which is stored in the patch attribute of
 * FIFO_Save in Link_config.xml. Load shows the saved path. Browse opens the folder picker at the
 * current text and replaces the text only when the user confirms. OK writes the text to the file
 * first and only then raises SetFIFOSavePatchEvent with the same string.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 设置测试数据文件存放路径（Link_config.xml FIFO_Save@patch）
    /// </summary>
    public partial class Set_SaveFIFO_Patch_Form : Form
    {
        public delegate void SetFIFOSavePatchDelegate(string filePatch);
        /// <summary>
        /// Raised only after the path has been written to the file.
        /// </summary>
        public event SetFIFOSavePatchDelegate SetFIFOSavePatchEvent;

        public Set_SaveFIFO_Patch_Form()
        {
            InitializeComponent();
        }

        private void Set_SaveFIFO_Patch_Form_Load(object sender, EventArgs e)
        {
            try
            {
                textBox1.Text = XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Save", "patch");
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// 浏览
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = textBox1.Text;
            // On Cancel the text box keeps its previous contents.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving comes first, so if it throws, subscribers are not told, the form stays
                // open and the error is shown.
                XmlReadWriteClass.SetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Save", "patch", textBox1.Text);
                if (SetFIFOSavePatchEvent != null)
                {
                    SetFIFOSavePatchEvent(textBox1.Text);
                }
                this.Close();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
