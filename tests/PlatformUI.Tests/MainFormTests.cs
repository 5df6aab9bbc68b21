using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;

namespace PlatformUI.Tests
{
    // MainForm keeps static dictionaries that may be filled once per process: one window serves
    // every test, in the order the jobs happen.
    [Collection("units")]
    public class MainFormTests
    {
        static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        static void Pump(Func<bool> done, int ms)
        {
            for (int t = 0; t < ms / 50 && !done(); t++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        // The language menu saves the language, and Program.Main reads it at the next start: each
        // start runs the program in a new domain with its own config file.
        [Fact]
        public void SavedLanguageIsReadAtTheNextStart()
        {
            string Start(string menu)
            {
                var bin = AppDomain.CurrentDomain.BaseDirectory;
                var domain = AppDomain.CreateDomain("PlatformUI", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "PlatformUI.exe.config") });
                var run = new Thread(() => domain.ExecuteAssembly(Path.Combine(bin, "PlatformUI.exe")));
                run.Start();
                domain.SetData("menu", menu);
                for (int t = 0; t < 100 && domain.GetData("caption") == null; t++)
                {
                    Thread.Sleep(100);
                    domain.DoCallBack(InProgram);
                }
                Assert.True(run.Join(10000));
                var caption = (string)domain.GetData("caption");
                AppDomain.Unload(domain);
                return caption;
            }
            Assert.Equal("电源产品管理平台", Start("英语EnglishToolStripMenuItem_Click"));
            Assert.Equal("Power Product Management Platform", Start("中文ChineseToolStripMenuItem_Click"));
            Assert.Equal("电源产品管理平台", Start(null));
        }

        // In the program's domain: reads the caption, uses the language menu and closes the window
        // (without its FormClosing handler, which ends the process).
        static void InProgram()
        {
            var form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
            if (form == null) return;
            form.Invoke((MethodInvoker)delegate
            {
                AppDomain.CurrentDomain.SetData("caption", form.Text);
                if (AppDomain.CurrentDomain.GetData("menu") is string menu) Call(form, menu, form, EventArgs.Empty);
                form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), form, "MainForm_FormClosing");
                form.Close();
            });
        }

        [Fact]
        public void SearchStartLogSetVoltageAndDisconnect()
        {
            string oldDir = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "main-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var root = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var f in new[] { "Link_config.xml", "AppConectionConfig.xml" })
                File.Copy(Path.Combine(root, f), Path.Combine(dir, f));
            Environment.CurrentDirectory = dir;
            XmlReadWriteClass.SetXmlAttributeValueByXPath("Link_config.xml", "//root//SearchAddress", "Ip", "127.0.0.1");
            XmlReadWriteClass.SetXmlAttributeValueByXPath("Link_config.xml", "//root//FIFO_Speed", "Speed", "0");
            // Both units start off, the FTG unit in RAMP mode and the FTB unit in PV-SIM, which
            // its tile's list does not hold (earlier tests share the stand-in).
            var g = UnitsTests.Ftg(47801);
            var b = UnitsTests.Ftb(47802);
            g.SET_TEST_ON_OFF(0); g.SET_TEST_FUNCTION(4); g.DisConnection();
            b.SET_TEST_ON_OFF(0); b.SET_TEST_FUNCTION(7); b.DisConnection();
            var form = new MainForm();
            // The search, display and state threads change the window's texts on the UI thread only.
            int ui = Thread.CurrentThread.ManagedThreadId;
            var offUi = new System.Collections.Generic.List<string>();
            void Watch(Control c) => c.TextChanged += (s, e) => { if (Thread.CurrentThread.ManagedThreadId != ui) offUi.Add(c.Name); };
            try
            {
                form.Show();
                Watch((Control)Field(form, "label1"));
                // The search button asks for the server id in a modal dialog first: close it unchanged.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += delegate { Application.OpenForms.OfType<Search_ServerID_Set_Form>().FirstOrDefault()?.Close(); };
                timer.Start();
                Call(form, "toolStripButton1_Click", form, EventArgs.Empty);
                timer.Dispose();
                Pump(() => Field(form, "_deviceObj") is DeviceObject[] d && d.Length == 2 && form.Controls.Find("lb_Volt1", true).Length == 2, 8000);
                var units = (DeviceObject[])Field(form, "_deviceObj");
                Assert.Equal(new[] { 0, 1 }, units.Select(u => u.PowerDeviceType));
                Assert.All(units, u => Assert.True(u.OnlineState));

                // Each tile lists its unit type's modes and shows the unit's mode (PV-SIM has no
                // item: none is selected, the mode label names it); a pick on the FTB tile sends
                // the FTB code (Wave = 6), which the mode label then reads.
                var tiles = (CH_TitleDisplayControl[])Field(form, "ch_titleControls");
                foreach (var tile in tiles)
                    foreach (var name in new[] { "lb_Volt1", "lb_temp2", "lb_capa1" })
                        Watch(tile.Controls.Find(name, false)[0]);
                var ftgModes = (ComboBox)tiles[0].Controls.Find("comboBox3", false)[0];
                var ftbModes = (ComboBox)tiles[1].Controls.Find("comboBox3", false)[0];
                var ftbMode = tiles[1].Controls.Find("lb_temp2", false)[0];
                Assert.Equal(new[] { "RAMP", "" }, new[] { ftgModes.Text, ftbModes.Text });
                Assert.Equal("DYNA", ftgModes.Items[5]);
                Pump(() => ftbMode.Text == "PV-SIM", 3000);
                Assert.Equal("PV-SIM", ftbMode.Text);
                ftbModes.SelectedIndex = 6;
                Call(tiles[1], "comboBox3_SelectionChangeCommitted", ftbModes, EventArgs.Empty);
                Assert.Equal(6, units[1].FTBObject.GET_TEST_FUNCTION());
                Pump(() => ftbMode.Text == "Wave", 3000);
                Assert.Equal("Wave", ftbMode.Text);

                // English reaches the tiles' buttons and windows opened after the switch.
                Call(form, "英语EnglishToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal("Start", tiles[0].Controls.Find("button5", false)[0].Text);
                using (var history = new Show_Device_History_Form())
                    Assert.Equal("History Data", history.Text);
                // The FTB tile's unit window (modal): a timer reads a page's and a button's texts and closes it.
                string[] ftbTexts = null;
                using (var close = new System.Windows.Forms.Timer { Interval = 300 })
                {
                    close.Tick += delegate
                    {
                        var ftb = Application.OpenForms.OfType<Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB.FTB_MainForm>().FirstOrDefault();
                        if (ftb == null || ftbTexts != null) return;
                        ftbTexts = new[] { "tabPage2", "button7" }.Select(n => ftb.Controls.Find(n, true)[0].Text).ToArray();
                        ftb.Close();
                    };
                    close.Start();
                    Call(form, "MainForm_ShowDeviceInfoEvent", 1);
                }
                Assert.Equal(new[] { "Device Information", "Set" }, ftbTexts);
                Call(form, "中文ChineseToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal("启动", tiles[0].Controls.Find("button5", false)[0].Text);

                // A tile's mode event switches the unit (VI), and its set-voltage event reaches it.
                Call(form, "MainForm_SetTestModeEvent", 0, 0);
                Call(form, "MainForm_SetTestModeEvent", 1, 0);
                Assert.Equal(0, units[0].FTGObject.GET_TEST_FUNCTION());
                Assert.Equal(0, units[1].FTBObject.GET_TEST_FUNCTION());
                Call(form, "MainForm_SetVoltEvent", 0, 15f);
                Assert.Equal(15f, units[0].FTGObject.GET_VI_VOLT());

                // Start: output goes on and a capture is logged while it is on (the start waits
                // for the state poll to see ON): stop after its first record.
                Call(form, "MainForm_StartTestEvent", 0);
                var capDir = Path.Combine("FIFO_Data", "1");
                Pump(() => Directory.Exists(capDir) && Directory.GetFiles(capDir, "TestData*_SD100.cap").Any(f => new FileInfo(f).Length > 24), 5000);
                Call(form, "MainForm_StopTestEvent", 0);
                var cap = Directory.GetFiles(capDir, "TestData*_SD100.cap").Single();
                var reader = new PVFILE_IO_BaseClass();
                // The display thread closes the capture on its first pass after the unit is off;
                // on a loaded machine its first record may come later still.
                byte[] first = null;
                Pump(() =>
                {
                    if (reader.InitFIFO_Read_FILE_Stream(cap)) { first = reader.Read_FIFO_DATA(); reader.CloseFile(); }
                    return first != null;
                }, 8000);
                Assert.NotNull(first);
                Assert.Equal(15f, BitConverter.ToSingle(first.Take(4).Reverse().ToArray(), 0));

                // Disconnect closes both units and removes their tiles. The poll threads finish a
                // pass already begun with the closed units (and report it): let them idle first.
                form.GetType().GetField("GetDisplaySwitch", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
                Thread.Sleep(500);
                Call(form, "toolStripButton6_Click", form, EventArgs.Empty);
                Assert.All(units, u => Assert.False(u.OnlineState));
                Assert.Empty(form.Controls.Find("lb_Volt1", true));
                Assert.Empty(offUi);
            }
            finally
            {
                // Closing MainForm ends the process (Environment.Exit), and aborting its poll threads
                // shows a message box: with the units disconnected the threads only idle, and they
                // no longer keep the process alive.
                form.GetType().GetField("GetDisplaySwitch", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
                ((Thread)Field(form, "GetDeviceDisplayThread")).IsBackground = true;
                ((Thread)Field(form, "GetDeviceStateThread")).IsBackground = true;
                form.Hide();
                Environment.CurrentDirectory = oldDir;
            }
        }
    }
}
