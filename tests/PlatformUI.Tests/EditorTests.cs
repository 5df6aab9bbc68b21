/*
 * Drives the test-project editor form and the ISO 16750 form through their private handlers, and
 * answers the dialogs they open with the Dialogs helper. Each test runs in a new temporary working
 * directory, which Dispose deletes after restoring the old one. NewProject, Edit and Rows build on
 * the reflection helpers Get and Call. A test calls d.Enter before each handler that opens a step
 * or name dialog, because Enter sets what the next dialog receives. Download tests connect the
 * editor to a unit from UnitsTests.Ftg and disconnect it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace PlatformUI.Tests
{
    // Answers the dialogs a handler opens, from a timer that runs inside their modal loop: a message
    // box is recorded and closed; another dialog gets Fill once, then is closed if still open.
    sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// Text of each message box, in the order they appeared; tests compare the whole list, so
        /// an extra or a missing box fails them.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        public Action<Form> Fill;
        /// <summary>
        /// A WinForms timer ticks through the message loop, so it keeps firing on the UI thread
        /// inside a modal dialog's own loop.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };
        /// <summary>
        /// Dialogs that already got Fill; a dialog met a second time is closed instead of filled
        /// again.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();

        public Dialogs()
        {
            timer.Tick += delegate
            {
                // The last open form is taken as the newest one, the dialog a handler has just
                // opened.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault();
                // Non-modal forms, such as the editor itself, are left alone.
                if (f == null || !f.Modal) return;
                // A form whose type has the private field msgbox_text is treated as a message box.
                var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null) { Messages.Add((string)text.GetValue(f)); f.Close(); }
                else if (seen.Add(f)) Fill(f);
                else f.Close();
            };
            timer.Start();
        }

        // Fills a step or name dialog's boxes in order and presses OK.
        public void Enter(params string[] values)
        {
            // Replaces Fill, so one Enter answers every later dialog until the next Enter; call it
            // before the handler that opens the dialog.
            Fill = f =>
            {
                // Value i goes to textBox(i+1): Enter("100", "20") sets textBox1 to 100 and
                // textBox2 to 20.
                for (int i = 0; i < values.Length; i++) f.Controls["textBox" + (i + 1)].Text = values[i];
                // Pressed after this tick: a message box it opens needs the timer again.
                f.BeginInvoke((Action)((Button)f.Controls["button1"]).PerformClick);
            };
        }

        public void Dispose() => timer.Dispose();
    }

    [Collection("units")]
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// The current directory is process-wide, so the old one is kept here and restored in
        /// Dispose.
        /// </summary>
        readonly string oldDir = Environment.CurrentDirectory;
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly Dialogs d = new Dialogs();

        /// <summary>
        /// Relative paths the editor uses resolve inside the temporary directory, so tests do not
        /// share files.
        /// </summary>
        public EditorTests() => Environment.CurrentDirectory = dir;

        public void Dispose()
        {
            d.Dispose();
            // Undoes the language change the ISO 16750 test makes, since later tests share the
            // setting.
            Settings.Default.DefaultLanguage = "zh-CN";
            // Restored before the delete, since Windows will not delete a directory that is a
            // process's current directory.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name throws, because GetField then
        /// returns null.
        /// </summary>
        static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>
        /// Invokes a private event handler with a null sender and null event arguments; this fits
        /// only handlers that take two parameters.
        /// </summary>
        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, null });

        static CreateNowTestProject Editor(DeviceObject dev)
        {
            var form = new CreateNowTestProject(dev);
            form.Show();
            return form;
        }

        // New project through AddProjectNameForm, selected, with steps added from listBox1 (by index).
        CreateNowTestProject NewProject(DeviceObject dev, string name, params int[] kinds)
        {
            var form = Editor(dev);
            d.Enter(name);
            Call(form, "button1_Click");
            // Selects the first listed project, the new one here, so the steps added below go to
            // it.
            Get<ListBox>(form, "listBox2").SelectedIndex = 0;
            foreach (int k in kinds)
            {
                // A kind is an index into listBox1; double-clicking adds that entry as a step row.
                Get<ListBox>(form, "listBox1").SelectedIndex = k;
                Call(form, "listBox1_DoubleClick");
            }
            return form;
        }

        static ListView Steps(CreateNowTestProject form) => Get<ListView>(form, "doubleBufferListView1");

        static void Edit(CreateNowTestProject form, int row)
        {
            // The double-click handler edits the selected row, so the row is selected first; its
            // dialog gets the values of the last Enter.
            Steps(form).Items[row].Selected = true;
            Call(form, "doubleBufferListView1_DoubleClick");
        }

        static DeviceObject Ftg(int port)
        {
            // PowerDeviceType 0 pairs the device with an FTG unit from UnitsTests.Ftg on the given
            // port.
            return new DeviceObject { FTGObject = UnitsTests.Ftg(port), PowerDeviceType = 0 };
        }

        /// <summary>
        /// One string per row: the sub-item texts and the row's Tag joined by '|', so two row sets
        /// are equal only if their texts and tags match.
        /// </summary>
        static string[] Rows(CreateNowTestProject form) => Steps(form).Items.Cast<ListViewItem>()
            .Select(r => string.Join("|", r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)) + "|" + r.Tag).ToArray();

        [Fact]
        public void SavedProjectReopensWithItsSteps()
        {
            string[] rows;
            // Steps at listBox1 indices 5 and 4, added in that order.
            using (var form = NewProject(null, "P1", 5, 4))
            {
                // Answers the dialog that editing row 0 opens with 5.
                d.Enter("5");
                Edit(form, 0);
                rows = Rows(form);
                // Saves the project; the only message box expected is the success one.
                Call(form, "button11_Click");
            }
            Assert.Equal(new[] { "设置成功" }, d.Messages);
            // Row 0 ends with its edited text and Tag 6.
            Assert.EndsWith("|延时=5s|6", rows[0]);
            using (var form = Editor(null))
            {
                // A new editor with no device lists the saved project; selecting it loads its rows
                // again.
                Get<ListBox>(form, "listBox2").SelectedItem = "P1";
                Assert.Equal(rows, Rows(form));
            }
        }

        [Fact]
        public void Iso16750StepsWrittenUnderTraditionalChineseDownload()
        {
            // The project name and the messages checked below are in simplified Chinese even under
            // this language.
            Settings.Default.DefaultLanguage = "zh-CHT";
            var dev = Ftg(47301);
            try
            {
                using (var form = Editor(dev))
                using (var iso = new ISO16750Form(Get<ListBox>(form, "listBox2"), Get<DoubleBufferListView>(form, "doubleBufferListView1")))
                {
                    iso.Show();
                    Call(iso, "button6_Click");
                    string name = "ISO16750_供电电压缓降和缓升_12V_16";
                    Assert.Equal(name, Get<ListBox>(form, "listBox2").Items[0]);
                    int pid = TestProjectDBHelper.GetProjectIdByProjectName(name);
                    // The stored steps' tags, in order, for the six steps button6_Click writes.
                    Assert.Equal(new[] { 2, 1, 3, 1, 3, 1 }, TestProjectDBHelper.GeTestListByProjectId(pid).Select(s => s.ItemTag));
                    Assert.Equal(6, Steps(form).Items.Count);
                    Get<ListBox>(form, "listBox2").SelectedIndex = 0;
                    // Downloads the selected project to the unit.
                    Call(form, "button10_Click");
                }
                Assert.Equal(new[] { "设置成功！", "下载完成" }, d.Messages);
            }
            finally { dev.FTGObject.DisConnection(); }
        }

        [Fact]
        public void DownloadSendsTheProjectToTheUnitWhichSavesIt()
        {
            var dev = Ftg(47302);
            try
            {
                using (var form = NewProject(dev, "Wave1", 0))
                {
                    // 100 is outside 0~80, so a message box is recorded and closed; the already
                    // filled dialog is then closed on a later tick, and the row is left unchanged.
                    d.Enter("100", "20");
                    Edit(form, 0);
                    // A valid pair: row 0 gets 12.5 V and 20 ms.
                    d.Enter("12.5", "20");
                    Edit(form, 0);
                    Assert.Equal("设置电压=12.5V;延时=20ms", Steps(form).Items[0].SubItems[2].Text);
                    // Save, then download, then button15, which the fourth expected message shows
                    // as a save on the unit.
                    Call(form, "button11_Click");
                    Call(form, "button10_Click");
                    Call(form, "button15_Click");
                }
                Assert.Equal(new[] { "输入值超出范围(0~80)", "设置成功", "下载完成", "保存成功" }, d.Messages);
                var m = new ModbusUDPHelper();
                // Opens a Modbus UDP link to port 47303 with the addresses and ports given.
                Assert.True(m.Open("127.0.0.1", 47303, "127.0.0.2", 7000));
                int[] saved = new int[1];
                // Reads one register with Modbus function 3 (read holding registers); a 1 there
                // shows the unit stored the project.
                m.SendFc3(1, 300, 1, ref saved);
                m.Close();
                Assert.Equal(1, saved[0]);
            }
            finally { dev.FTGObject.DisConnection(); }
        }
    }
}
