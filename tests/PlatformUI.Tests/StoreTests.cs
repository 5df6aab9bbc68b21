/*
 * Tests the VWCar8000_300From form against real files. Each test gets a new temporary folder as
 * current directory, so the project store starts empty and nothing outlasts the test. The first
 * test saves the default project through the form, then reads it back through TestProjectDBHelper
 * and through the list controls passed in. The other two call the curve-preview handlers by
 * reflection and check the points left in list1.
 */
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
        /// <summary>
        /// The directory in force before the test, put back in Dispose.
        /// </summary>
        readonly string old = Environment.CurrentDirectory;

        public StoreTests()
        {
            // A new GUID-named folder under the temp path; CreateDirectory returns it, and its
            // full path becomes current.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        public void Dispose()
        {
            string dir = Environment.CurrentDirectory;
            // Restored before the delete, since Windows refuses to remove a folder that is a
            // process's current directory.
            Environment.CurrentDirectory = old;
            Directory.Delete(dir, true);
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
                // Started before the click, because PerformClick returns only after the modal box
                // it opens has been closed.
                closer.Start();
                ((Button)form.Controls.Find("button9", true)[0]).PerformClick();

                // Read from the store rather than from the form, so the assertions show the save
                // reached the new folder.
                int pid = TestProjectDBHelper.GetProjectIdByProjectName("WM80300_EHV05HV动态电压生成");
                var list = TestProjectDBHelper.GeTestListByProjectId(pid);
                Assert.Equal(18, list.Count);
                // The fourth step sets 450 V with a 500 ms delay; the form also fills the passed
                // list view with all 18 steps, and the empty store makes the new project the first
                // name.
                Assert.Equal(new[] { 2, 3, 1 }, list.Take(3).Select(x => x.ItemTag));
                Assert.Equal("设置电压=450V;延时=500ms", list[3].StepAttrib);
                Assert.Equal(18, steps.Items.Count);
                Assert.Equal("WM80300_EHV05HV动态电压生成", names.Items[0]);
            }
        }

        // Each ramp of the preview takes its count from its own duration box: one under 1000 ms
        // counts as 1, not 0, so no point is NaN.
        [Fact]
        public void VwPreviewWithAShortSecondDurationHasNoNaNPoint()
        {
            using (var form = new VWCar8000_300From(new ListBox(), new DoubleBufferListView()))
            {
                form.Show();
                // Set before the click so the preview reads a second-ramp duration under 1000 ms.
                form.Controls.Find("textBox2", true)[0].Text = "500";
                const System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // Called directly with a null sender; the handler rebuilds list1.
                typeof(VWCar8000_300From).GetMethod("button1_Click", own).Invoke(form, new object[] { null, EventArgs.Empty });
                var points = (ZedGraph.PointPairList)typeof(VWCar8000_300From).GetField("list1", own).GetValue(form);
                Assert.NotEmpty(points);
                Assert.DoesNotContain(points, p => double.IsNaN(p.Y));
            }
        }

        // The start-up curve's rise, hold and decay follow the first hold at V1 along the time axis.
        [Fact]
        public void VwStartUpPreviewRunsForwardInTime()
        {
            using (var form = new VWCar8000_300From(new ListBox(), new DoubleBufferListView()))
            {
                form.Show();
                const System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                typeof(VWCar8000_300From).GetMethod("button16_Click", own).Invoke(form, new object[] { null, EventArgs.Empty });
                var points = (ZedGraph.PointPairList)typeof(VWCar8000_300From).GetField("list1", own).GetValue(form);
                Assert.True(points.Count > 1001);
                // Zip pairs each point with the one before it, so every X step must be zero or
                // positive.
                Assert.All(points.Skip(1).Zip(points, (p, before) => p.X - before.X), step => Assert.True(step >= 0));
            }
        }
    }
}
