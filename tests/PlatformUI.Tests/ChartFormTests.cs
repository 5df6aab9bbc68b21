/*
 * Tests that the history viewer plots and exports a capture file written by PVFILE_IO_BaseClass,
 * and that the wave window plots a live unit and exports its points. Each test gets a fresh temp
 * directory with an excelExport folder as the current directory, so logged files and exports land
 * there and are deleted afterwards. Private fields and handlers are reached through reflection
 * with Field and Call.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Xunit;
using ZedGraph;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;

namespace PlatformUI.Tests
{
    [Collection("units")]
    public class ChartFormTests : IDisposable
    {
        readonly string oldDir = Environment.CurrentDirectory;
        readonly string dir = Path.Combine(Path.GetTempPath(), "charts-" + Guid.NewGuid().ToString("N"));

        public ChartFormTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "excelExport"));
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).GetValue(o);

        static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        /// <summary>
        /// Expects exactly one .xls in excelExport; Single throws if there are none or several.
        /// </summary>
        static HSSFWorkbook Export()
        {
            var file = Directory.GetFiles("excelExport", "*.xls").Single();
            using (var fs = File.OpenRead(file)) return new HSSFWorkbook(fs);
        }

        /// <summary>
        /// Record(12f, 2f) gives 12 bytes: the floats 12, 2 and 24, each with its BitConverter
        /// bytes reversed.
        /// </summary>
        static byte[] Record(float v, float i)
        {
            // As MainForm logs a sample: V, I, V*I as big-endian floats.
            return new[] { v, i, v * i }.SelectMany(f => Enumerable.Reverse(BitConverter.GetBytes(f))).ToArray();
        }

        [Fact]
        public void HistoryViewerPlotsALoggedCaptureAndExportsIt()
        {
            var log = new PVFILE_IO_BaseClass();
            log.InitFIFO_Write_FILE_Stream("FIFO_Data", 1, 100);
            log.Write_FIFO_DATA(Record(12f, 2f));
            log.Write_FIFO_DATA(Record(13f, 3f));
            log.CloseFile();
            var file = Directory.GetFiles(Path.Combine("FIFO_Data", "1")).Single();
            // The file lands in subfolder 1 with a timestamp and SD100 in its name.
            Assert.Matches(@"TestData\d{4}-\d\d-\d\d-\d{6}_SD100\.cap$", file);

            using (var form = new Show_Device_History_Form())
            {
                form.Show();
                // What toolStripButton3 does after its file dialog, with the logged file chosen.
                var arr = Path.GetFileName(file).Replace("TestData", " ").Replace(".cap", " ").Trim().Split('_');
                typeof(Show_Device_History_Form).GetField("_selectFile", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Path.GetFullPath(file));
                form.GetType().GetField("addTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, int.Parse(arr[1].Replace("SD", "")));
                Assert.True(((PVFILE_IO_BaseClass)Field(form, "fifo_obj")).InitFIFO_Read_FILE_Stream(Path.GetFullPath(file)));
                Call(form, "ShowSearchData");
                var volts = (PointPairList)Field(form, "list1");
                // Rounding to 3 decimals absorbs float error in the plotted voltages 12 and 13.
                Assert.Equal(new[] { 12.0, 13.0 }, volts.Select(p => Math.Round(p.Y, 3)));

                Call(form, "button2_Click", form, EventArgs.Empty);
                // The export file is awaited by polling up to 100 × 50 ms = 5 s, plus 200 ms more
                // before it is read.
                for (int t = 0; t < 100 && Directory.GetFiles("excelExport", "*.xls").Length == 0; t++) Thread.Sleep(50);
                Thread.Sleep(200);
                var sheet = Export().GetSheetAt(0);
                // LastRowNum is zero-based, so 2 means three rows; the last holds the second
                // sample, whose cell 3 is its power 13 × 3 = 39.
                Assert.Equal(2, sheet.LastRowNum);
                Assert.Equal(39.0, sheet.GetRow(2).GetCell(3).NumericCellValue, 3);
            }
        }

        [Fact]
        public void WaveWindowPlotsTheUnitLiveAndExportsThePoints()
        {
            // Unit from UnitsTests on port 47201, set to 24 V and 1.5 A with output on.
            var ftg = UnitsTests.Ftg(47201);
            ftg.SET_VI_VOLT(24f);
            ftg.SET_VI_CURRENT(1.5f);
            ftg.SET_TEST_ON_OFF(1);
            var dev = new DeviceObject { FTGObject = ftg, PowerDeviceType = 0, OnOffState = true, OnlineState = true };
            try
            {
                using (var form = new Wave_Show_Form(dev))
                {
                    form.Show();
                    var volts = (PointPairList)Field(form, "list1");
                    // Pumps messages for up to 60 × 50 ms = 3 s so the form's updates can run
                    // until three points exist.
                    for (int t = 0; t < 60 && volts.Count < 3; t++) { Application.DoEvents(); Thread.Sleep(50); }
                    Assert.True(volts.Count >= 3);
                    for (int k = 0; k < 3; k++) Assert.Equal(24.0, volts[k].Y, 3);

                    Call(form, "button1_Click", form, EventArgs.Empty);
                    var sheet = Export().GetSheetAt(0);
                    Assert.True(sheet.LastRowNum >= 3);
                    Assert.Equal(24.0, sheet.GetRow(1).GetCell(1).NumericCellValue, 3);
                    form.Close();
                }
            }
            finally
            {
                // Runs even if an assertion fails, so the unit's output is switched off and its
                // connection dropped.
                ftg.SET_TEST_ON_OFF(0);
                ftg.DisConnection();
            }
        }
    }
}
