/*
 * Edits one PV curve file on the device's FTG object. The constructor puts the file number in
 * numericUpDown1. Load selects that file and fills the power, voltage and two list fields. The
 * write button sends the file number again, then the four fields, then a save command, logging
 * each rejected step into richTextBox1.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// PV 曲线文件编辑：选文件号后读写最大功率、最大功率点电压、曲线特征、填充因子，再保存
    /// </summary>
    public partial class FTP_PV_EDIT_FORM : Form
    {
        private DeviceObject devObject;

        /// <summary>
        /// numericUpDown1 accepts only 1 to 20, so a fileNo outside that range makes the Value
        /// setter throw ArgumentOutOfRangeException here, outside any catch.
        /// </summary>
        public FTP_PV_EDIT_FORM(int fileNo, DeviceObject devObj)
        {
            InitializeComponent();
            numericUpDown1.Value = fileNo;
            devObject = devObj;
        }

        private void FTP_PV_EDIT_FORM_Load(object sender, EventArgs e)
        {
            try
            {
                devObject.FTGObject.SET_PV_EDIT_FILEID((int)numericUpDown1.Value);
                textBox1.Text = devObject.FTGObject.GET_PV_MAX_POWER().ToString("f3");
                textBox2.Text = devObject.FTGObject.GET_PV_MAX_POWER_VOLT().ToString("f3");
                // The returned integer is used directly as a list index. comboBox1 has two items
                // and comboBox2 three, so a value other than -1 outside 0..1 or 0..2 throws and is
                // shown by the catch.
                comboBox1.SelectedIndex = devObject.FTGObject.GET_PV_CURVE_STATUTE();
                comboBox2.SelectedIndex = devObject.FTGObject.GET_PV_FILL_FACTOR();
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
                float a = Single.Parse(textBox1.Text);
                float b = Single.Parse(textBox2.Text);
                // The file number is sent again so the writes target the number shown now, which
                // may differ from the one used in Load. The save call comes last, after the four
                // field writes.
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_PV_EDIT_FILEID((int)numericUpDown1.Value), null, null, "设置PV曲线文件号失败", "設定PV曲線文件號失敗", "Failed to set PV curve file number");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_PV_MAX_POWER(a), textBox1, () => devObject.FTGObject.GET_PV_MAX_POWER_RANGER()[1], "设置PV最大功率失败", "設定PV最大功率失敗", "Failed to set PV maximum power");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_PV_MAX_POWER_VOLT(b), textBox2, () => devObject.FTGObject.GET_PV_MAX_POWER_VOLT_RANGER()[1], "设置PV最大功率点电压失败", "設定PV最大功率點電壓失敗", "Failed to set PV maximum power voltage");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_PV_CURVE_STATUTE(comboBox1.SelectedIndex), null, null, "设置PV曲线特征失败", "設定PV曲線特徵失敗", "Failed to set PV curve rule");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_PV_FILL_FACTOR(comboBox2.SelectedIndex), null, null, "设置PV填充因子失败", "設定PV填充因子失敗", "Failed to set PV fill factor");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_PV_FILE_SAVE(), null, null, "保存PV曲线文件失败", "儲存PV曲線文件失敗", "Failed to save PV curve file");
                // The Check results are not combined, so this line is logged even when some steps
                // were logged as failures.
                ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
