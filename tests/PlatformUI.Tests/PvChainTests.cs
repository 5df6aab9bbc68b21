/*
 * Drives the PV curve, test-run, history and report forms end to end through their private click
 * handlers, with a unit connection from UnitsTests.Ftb. Each test gets a fresh temporary working
 * directory, so the relative database, capture and export paths land there, and Dispose deletes
 * the stored curves, restores the directory and removes the folder. FormWithCurve fills in and
 * saves a curve and selects it, and the tests then download or run it and check the unit's
 * registers, the capture file and the exported workbooks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Xunit;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB;

namespace PlatformUI.Tests
{
    // The DB, PV_TEST_Data and excelExport are relative to the current directory; tests run one at a time.
    [Collection("units")]
    public class PvChainTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can put back the working directory the test runner started in.
        /// </summary>
        readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// The GUID in "N" format gives 32 hex digits, so each test instance writes to its own
        /// folder.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pv-" + Guid.NewGuid().ToString("N"))).FullName;

        public PvChainTests() { Environment.CurrentDirectory = dir; }

        // AccessDBHelper keeps the DB path of the first test that used it: leave no curve behind.
        public void Dispose()
        {
            PV_Line_ListDBHelper.GetPVLine_List().ForEach(l => PV_Line_ListDBHelper.Delete_PVLine_ById(l.Id));
            Environment.CurrentDirectory = oldDir;
            // The recursive delete also removes PV_TEST_Data, excelExport and any report written
            // during the test.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Depth-first, with each parent listed before its children, so controls nested inside a
        /// dialog's panels are found too.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>
        /// Searches all child controls; Single throws if the name is missing or appears twice.
        /// </summary>
        static T Get<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        /// <summary>
        /// Calls a private handler by name with the form as sender. If GetMethod finds no such
        /// handler it returns null, and the Invoke call then throws.
        /// </summary>
        static void Click(Form f, string handler) =>
            f.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });

        // A curve added in the form, selected from the reloaded list and downloaded.
        static FTB_PV_SET_FORM FormWithCurve(FTBWapper b)
        {
            var form = new FTB_PV_SET_FORM(b);
            // Shown before the inputs are set, so the form's Load event runs first.
            form.Show();
            Get<TextBox>(form, "textBox1").Text = "Panel";
            Get<ComboBox>(form, "comboBox2").SelectedIndex = 1;
            Get<TextBox>(form, "textBox2").Text = "30";
            Get<TextBox>(form, "textBox4").Text = "200";
            Get<NumericUpDown>(form, "numericUpDown1").Value = 50;
            Get<NumericUpDown>(form, "numericUpDown2").Value = 3;
            // button1_Click saves the curve, and the last list item is then taken to be the one
            // just added.
            Click(form, "button1_Click");
            Get<ListView>(form, "doubleBufferListView1").Items.Cast<ListViewItem>().Last().Selected = true;
            return form;
        }

        [Fact]
        public void CurveIsSavedAndDownloadedToTheUnit()
        {
            var b = UnitsTests.Ftb(47301);
            using (var form = FormWithCurve(b))
            {
                Click(form, "button4_Click");
                Assert.Equal("Panel", PV_Line_ListDBHelper.GetPVLine_List().Last().PV_Name);
                // The expected file id of 3 matches the value put in numericUpDown2.
                Assert.Equal(new[] { 3, 0, 1 }, new[] { b.GET_PV_EDIT_FILEID(), b.GET_PV_CURVE_STATUTE(), b.GET_PV_FILL_FACTOR() });
                // The third argument is a precision in decimal places; 200 and 30 come from
                // textBox4 and textBox2.
                Assert.Equal(200f, b.GET_PV_MAX_POWER(), 2);
                Assert.Equal(30f, b.GET_PV_MAX_POWER_VOLT(), 2);
            }
            b.DisConnection();
        }

        [Fact]
        public void RunIsRecordedAndListedInTheHistory()
        {
            var b = UnitsTests.Ftb(47302);
            // Set before the run so the recorded sample should be 20, 2 and their product 40.
            b.SET_VI_VOLT(20f);
            b.SET_VI_CURRENT(2f);
            using (var form = FormWithCurve(b))
            {
                Click(form, "button5_Click");
                // 7 << 7 | 1 is 896 | 1 = 897, so bits 0, 7, 8 and 9 are set.
                Assert.Equal(7 << 7 | 1, b.GET_STATE_REGSITER1());
                Assert.Equal(0, b.GET_PV_RUN_MODE());
                Click(form, "button6_Click");
            }
            Assert.Equal(0, b.GET_TEST_ON_OFF());
            b.DisConnection();

            PV_TestItem test = PV_TestListDBHelper.GetPVTestListItem().Last();
            var io = new PVFILE_IO_BaseClass();
            Assert.True(io.InitFIFO_Read_FILE_Stream(Path.Combine(dir, "PV_TEST_Data", test.LinkTestFileName + ".cap")));
            byte[] record = io.Read_FIFO_DATA();
            // Each float is stored big-endian, so its 4 bytes are reversed before BitConverter
            // reads them at offsets 0, 4 and 8.
            Assert.Equal(new[] { 20f, 2f, 40f }, new[] { 0, 4, 8 }.Select(k => BitConverter.ToSingle(record.Skip(k).Take(4).Reverse().ToArray(), 0)));
            io.CloseFile();
            using (var history = new PV_Test_History_Form())
            {
                history.Show();
                var list = Get<ListView>(history, "doubleBufferListView1");
                Assert.Equal(test.TestName, list.Items.Cast<ListViewItem>().Last().SubItems[1].Text);

                // A double click saves the test's Excel report: the save dialog gets a full path,
                // and the closing message box is closed.
                string report = Path.Combine(dir, "report.csv");
                list.Items.Cast<ListViewItem>().Last().Selected = true;
                // The double-click handler blocks while a modal dialog runs its own message loop;
                // this WinForms timer still ticks inside that loop and answers the dialogs.
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        // ToList takes a snapshot, because closing a form changes
                        // Application.OpenForms while the loop walks it.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                        {
                            var all = Descendants(f).ToList();
                            // The save dialog is told apart by its editable file-name combo box;
                            // any other modal form, such as the closing message box, is closed.
                            var name = all.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                            if (name == null) { f.Close(); continue; }
                            name.Text = report;
                            all.OfType<Button>().First(x => x.Text == "Save").PerformClick();
                        }
                    };
                    timer.Start();
                    // The MouseEventArgs is passed as null.
                    history.GetType().GetMethod("doubleBufferListView1_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(history, new object[] { list, null });
                }
                using (var fs = File.OpenRead(report))
                {
                    var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                    // Range(9, LastRowNum - 8) covers rows 9 through LastRowNum; for example,
                    // LastRowNum 12 gives rows 9 to 12.
                    var rows = Enumerable.Range(9, sheet.LastRowNum - 8).Select(r => sheet.GetRow(r));
                    Assert.Contains(rows, r => r.GetCell(1).StringCellValue == "20" && r.GetCell(2).StringCellValue == "2" && r.GetCell(3).StringCellValue == "40"
                        && r.GetCell(6).StringCellValue == "20" && r.GetCell(7).StringCellValue == "2" && r.GetCell(9).StringCellValue == "1000");
                }
            }
        }

        [Fact]
        public void ReportPlaysTheRecordsBackAndExportsThem()
        {
            var io = new PVFILE_IO_BaseClass();
            // A longer earlier run under the same name leaves no record behind.
            foreach (var run in new[] { new[] { 1f, 2f, 3f }, new[] { 25f, 30f } })
            {
                // Both runs use the same file name, so the second, shorter run is written over the
                // first.
                io.InitFIFO_Write_FILE_Stream("PV_1_0_20240101-120000");
                foreach (float v in run)
                    io.Write_FIFO_DATA(new[] { v, 6f, v * 6 }.SelectMany(f => Enumerable.Reverse(BitConverter.GetBytes(f))).ToArray());
                io.CloseFile();
            }
            using (var report = new PV_Test_Report_Form("PV_1_0_20240101-120000", 0, 30, 6.67, 200, 37, 7.2, 1, "PV_1_0_20240101-120000", 50))
            {
                report.Show();
                for (int k = 0; k < 3; k++) Click(report, "button2_Click");
                FieldInfo stop = typeof(PV_Test_Report_Form).GetField("StopFlag", BindingFlags.Instance | BindingFlags.NonPublic);
                // Polls up to 100 times at 50 ms, about 5 s in all, pumping messages so playback
                // can proceed until StopFlag turns true.
                for (int t = 0; t < 100 && !(bool)stop.GetValue(report); t++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.True((bool)stop.GetValue(report));
                Click(report, "button3_Click");
            }
            // Single requires button3_Click to have written exactly one file into excelExport.
            using (var fs = File.OpenRead(Directory.GetFiles("excelExport").Single()))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // LastRowNum 2 means rows 0 to 2: row 0 plus one row for each record of the second
                // run. A leftover third record from the first run would make it 3.
                Assert.Equal(2, sheet.LastRowNum);
                Assert.Equal(new[] { 25.0, 30.0 }, new[] { 1, 2 }.Select(r => sheet.GetRow(r).GetCell(0).NumericCellValue));
                // 30 * 6 = 180, read from column 2 of the last row.
                Assert.Equal(180.0, sheet.GetRow(2).GetCell(2).NumericCellValue, 3);
            }
        }
    }
}
