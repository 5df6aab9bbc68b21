/*
 * Drives the FTB unit window in-process against a unit made by UnitsTests.Ftb, reading its private
 * controls and fields through reflection. Each test sets values on the unit through the wrapper
 * and opens the window with Open, which first switches the process current directory to a temp
 * folder holding a copy of Link_config.xml. The test then acts on the window, closes it and
 * disconnects the wrapper, and Dispose restores the old directory. Pump runs the message loop so
 * the window's display thread can deliver its updates while the test waits.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZedGraph;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB;

namespace PlatformUI.Tests
{
    // The unit window of an FTB unit against the stand-in unit (127.0.0.3), run from a folder holding Link_config.xml.
    [Collection("units")]
    public class FtbMainFormTests : IDisposable
    {
        /// <summary>
        /// Incremented by each new instance, and xUnit creates one instance per test case, so every
        /// test connects on its own port starting at 47500.
        /// </summary>
        static int port = 47500;
        readonly FTBWapper w = UnitsTests.Ftb(port++);
        readonly string oldDir = Environment.CurrentDirectory;

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails with
        /// NullReferenceException, and a wrong T fails with InvalidCastException.
        /// </summary>
        static T F<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Waits at most 200 rounds of 50 ms, about 10 s, and returns silently on timeout, leaving
        /// the asserts that follow to report the failure.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        FTB_MainForm Open()
        {
            // Every test reuses this one folder, and the copy below overwrites any earlier file.
            var dir = Path.Combine(Path.GetTempPath(), "ftbform");
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Link_config.xml"))) root = Path.GetDirectoryName(root);
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(root, "Link_config.xml"), Path.Combine(dir, "Link_config.xml"), true);
            // Switched before the window is constructed and left that way until Dispose puts the
            // old directory back.
            Environment.CurrentDirectory = dir;
            // The window reaches the unit through FTBObject, which is the same wrapper the test
            // later reads values back from.
            var f = new FTB_MainForm(0, new DeviceObject { DeviceNumber = 1, ServerId = 1, PowerDeviceIp = "127.0.0.3", ConnType = 1, PowerDeviceType = 1, FTBObject = w, OnlineState = true });
            f.Show();
            return f;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
        }

        [Fact]
        public void ShowsUnitAndLiveValuesAndStopsOnClose()
        {
            // Output off and test function 0 before opening, so the window opens on tab page 0
            // (checked below).
            w.SET_TEST_ON_OFF(0);
            w.SET_TEST_FUNCTION(0);
            w.SET_VI_VOLT(12.5f);
            w.SET_VI_CURRENT(2f);
            var f = Open();
            // The display thread changes the window's labels on the UI thread only.
            int ui = Thread.CurrentThread.ManagedThreadId;
            var offUi = new System.Collections.Generic.List<string>();
            foreach (var name in new[] { "lbVolt", "lbPower", "lb_StateInput" })
                F<Control>(f, name).TextChanged += (s, e) => { if (Thread.CurrentThread.ManagedThreadId != ui) offUi.Add(name); };
            Assert.Contains("FTB", F<Control>(f, "lb_Type").Text);
            Assert.Equal("127.0.0.3", F<TextBox>(f, "textBox47").Text);
            // 12.5f is shown with three decimals, "12.500".
            Assert.Equal("12.500", F<TextBox>(f, "textBox15").Text);
            Assert.Equal(0, F<TabControl>(f, "tabControl2").SelectedIndex);
            // Output goes on only after the window is open; Pump then waits for the first chart
            // point in list1, which shows the display thread has polled at least once.
            w.SET_TEST_ON_OFF(1);
            Pump(() => F<PointPairList>(f, "list1").Count > 0);
            Assert.Equal("12.500", F<Control>(f, "lbVolt").Text);
            // 12.5 V × 2 A = 25 W, shown as "25.000".
            Assert.Equal("25.000", F<Control>(f, "lbPower").Text);
            Assert.Equal("ON", F<Control>(f, "lb_StateInput").Text);
            Assert.Equal("Static", F<Control>(f, "lb_StateTestMode").Text);
            // Taken before Close so the thread can be checked afterwards; IsAlive is read right
            // after Close, so closing has to stop the thread before it returns.
            var t = F<Thread>(f, "GetDeviceDisplayThread");
            f.Close();
            Assert.False(t.IsAlive);
            Assert.Empty(offUi);
            // Unit state is reset so later tests on this collection start with output off.
            w.SET_TEST_ON_OFF(0);
            w.DisConnection();
        }

        // Opened on CR mode, the CR page is selected and shows the unit's CR values.
        [Fact]
        public void OpensOnTheUnitsModePageWithItsValues()
        {
            // Test function 1 makes the window open on tab page 1, the CR page.
            w.SET_TEST_FUNCTION(1);
            w.SET_CR_VOLT(33f);
            var f = Open();
            Assert.Equal(1, F<TabControl>(f, "tabControl2").SelectedIndex);
            Assert.Equal("33.000", F<TextBox>(f, "textBox55").Text);
            f.Close();
            w.SET_TEST_FUNCTION(0);
            w.DisConnection();
        }

        /// <summary>
        /// Each row names a set button, one input box on its page, and the wrapper getter that
        /// reads back what the button wrote.
        /// </summary>
        [Theory]
        [InlineData("button7", "textBox15", "GET_VI_VOLT")]
        [InlineData("button8", "textBox55", "GET_CR_VOLT")]
        [InlineData("button6", "textBox39", "GET_CHARGE_CHAR_VOLT")]
        [InlineData("button3", "textBox19", "GET_DISCH_CURRENT")]
        [InlineData("button11", "textBox40", "GET_OVERVOLTAGE_PROTECTION")]
        [InlineData("button13", "textBox48", "GET_DEVICE_GPIB_ADDRESS")]
        [InlineData("button14", "comboBox7", "GET_OUT_VOLT_CURRENT_FIRST")]
        public void ButtonWritesItsSettings(string button, string box, string getter)
        {
            var f = Open();
            var b = F<Button>(f, button);
            ((TabControl)b.Parent.Parent).SelectedTab = (TabPage)b.Parent;
            foreach (var fi in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (fi.GetValue(f) is TextBox t && t.Text == "") t.Text = "1";
            // A combo box gets index 1 and any other box "7", matching the 1 or 7 expected next.
            if (F<Control>(f, box) is ComboBox c) c.SelectedIndex = 1; else F<Control>(f, box).Text = "7";
            b.PerformClick();
            // The getter is found by name; Convert.ToSingle lets getters of other numeric types
            // compare against a float.
            Assert.Equal(box == "comboBox7" ? 1f : 7f, Convert.ToSingle(typeof(FTBWapper).GetMethod(getter).Invoke(w, null)));
            // Every row except button14 must leave the given text in the log box.
            if (button != "button14") Assert.Contains("设置完成", F<RichTextBox>(f, "richTextBox2").Text);
            f.Close();
            w.DisConnection();
        }

        // A refused charging power (over the unit's 3000 W) puts the unit's charging power back in its box.
        [Fact]
        public void RefusedChargePowerShowsTheUnitsChargePower()
        {
            // The unit holds 500 W before opening; after the 5000 W entry is refused, the box
            // shows the unit's 500 as "500.000".
            w.SET_CHARGE_CHAR_POWER(500f);
            var f = Open();
            var b = F<Button>(f, "button6");
            ((TabControl)b.Parent.Parent).SelectedTab = (TabPage)b.Parent;
            F<TextBox>(f, "textBox16").Text = "5000";
            b.PerformClick();
            Assert.Equal("500.000", F<TextBox>(f, "textBox16").Text);
            f.Close();
            w.DisConnection();
        }
    }
}
