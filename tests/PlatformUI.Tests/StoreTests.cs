using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;

namespace PlatformUI.Tests
{
    // The code keeps its files under Environment.CurrentDirectory: each test runs in its own folder.
    [Collection("CurrentDirectory")]
    public class StoreTests : IDisposable
    {
        readonly string old = Environment.CurrentDirectory;

        public StoreTests()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        public void Dispose()
        {
            string dir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = old;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WaveProjectKeepsItsStepsInOrder()
        {
            TestProjectDBHelper.InertTestProjectName("Wave A");
            int pid = TestProjectDBHelper.GetProjectIdByProjectName("Wave A");
            for (int tag = 6; tag > 0; tag--)
                TestProjectDBHelper.InertTestList(pid, "step" + tag, "attrib" + tag, tag);
            TestProjectDBHelper.UpdateLoopStepCountByProjectId(pid, 3, 6);

            var project = TestProjectDBHelper.GeTestProjectNameByName("Wave A").Single();
            Assert.Equal(3, project.LoopTimes);
            Assert.Equal(new[] { 6, 5, 4, 3, 2, 1 }, TestProjectDBHelper.GeTestListByProjectId(pid).Select(s => s.ItemTag));
            Assert.True(TestProjectDBHelper.GetProjectIdByProjectName("Wave A ") < 1);
        }

        [Fact]
        public void VwFormWritesTheDynamicVoltageProjectFromItsDefaults()
        {
            var names = new ListBox();
            var steps = new DoubleBufferListView();
            using (var form = new VWCar8000_300From(names, steps))
            using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                form.Show();
                ((TabControl)form.Controls.Find("tabControl1", true)[0]).SelectedIndex = 4;
                // Every write ends in a message box: close it (or an error box) when it opens.
                closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray()) f.Close(); };
                closer.Start();
                ((Button)form.Controls.Find("button9", true)[0]).PerformClick();

                int pid = TestProjectDBHelper.GetProjectIdByProjectName("WM80300_EHV05HV动态电压生成");
                var list = TestProjectDBHelper.GeTestListByProjectId(pid);
                Assert.Equal(18, list.Count);
                Assert.Equal(new[] { 2, 3, 1 }, list.Take(3).Select(x => x.ItemTag));
                Assert.Equal("设置电压=450V;延时=500ms", list[3].StepAttrib);
                Assert.Equal(18, steps.Items.Count);
                Assert.Equal("WM80300_EHV05HV动态电压生成", names.Items[0]);
            }
        }

        [Fact]
        public void PvCurveIsAddedReadAndDeleted()
        {
            Assert.True(PV_Line_ListDBHelper.InertPV_Line("O'Neil", 1, 36.5, 8.25, 301.125, 44, 8.75, 2, 1024));
            PV_LineItem line = PV_Line_ListDBHelper.GetPVLine_List().Single();
            Assert.Equal("O'Neil", PV_Line_ListDBHelper.GetPVLine_ById(line.Id).PV_Name);
            Assert.Equal(new float[] { 36.5f, 8.25f, 301.125f, 44, 8.75f, 2, 1024 }, new float[] { line.VMP, line.IMP, line.PMP, line.VOC, line.ISC, line.FillFctor, line.PvLineLen });
            Assert.True(PV_Line_ListDBHelper.Delete_PVLine_ById(line.Id));
            Assert.Empty(PV_Line_ListDBHelper.GetPVLine_List());
        }

        [Fact]
        public void PvRecordsAreWrittenAndReadBack()
        {
            PVFILE_IO_BaseClass io = new PVFILE_IO_BaseClass();
            io.InitFIFO_Write_FILE_Stream("run1");
            io.Write_FIFO_DATA(new byte[] { 1, 2, 3 });
            io.Write_FIFO_DATA(new byte[12]);
            io.CloseFile();

            Assert.True(io.InitFIFO_Read_FILE_Stream(Environment.CurrentDirectory + "\\PV_TEST_Data\\run1.cap"));
            Assert.Equal(new byte[] { 1, 2, 3 }, io.Rrite_FIFO_DATA());
            Assert.Equal(12, io.Rrite_FIFO_DATA().Length);
            Assert.Null(io.Rrite_FIFO_DATA());
            io.CloseFile();
        }
    }
}
