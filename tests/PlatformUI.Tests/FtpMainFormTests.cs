/*
 * Drives the FTG unit window (FTP_MainForm) against a unit from UnitsTests.Ftg, using reflection
 * on private members of both the window and the JALVODEXWapper wrapper. Each test instance owns a
 * port, a fresh temp folder made the current directory in the constructor with a copy of
 * Link_config.xml, and the window field f that Open fills. Tests act through Press, toolbar
 * buttons and Reg, then check values read back through wrapper getters, window labels and the log
 * box. Dispose closes the window if it is still open, turns output off, disconnects, restores the
 * directory and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZedGraph;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;

namespace PlatformUI.Tests
{
    // The unit window of an FTG unit against the stand-in unit (127.0.0.2), run from a folder holding Link_config.xml.
    [Collection("units")]
    public class FtpMainFormTests : IDisposable
    {
        /// <summary>
        /// Bumped by each new instance, so every test case gets its own port from 47600 up.
        /// </summary>
        static int port = 47600;
        readonly JALVODEXWapper w = UnitsTests.Ftg(port++);
        readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// A GUID in "N" form (32 hex digits, no hyphens) gives each instance its own folder, so
        /// instances never share or overwrite a config copy.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"))).FullName;
        FTP_MainForm f;

        public FtpMainFormTests()
        {
            w.SET_TEST_ON_OFF(0);
            // Copied without overwrite, which works because the folder is new; the source is taken
            // only from the output folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Link_config.xml"), Path.Combine(dir, "Link_config.xml"));
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            // Every test calls Open, so f is set here; a window the test already closed is
            // skipped.
            if (!f.IsDisposed) f.Close();
            w.SET_TEST_ON_OFF(0);
            w.DisConnection();
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Reads a private field of the current window f, cast to T.
        /// </summary>
        T F<T>(string name) => (T)typeof(FTP_MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        string Text(string name) => F<Control>(name).Text;
        /// <summary>
        /// Calls a private wrapper method by name; the argument types must match its parameters,
        /// hence the (byte)1 casts at the call sites.
        /// </summary>
        object Reg(string m, params object[] a) => typeof(JALVODEXWapper).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, a);

        static void Pump(Func<bool> done)
        {
            // Waits at most 100 rounds of 50 ms, about 5 s, and returns silently so the asserts
            // after it report any timeout.
            for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        void Open()
        {
            f = new FTP_MainForm(0, new DeviceObject { DeviceNumber = 1, ServerId = 1, PowerDeviceIp = "127.0.0.2", ConnType = 1, FTGObject = w, OnlineState = true });
            f.Show();
        }

        // Brings the button's tab pages to the front (a hidden button does not click), then clicks it.
        void Press(string name)
        {
            var b = F<Button>(name);
            // Walks every parent, so a button inside nested tab controls has each enclosing page
            // selected.
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage p) ((TabControl)p.Parent).SelectedTab = p;
            b.PerformClick();
        }

        [Fact]
        public void ShowsLiveValuesSwitchesOutputAndModeAndStopsOnClose()
        {
            // Test function 7 makes the window open on tab page 7, checked below.
            w.SET_TEST_FUNCTION(7);
            w.SET_VI_VOLT(12f);
            w.SET_VI_CURRENT(2f);
            Open();
            // Both polling threads change the window's labels on the UI thread only.
            int ui = Thread.CurrentThread.ManagedThreadId;
            var offUi = new List<string>();
            foreach (var name in new[] { "lbVolt", "lbPower", "lb_StateInput", "lb_StateTestMode", "label10" })
                F<Control>(name).TextChanged += (s, e) => { if (Thread.CurrentThread.ManagedThreadId != ui) offUi.Add(name); };
            Assert.Contains("FTG", Text("lb_Type"));
            Assert.Equal(7, F<TabControl>("tabControl2").SelectedIndex);
            // Pump waits for both the output state and the unit label to arrive, since the polling
            // threads update them asynchronously.
            F<ToolStripButton>("toolStripButton2").PerformClick();
            Pump(() => Text("lb_StateInput") == "ON" && Text("label73") == "Ah");
            Assert.Equal(new[] { "ON", "CHAR", "Ah" }, new[] { Text("lb_StateInput"), Text("lb_StateTestMode"), Text("label73") });
            F<ToolStripButton>("toolStripButton11").PerformClick();
            Pump(() => Text("lb_StateInput") == "OFF");
            // Changing the page writes test function 0 to the unit, which the next line reads
            // back.
            F<TabControl>("tabControl2").SelectedIndex = 0;
            Assert.Equal(0, w.GET_TEST_FUNCTION());
            F<ToolStripButton>("toolStripButton2").PerformClick();
            // 12 V × 2 A = 24 W, shown as "24.000" with the unit label "W".
            Pump(() => Text("lbPower") == "24.000" && Text("label73") == "W");
            Assert.Equal(new[] { "12.000", "2.000", "24.000", "W", "ON", "VI" },
                new[] { Text("lbVolt"), Text("lbCurrent"), Text("lbPower"), Text("label73"), Text("lb_StateInput"), Text("lb_StateTestMode") });
            // Voltage off, power on: the power curve shows, on the second axis beside current.
            F<CheckBox>("checkBox1").Checked = false;
            F<CheckBox>("checkBox4").Checked = true;
            Assert.False(F<LineItem>("curve1").IsVisible);
            Assert.True(F<LineItem>("curve3").IsVisible && F<LineItem>("curve3").IsY2Axis);
            // Both threads are taken before Close, and each must have ended by the time Close
            // returns.
            var threads = new[] { F<Thread>("GetDeviceDisplayThread"), F<Thread>("GetDeviceStateThread") };
            f.Close();
            Assert.DoesNotContain(threads, t => t.IsAlive);
            Assert.Empty(offUi);
        }

        // A protection code shows its label; the code clearing back to 0 hides it again.
        [Fact]
        public void ProtectionLabelHidesWhenTheCodeClears()
        {
            Open();
            // The polling threads idle first, so only these state words reach the labels.
            typeof(FTP_MainForm).GetField("GetDisplaySwitch", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, false);
            // Gives the threads time to notice the switch before the labels are driven directly.
            Thread.Sleep(1200);
            var show = typeof(FTP_MainForm).GetMethod("ChangeDisply", BindingFlags.NonPublic | BindingFlags.Instance);
            // 2 << 11 is 4096, a nonzero word followed by 0; the label must be visible exactly
            // while the word is nonzero.
            foreach (int state in new[] { 2 << 11, 0 })
            {
                show.Invoke(f, new object[] { state, F<DeviceObject>("devObject") });
                Application.DoEvents();
                Assert.Equal(state != 0, F<Control>("lb_StateProtect").Visible);
            }
            // Once cleared, the label is hidden but keeps its last text.
            Assert.Equal("OP", Text("lb_StateProtect"));
        }

        [Fact]
        public void ClearsProtectionAndTriggers()
        {
            // Registers 42 and 36 at address 1 start at 0, so reading 1 from each afterwards shows
            // the two buttons wrote them.
            Reg("SetIntValue", (byte)1, 36, 0);
            Reg("SetIntValue", (byte)1, 42, 0);
            Open();
            F<ToolStripButton>("toolStripButton1").PerformClick();
            F<ToolStripButton>("toolStripButton4").PerformClick();
            // Reg returns boxed values, so they are compared as objects with the boxed 1s.
            Assert.Equal(new object[] { 1, 1 }, new[] { Reg("GetIntDataByAddess", (byte)1, 42), Reg("GetIntDataByAddess", (byte)1, 36) });
            Assert.Contains("触发", Text("richTextBox2"));
        }

        [Theory]
        [InlineData("button7", "textBox15", "GET_VI_VOLT")]
        [InlineData("button8", "textBox17", "GET_CP_POWER")]
        [InlineData("button3", "textBox20", "GET_CR_MAX_VOLT")]
        [InlineData("button4", "textBox24", "GET_RAMP_VOLT_C")]
        [InlineData("button5", "textBox27", "GET_DYNA_CURRENT")]
        [InlineData("button6", "textBox35", "GET_CHARGE_STOP_QUANTITY")]
        [InlineData("button9", "numericUpDown1", "GET_SEQ_RUN_FILE")]
        [InlineData("button1", "numericUpDown2", "GET_WAVE_RUN_FILEID")]
        [InlineData("button11", "textBox40", "GET_OVERVOLTAGE_PROTECTION")]
        [InlineData("button12", "textBox44", "GET_VI_VOLT_DESCENT_SLOPE")]
        [InlineData("button13", "textBox48", "GET_DEVICE_GPIB_ADDRESS")]
        [InlineData("button14", "comboBox7", "GET_OUT_VOLT_CURRENT_FIRST")]
        public void ButtonWritesItsSettings(string button, string box, string getter)
        {
            Open();
            // Only the named input is changed; every other input keeps whatever the window filled
            // in when it opened.
            if (F<Control>(box) is ComboBox c) c.SelectedIndex = 1; else F<Control>(box).Text = "7";
            Press(button);
            Assert.Equal(box == "comboBox7" ? 1f : 7f, Convert.ToSingle(typeof(JALVODEXWapper).GetMethod(getter).Invoke(w, null)));
            // The log box must not contain the given text after the write.
            Assert.DoesNotContain("失败", Text("richTextBox2"));
        }

        [Fact]
        public void CrWriteAfterLoadKeepsCurrentAndResistance()
        {
            // Set before opening, so the window loads them; pressing button3 must write them back
            // unchanged.
            w.SET_CR_MAX_CURRENT(5f);
            w.SET_CR_RISE(12.5f);
            Open();
            Press("button3");
            Assert.Equal(new[] { 5f, 12.5f }, new[] { w.GET_CR_MAX_CURRENT(), w.GET_CR_RISE() });
        }

        [Fact]
        public void OpensSequenceAndWaveEditorsAndHistory()
        {
            var shown = new List<string>();
            // Every 200 ms the last open modal form is recorded by type name and closed, which
            // lets the dialogs opened by Press return; the timer is disposed once both presses
            // finish.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    var d = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                    if (d != null) { shown.Add(d.GetType().Name); d.Close(); }
                };
                timer.Start();
                Open();
                Press("button2");
                Press("button10");
            }
            // The history window opens non-modally, so it stays open and Single requires exactly
            // one of it.
            F<ToolStripButton>("toolStripButton9").PerformClick();
            var h = Application.OpenForms.OfType<Show_Device_History_Form>().Single();
            h.Close();
            // The two dialogs must have appeared in the order their buttons were pressed.
            Assert.Equal(new[] { "SEQ_EDIT_FORM", "CreateNowTestProject" }, shown);
        }
    }
}
