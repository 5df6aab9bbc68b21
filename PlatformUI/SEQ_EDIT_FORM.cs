/*
 * Dialog that edits one sequence file on the device. Reading selects the file number from
 * numericUpDown1 (1 to 10), reads its length, loops and link file, then selects each step in turn
 * and reads its voltage, current and time into a grid row; saving does the reverse and ends with a
 * save command. Selecting a file or step must come before the reads and writes that act on it,
 * since those calls take no file or step number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommEnumClass;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 序列文件编辑：按文件号读出长度、循环、链接与每步电压/电流/时间（步号从 1 起），改后写回并保存
    /// </summary>
    public partial class SEQ_EDIT_FORM : Form
    {
        private DeviceObject devObject;

        public SEQ_EDIT_FORM(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void SEQ_EDIT_FORM_Load(object sender, EventArgs e)
        {
            ReadSeqFile();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ReadSeqFile();
        }

        private void ReadSeqFile()
        {
            try
            {
                // Clearing first means a failed file selection leaves an empty grid rather than
                // the previous file's rows.
                dataGridView1.Rows.Clear();
                if (!ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_SEQ_EDIT_FILE((int)numericUpDown1.Value), null, null, "读取序列文件失败", "讀取序列文件失敗", "Failed to read sequence file"))
                    return;
                int len = devObject.FTGObject.GET_SEQ_EDIT_FILELEN();
                textBox1.Text = devObject.FTGObject.GET_SEQ_EDIT_LOOPS().ToString();
                textBox2.Text = devObject.FTGObject.GET_SEQ_EDIT_LINKFILE().ToString();
                // Steps are numbered from 1, so a length of 3 selects steps 1, 2 and 3.
                for (int i = 1; i <= len; i++)
                {
                    devObject.FTGObject.SET_SEQ_EDIT_STEP(i);
                    dataGridView1.Rows.Add(devObject.FTGObject.GET_SEQ_EDIT_STEP_VOLT().ToString("f3"),
                        devObject.FTGObject.GET_SEQ_EDIT_STEP_CURRENT().ToString("f3"),
                        devObject.FTGObject.GET_SEQ_EDIT_STEP_RUNTIMES().ToString("f3"));
                }
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                int loops = Int32.Parse(textBox1.Text);
                int link = Int32.Parse(textBox2.Text);
                List<float[]> steps = new List<float[]>();
                // Every row is parsed before any device call, so a blank cell (Convert.ToString
                // turns null into an empty string) or a non-number aborts the save with nothing
                // written; the grid's new-entry row is skipped.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (!row.IsNewRow)
                        steps.Add(new float[] { Single.Parse(Convert.ToString(row.Cells[0].Value)),
                            Single.Parse(Convert.ToString(row.Cells[1].Value)), Single.Parse(Convert.ToString(row.Cells[2].Value)) });
                }
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_SEQ_EDIT_FILE((int)numericUpDown1.Value), null, null, "设置序列文件号失败", "設定序列文件號失敗", "Failed to set sequence file number");
                // The length written is the number of parsed rows, e.g. three filled rows give
                // length 3.
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_SEQ_EDIT_FILELEN(steps.Count), null, null, "设置序列长度失败", "設定序列長度失敗", "Failed to set sequence length");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_SEQ_EDIT_LOOPS(loops), null, null, "设置循环次数失败", "設定循環次數失敗", "Failed to set loop count");
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_SEQ_EDIT_LINKFILE(link), null, null, "设置链接文件失败", "設定鏈接文件失敗", "Failed to set link file");
                for (int i = 0; i < steps.Count; i++)
                {
                    // The || chain stops at the first failing write of a step, logs that step's
                    // 1-based number and moves on to the next step.
                    if (devObject.FTGObject.SET_SEQ_EDIT_STEP(i + 1) != ModBusReturnResult.OPC_MODBUS_SUCCESS
                        || devObject.FTGObject.SET_SEQ_EDIT_STEP_VOLT(steps[i][0]) != ModBusReturnResult.OPC_MODBUS_SUCCESS
                        || devObject.FTGObject.SET_SEQ_EDIT_STEP_CURRENT(steps[i][1]) != ModBusReturnResult.OPC_MODBUS_SUCCESS
                        || devObject.FTGObject.SET_SEQ_EDIT_STEP_RUNTIMES(steps[i][2]) != ModBusReturnResult.OPC_MODBUS_SUCCESS)
                    {
                        ModeSetLog.Fail(richTextBox1, "设置第" + (i + 1) + "步失败", "設定第" + (i + 1) + "步失敗", "Failed to set step " + (i + 1));
                    }
                }
                // The save command is sent even when earlier checks or steps reported failure.
                ModeSetLog.Check(richTextBox1, devObject.FTGObject.SET_SEQ_EDIT_FILE_SAVE(), null, null, "保存序列文件失败", "儲存序列文件失敗", "Failed to save sequence file");
                ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
