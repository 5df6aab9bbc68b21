/*
 * Edits a device sequence file chosen by the number in numericUpDown1, shown as one grid row per
 * step. Reading selects the file, then reads length, loops and link. It then selects each step
 * before reading that step's six values, so each select must come before its getters. Saving
 * parses everything first, then selects the file, writes length, loops, link and each step, and
 * finally sends the save command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommEnumClass;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    /// <summary>
    /// 序列文件编辑：按文件号读出长度、循环、链接与每步电压/电流/功率/载电流/载功率/时间（步号从 1 起），改后写回并保存
    /// </summary>
    public partial class FTB_SEQ_EDIT_FORM : Form
    {
        /// <summary>
        /// Device whose FTBObject serves all sequence reads and writes.
        /// </summary>
        private DeviceObject devObject;

        public FTB_SEQ_EDIT_FORM(int chIndex, DeviceObject devObj)
        {
            InitializeComponent();
            devObject = devObj;
        }

        private void FTB_SEQ_EDIT_FORM_Load(object sender, EventArgs e)
        {
            // The form opens already showing the file numbered in numericUpDown1, which starts at
            // 1.
            button1_Click(sender, e);
        }

        // 读取序列文件
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                FTBWapper ftb = devObject.FTBObject;
                // Clearing first means a failed file select leaves an empty grid rather than the
                // previous file's steps.
                dataGridView1.Rows.Clear();
                // On a failed select this returns early, and the loop and link boxes keep their
                // old text.
                if (!ModeSetLog.Check(richTextBox1, ftb.SET_SEQ_EDIT_FILE((int)numericUpDown1.Value), null, null, "读取序列文件失败", "讀取序列文件失敗", "Failed to read sequence file"))
                    return;
                int len = ftb.GET_SEQ_EDIT_FILELEN();
                textBox1.Text = ftb.GET_SEQ_EDIT_LOOPS().ToString();
                textBox2.Text = ftb.GET_SEQ_EDIT_LINKFILE().ToString();
                // Steps are 1-based, so len 3 selects steps 1, 2 and 3, and grid row i holds step
                // i+1; a len of 0 or less adds no rows.
                for (int i = 1; i <= len; i++)
                {
                    ftb.SET_SEQ_EDIT_STEP(i);
                    // Values follow the column order: voltage, source current, source power, load
                    // current, load power, time.
                    dataGridView1.Rows.Add(ftb.GET_SEQ_EDIT_STEP_VOLT().ToString("f3"), ftb.GET_SEQ_EDIT_STEP_CURRENT().ToString("f3"),
                        ftb.GET_SEQ_EDIT_STEP_POWER().ToString("f3"), ftb.GET_SEQ_EDIT_STEP_LOAD_CURRENT().ToString("f3"),
                        ftb.GET_SEQ_EDIT_STEP_LOAD_POWER().ToString("f3"), ftb.GET_SEQ_EDIT_STEP_RUNTIMES().ToString("f3"));
                }
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        // 保存：先解析全部行，再写文件号、长度、循环、链接和各步，然后保存到文件（同 SEQ_EDIT_FORM）；全部成功才记“设置完成”
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                int loops = int.Parse(textBox1.Text);
                int link = int.Parse(textBox2.Text);
                List<float[]> steps = new List<float[]>();
                // The blank new-entry row is skipped; in other rows an empty cell becomes "" and
                // float.Parse throws, aborting before any write.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    // step[k] holds grid column k, and the step writes below rely on that order.
                    float[] step = new float[6];
                    for (int k = 0; k < 6; k++)
                        step[k] = float.Parse(Convert.ToString(row.Cells[k].Value));
                    steps.Add(step);
                }
                FTBWapper ftb = devObject.FTBObject;
                // & 不短路：每项都写
                bool ok = ModeSetLog.Check(richTextBox1, ftb.SET_SEQ_EDIT_FILE((int)numericUpDown1.Value), null, null, "设置序列文件号失败", "設定序列文件號失敗", "Failed to set sequence file number")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_SEQ_EDIT_FILELEN(steps.Count), null, null, "设置序列长度失败", "設定序列長度失敗", "Failed to set sequence length")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_SEQ_EDIT_LOOPS(loops), null, null, "设置循环次数失败", "設定循環次數失敗", "Failed to set loop count")
                    & ModeSetLog.Check(richTextBox1, ftb.SET_SEQ_EDIT_LINKFILE(link), null, null, "设置链接文件失败", "設定鏈接文件失敗", "Failed to set link file");
                // The length written is steps.Count, so deleting grid rows shortens the file.
                for (int i = 0; i < steps.Count; i++)
                {
                    // The || stops at the first failed field of a step, but the loop still goes on
                    // to the next step.
                    if (ftb.SET_SEQ_EDIT_STEP(i + 1) != ModBusReturnResult.RESPONS_CORRECT
                        || ftb.SET_SEQ_EDIT_STEP_VOLT(steps[i][0]) != ModBusReturnResult.RESPONS_CORRECT
                        || ftb.SET_SEQ_EDIT_STEP_CURRENT(steps[i][1]) != ModBusReturnResult.RESPONS_CORRECT
                        || ftb.SET_SEQ_EDIT_STEP_POWER(steps[i][2]) != ModBusReturnResult.RESPONS_CORRECT
                        || ftb.SET_SEQ_EDIT_STEP_LOAD_CURRENT(steps[i][3]) != ModBusReturnResult.RESPONS_CORRECT
                        || ftb.SET_SEQ_EDIT_STEP_LOAD_POWER(steps[i][4]) != ModBusReturnResult.RESPONS_CORRECT
                        || ftb.SET_SEQ_EDIT_STEP_RUNTIMES(steps[i][5]) != ModBusReturnResult.RESPONS_CORRECT)
                    {
                        ok = false;
                        // Messages use the 1-based number, e.g. i = 2 logs step 3.
                        ModeSetLog.Fail(richTextBox1, "设置第" + (i + 1) + "步失败", "設定第" + (i + 1) + "步失敗", "Failed to set step " + (i + 1));
                    }
                }
                // The save command is sent even after earlier failures; "设置完成" needs both the save
                // and every earlier write to succeed.
                if (ModeSetLog.Check(richTextBox1, ftb.SET_SEQ_EDIT_FILE_SAVE(), null, null, "保存序列文件失败", "儲存序列文件失敗", "Failed to save sequence file") && ok)
                    ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                ModeSetLog.Add(richTextBox1, ex.Message, Color.Red);
            }
        }
    }
}
