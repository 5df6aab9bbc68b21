/*
 * Dialog for choosing the sequence file number (1 to 10) for one channel. The constructor clamps
 * the incoming number into the spinner's range, so -1 becomes 1 and 15 becomes 10. OK raises
 * SET_SEQ_RUNFILE_Event with the channel index stored at construction and the chosen number, then
 * closes the form.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 开启输出前选择运行的序列文件号
    /// </summary>
    public partial class SET_SEQ_RUNFILE_FORM : Form
    {
        public delegate void SET_SEQ_RUNFILE_Delegate(int chIndex, int fileId);
        public event SET_SEQ_RUNFILE_Delegate SET_SEQ_RUNFILE_Event;
        private int _ChIndex;

        public SET_SEQ_RUNFILE_FORM(int chIndex, int fileId)
        {
            InitializeComponent();
            _ChIndex = chIndex;
            // 设备读回的文件号可能超出范围（读取失败为 -1）
            numericUpDown1.Value = Math.Max(numericUpDown1.Minimum, Math.Min(numericUpDown1.Maximum, fileId));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (SET_SEQ_RUNFILE_Event != null)
                {
                    SET_SEQ_RUNFILE_Event(_ChIndex, (int)numericUpDown1.Value);
                }
                // If a subscriber throws, Close is skipped, so the form stays open and the error
                // is shown.
                this.Close();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
