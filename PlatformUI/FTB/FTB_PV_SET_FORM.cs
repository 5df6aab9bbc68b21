/*
 * Keeps a list of PV curves in the database and lets the user add, change and delete them. A
 * selected curve is turned into a point table by the SANDIA or EN50530 regulation code. Download
 * sends the curve's parameters and V/I points to the FTB unit as a file and saves it, and only a
 * fully accepted download becomes the current _line/_pp pair. Run switches the unit to the PV
 * function on that file, opens a FIFO file and starts a background thread that samples the display
 * values. Stop ends the thread, turns the output off, closes the file and stores a PV test row
 * that names that file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommEnumClass;
using PV_TestingLibrary;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    /// <summary>
    /// PV-SIM of an FTB unit: PV curves (TB_PVLine_List) edited here, computed by regulation,
    /// downloaded as curve file and run; a run is recorded (V, I, P once a second) as a PV test.
    /// </summary>
    public partial class FTB_PV_SET_FORM : Form
    {
        /// <summary>
        /// The FTB unit that every download, run and sample call goes to.
        /// </summary>
        FTBWapper _ftb;
        // Last downloaded curve: run and the test record use it.
        PV_LineItem _line;
        /// <summary>
        /// The point table and PV values computed for _line. It stays null until the first
        /// successful download, and Run uses that null to decide whether to download first.
        /// </summary>
        PV_ParamObject _pp;
        /// <summary>
        /// Writes the recording's FIFO file. It is opened per run in button5_Click and closed in
        /// button6_Click.
        /// </summary>
        PVFILE_IO_BaseClass pv_IO_Object = new PVFILE_IO_BaseClass();
        /// <summary>
        /// The sampling thread. It is created per run and joined on Stop.
        /// </summary>
        Thread recordThread;
        /// <summary>
        /// Written by the UI thread and read by the sampling loop on another thread. Volatile makes
        /// the loop see the cleared flag on its next check.
        /// </summary>
        volatile bool recording;
        /// <summary>
        /// The name of the current run. It is both the FIFO file name and the stored test's name.
        /// </summary>
        string _testName;

        // Fill-factor names by regulation (codes as PV_Test_History_Form shows them).
        static readonly string[][] FillFctorNames = { new[] { "TF", "SCMC", "HEC" }, new[] { "TF", "CSI" }, new[] { "--------" } };

        /// <summary>
        /// Receives the FTB unit that this form drives. The curves themselves come from the
        /// database.
        /// </summary>
        public FTB_PV_SET_FORM(FTBWapper ftb)
        {
            InitializeComponent();
            _ftb = ftb;
        }

        /// <summary>
        /// Reports status in lb_State: green for success, red for failure, with the text chosen by
        /// LanguageText from the three translations.
        /// </summary>
        void ShowState(bool ok, string zh, string cht, string en)
        {
            lb_State.ForeColor = ok ? Color.Green : Color.Red;
            lb_State.Text = LanguageText.Get(zh, cht, en);
        }

        /// <summary>
        /// True only when every result is RESPONS_CORRECT. The caller's arguments are all evaluated
        /// before the array reaches this method, so every device call inside an AllOk call is sent
        /// even if an earlier one failed.
        /// </summary>
        static bool AllOk(params ModBusReturnResult[] results)
        {
            return Array.TrueForAll(results, r => r == ModBusReturnResult.RESPONS_CORRECT);
        }

        private void FTB_PV_SET_FORM_Load(object sender, EventArgs e)
        {
            // Selecting index 0 raises comboBox1_SelectedIndexChanged, which fills the fill-factor
            // combo before the list loads.
            comboBox1.SelectedIndex = 0;
            LoadPVLines();
        }

        void LoadPVLines()
        {
            // Rebuilds the whole list from the database after every load, save or delete. A null
            // list leaves it empty.
            doubleBufferListView1.Items.Clear();
            List<PV_LineItem> list = PV_Line_ListDBHelper.GetPVLine_List();
            if (list == null) return;
            foreach (PV_LineItem item in list)
            {
                ListViewItem li = new ListViewItem(item.Id.ToString());
                // The regulation column shows comboBox1's item text at TestRegul. The fill-factor
                // column looks up FillFctorNames[TestRegul][FillFctor], so regulation 1 with fill
                // factor 1 shows "CSI".
                li.SubItems.AddRange(new string[] { item.PV_Name, comboBox1.Items[item.TestRegul].ToString(), item.VMP.ToString(), item.IMP.ToString(),
                    item.PMP.ToString(), item.VOC.ToString(), item.ISC.ToString(), FillFctorNames[item.TestRegul][item.FillFctor], item.PvLineLen.ToString() });
                // The row keeps its PV_LineItem in Tag, which is where the selection handlers read
                // it back.
                li.Tag = item;
                doubleBufferListView1.Items.Add(li);
            }
        }

        /// <summary>
        /// Returns the first selected row's curve. When nothing is selected, it returns null and
        /// shows a red prompt, so callers only need a null check.
        /// </summary>
        PV_LineItem SelectedLine()
        {
            if (doubleBufferListView1.SelectedItems.Count > 0)
                return (PV_LineItem)doubleBufferListView1.SelectedItems[0].Tag;
            ShowState(false, "请选择一条PV曲线", "請選擇一條PV曲線", "Please select a PV curve");
            return null;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the fill-factor choices for the chosen regulation and resets the selection
            // to the first entry. Regulation 2 has only one entry.
            comboBox2.Items.Clear();
            comboBox2.Items.AddRange(FillFctorNames[comboBox1.SelectedIndex]);
            comboBox2.SelectedIndex = 0;
        }

        private void doubleBufferListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (doubleBufferListView1.SelectedItems.Count == 0) return;
            PV_LineItem item = (PV_LineItem)doubleBufferListView1.SelectedItems[0].Tag;
            textBox1.Text = item.PV_Name;
            // Setting the regulation first matters: if it changes, its handler refills comboBox2
            // and resets it to 0. The fill factor is then set afterwards so the stored value wins.
            comboBox1.SelectedIndex = item.TestRegul;
            comboBox2.SelectedIndex = item.FillFctor;
            textBox2.Text = item.VMP.ToString();
            textBox3.Text = item.IMP.ToString();
            textBox4.Text = item.PMP.ToString();
            textBox5.Text = item.VOC.ToString();
            textBox6.Text = item.ISC.ToString();
            numericUpDown1.Value = item.PvLineLen;
        }

        //添加 / 修改
        void SaveLine(int id)
        {
            try
            {
                // All five numbers are parsed before the database call, so a bad entry throws and
                // nothing is saved.
                double vmp = double.Parse(textBox2.Text), imp = double.Parse(textBox3.Text), pmp = double.Parse(textBox4.Text);
                double voc = double.Parse(textBox5.Text), isc = double.Parse(textBox6.Text);
                // A negative id means insert and any other id means update. button1 passes -1 and
                // button2 passes the selected row's Id.
                bool ok = id < 0
                    ? PV_Line_ListDBHelper.InertPV_Line(textBox1.Text, comboBox1.SelectedIndex, vmp, imp, pmp, voc, isc, comboBox2.SelectedIndex, (int)numericUpDown1.Value)
                    : PV_Line_ListDBHelper.UpdatePV_LineById(id, textBox1.Text, comboBox1.SelectedIndex, vmp, imp, pmp, voc, isc, comboBox2.SelectedIndex, (int)numericUpDown1.Value);
                if (ok)
                    LoadPVLines();
                else
                    ShowState(false, "保存PV曲线失败", "保存PV曲線失敗", "Failed to save the PV curve");
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Add always inserts a new row from the editor fields, whatever is selected.
            SaveLine(-1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            PV_LineItem item = SelectedLine();
            // Modify writes the editor fields over the selected row's Id. It does nothing when no
            // row is selected.
            if (item != null) SaveLine(item.Id);
        }

        //删除
        private void button3_Click(object sender, EventArgs e)
        {
            PV_LineItem item = SelectedLine();
            // The list is reloaded only when the database reports that the delete succeeded.
            if (item != null && PV_Line_ListDBHelper.Delete_PVLine_ById(item.Id))
                LoadPVLines();
        }

        // Irradiance (W/m2) and temperature (°C) the EN50530 curve is computed at. The SANDIA
        // curves take none: their records carry the conditions the report's header gives them
        // (1000 W/m2; 50 °C for the SANDIA standard curve, 25 °C for the user-defined one).
        const float CurveIrradiance = 1000, CurveTemperature = 25;

        // Regulation codes as PV_Test_Report_Form draws them: 0 SANDIA standard, 1 EN50530 (at
        // 1000 W/m2, 25 °C), 2 user defined (SANDIA basic from VMP, IMP, VOC, ISC).
        static PV_ParamObject PV_Curve(PV_LineItem l)
        {
            // Dispatches on TestRegul: 0 is the SANDIA standard curve from PMP, VMP and fill
            // factor; 1 is EN50530; anything else is the SANDIA basic curve from VMP, IMP, VOC and
            // ISC.
            if (l.TestRegul == 0)
                return SandiaRegulation.SANDIA_STANDARD_REGULATION(l.PvLineLen, l.PMP, l.VMP, l.FillFctor);
            if (l.TestRegul == 1)
                return EN50530Regulation.EN50530_SENIOR_REGULATION(l.PvLineLen, l.PMP, l.VMP, l.FillFctor, CurveIrradiance, 1000, CurveTemperature, 25, 1);
            return SandiaRegulation.SANDIA_BASIC_REGULATION(l.PvLineLen, l.VMP, l.IMP, l.VOC, l.ISC);
        }

        // Curve file: PvLineLen points of (V, I), little-endian floats as in the wave image,
        // written to the edit file and saved.
        bool SendCurve()
        {
            // Fails early, with the selection prompt, when no curve is selected.
            PV_LineItem item = SelectedLine();
            if (item == null) return false;
            try
            {
                // The curve is reloaded by Id, so the download uses the stored row rather than the
                // list's copy or the unsaved editor fields.
                PV_LineItem line = PV_Line_ListDBHelper.GetPVLine_ById(item.Id);
                PV_ParamObject pp = PV_Curve(line);
                byte[] data = new byte[line.PvLineLen * 8];
                for (int i = 0; i < line.PvLineLen; i++)
                {
                    BitConverter.GetBytes((float)pp.Volt_point[i]).CopyTo(data, i * 8);
                    BitConverter.GetBytes((float)pp.Current_point[i]).CopyTo(data, i * 8 + 4);
                }
                // All five parameter writes are sent together. The && operator means the wave data
                // goes out only if they all succeed, and the save only if the wave data was
                // written.
                if (AllOk(_ftb.SET_PV_EDIT_FILEID((int)numericUpDown2.Value), _ftb.SET_PV_MAX_POWER((float)pp.PMP), _ftb.SET_PV_MAX_POWER_VOLT((float)pp.VMP),
                          _ftb.SET_PV_CURVE_STATUTE(line.TestRegul), _ftb.SET_PV_FILL_FACTOR(line.FillFctor))
                    && _ftb.Write_PV_WaveData(data) && AllOk(_ftb.SET_PV_FILE_SAVE()))
                {
                    // Only a fully accepted download replaces the curve that Run and the recorder
                    // use.
                    _line = line;
                    _pp = pp;
                    ShowState(true, "PV曲线下载完成", "PV曲線下載完成", "PV curve downloaded");
                    return true;
                }
                ShowState(false, "PV曲线下载失败", "PV曲線下載失敗", "Failed to download the PV curve");
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
            return false;
        }

        //下载
        private void button4_Click(object sender, EventArgs e)
        {
            SendCurve();
        }

        //运行: PV-SIM mode (7), curve-file run mode (0), output on; recording starts
        private void button5_Click(object sender, EventArgs e)
        {
            // On the first run with no downloaded curve, Run downloads the selected one and stops
            // if that fails. Later runs reuse the last downloaded curve.
            if (_pp == null && !SendCurve()) return;
            try
            {
                // The four commands are all sent in order (function 7, run mode 0, the file id
                // from numericUpDown2, output on), and the run counts as started only if every one
                // is accepted.
                if (!AllOk(_ftb.SET_TEST_FUNCTION(7), _ftb.SET_PV_RUN_MODE(0), _ftb.SET_PV_RUN_FILE((int)numericUpDown2.Value), _ftb.SET_TEST_ON_OFF(1)))
                {
                    ShowState(false, "PV运行失败", "PV運行失敗", "Failed to run the PV curve");
                    return;
                }
                // Split('_')[3] is the test date (TestReportHelper).
                _testName = string.Format("PV_{0}_{1}_{2}", _line.Id, _line.TestRegul, DateTime.Now.ToString("yyyyMMdd-HHmmss"));
                pv_IO_Object.InitFIFO_Write_FILE_Stream(_testName);
                recording = true;
                recordThread = new Thread(RecordFunction);
                // A background thread does not keep the process alive if the form closes without
                // Stop.
                recordThread.IsBackground = true;
                recordThread.Start();
                // Run stays disabled while recording, so a second thread cannot start over the
                // same file.
                button5.Enabled = false;
                ShowState(true, "PV运行中，正在记录", "PV運行中，正在記錄", "PV running, recording");
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        // One 44-byte record per second (the rate the report plays back), big-endian floats in the
        // order TestReportHelper reads them: measured V, I, P; the curve's VOC, ISC; measured V, I
        // (the report multiplies them for Power); 0 (bytes 28-31, unread); the curve's irradiance and
        // temperature; MPPT efficiency, measured P over the curve's PMP in %.
        void RecordFunction()
        {
            do
            {
                // A null sample is skipped, but the loop still waits a second before polling
                // again.
                float[] display = _ftb.GET_DISPLAY_DATA();
                if (display != null)
                {
                    // The eleven floats fill the 44 bytes exactly. The temperature field is 50 for
                    // regulation 0 and 25 otherwise. The efficiency works out as, for example, 180
                    // W measured over a 200 W PMP, giving 90.
                    float[] fields = { display[0], display[1], display[2], (float)_pp.VOC, (float)_pp.ISC, display[0], display[1], 0,
                        CurveIrradiance, _line.TestRegul == 0 ? 50 : CurveTemperature, (float)(display[2] / _pp.PMP * 100) };
                    byte[] record = new byte[44];
                    for (int k = 0; k < fields.Length; k++)
                    {
                        byte[] value = BitConverter.GetBytes(fields[k]);
                        // Array.Reverse flips the bytes BitConverter returned, so each float's
                        // bytes are stored in the reverse of the host order.
                        Array.Reverse(value);
                        value.CopyTo(record, k * 4);
                    }
                    pv_IO_Object.Write_FIFO_DATA(record);
                }
                Thread.Sleep(1000);
            } while (recording);
        }

        //停止: output off, the record becomes a PV test
        private void button6_Click(object sender, EventArgs e)
        {
            // Returns at once when no run is active, which lets FormClosing call this handler
            // every time.
            if (!recording) return;
            try
            {
                // The flag is cleared and the thread joined before the output is switched off and
                // the file closed, so no sample is written after CloseFile. The Join can wait up
                // to about one second.
                recording = false;
                recordThread.Join();
                _ftb.SET_TEST_ON_OFF(0);
                pv_IO_Object.CloseFile();
                button5.Enabled = true;
                // The test row links to the recorded file by the run's name and copies the curve's
                // PV values and length from the last download.
                PV_TestItem test = new PV_TestItem
                {
                    TestName = _testName, TestRegul = _line.TestRegul, FillFctor = _line.FillFctor, LinkTestFileName = _testName, TestFileLen = _line.PvLineLen,
                    VMP = (float)_pp.VMP, IMP = (float)_pp.IMP, PMP = (float)_pp.PMP, VOC = (float)_pp.VOC, ISC = (float)_pp.ISC, IRR_ID = 0
                };
                if (PV_TestListDBHelper.InertPV_TestItem(test))
                    ShowState(true, "测试已保存：" + _testName, "測試已保存：" + _testName, "Test saved: " + _testName);
                else
                    ShowState(false, "保存测试失败", "保存測試失敗", "Failed to save the test");
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        //历史记录
        private void button7_Click(object sender, EventArgs e)
        {
            // The history form is modal, so this form waits until it is closed.
            new PV_Test_History_Form().ShowDialog();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FTB_PV_SET_FORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form runs the Stop handler, so an active recording is ended and saved
            // before the form goes away.
            button6_Click(sender, e);
        }
    }
}
