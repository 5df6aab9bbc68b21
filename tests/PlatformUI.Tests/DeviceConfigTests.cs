/*
 * Drives the FTG and FTB configuration dialogs against test units: Open builds a DeviceObject of
 * the given type, shows the matching form and keeps the unit wrapper in Tag; the tests fill
 * controls by field name and click the write buttons, then read each setting straight from the
 * unit with its GET_ method. Close shuts the form and disconnects whatever wrapper Tag holds.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB;

namespace PlatformUI.Tests
{
    // MainForm's unit configuration dialogs (it is only their owner: null here) against the stand-in units.
    [Collection("units")]
    public class DeviceConfigTests
    {
        static Form Open(int type, int port)
        {
            var d = new DeviceObject { ServerId = 1, ConnType = 1, PowerDeviceType = type };
            // Type 0 is an FTG with DeviceConfigForm; any other type is an FTB with
            // FTB_DeviceInfo_Form.
            if (type == 0) d.FTGObject = UnitsTests.Ftg(port);
            else d.FTBObject = UnitsTests.Ftb(port);
            Form f = type == 0 ? new DeviceConfigForm(null, d) : (Form)new FTB_DeviceInfo_Form(null, d);
            f.Tag = type == 0 ? (object)d.FTGObject : d.FTBObject;
            f.Show();
            return f;
        }

        static void Close(Form f)
        {
            f.Close();
            // Reflection lets one helper disconnect either wrapper type.
            f.Tag.GetType().GetMethod("DisConnection").Invoke(f.Tag, null);
        }

        static Control C(Form f, string name) => (Control)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        // Combo boxes are picked by the text the user sees.
        static void Set(Form f, params string[] nv)
        {
            // Arguments come in name, value pairs: "comboBox6", "115200" selects that text, and a
            // text box gets the value as its Text; text missing from a list gives index -1, an
            // empty selection.
            for (int i = 0; i < nv.Length; i += 2)
                if (C(f, nv[i]) is ComboBox cb) cb.SelectedIndex = cb.FindStringExact(nv[i + 1]);
                else C(f, nv[i]).Text = nv[i + 1];
        }

        /// <summary>
        /// Joins the GET_ results with spaces, e.g. "30 5 500 ..." for the protection getters.
        /// </summary>
        static string Get(object w, params string[] names) =>
            string.Join(" ", names.Select(n => w.GetType().GetMethod("GET_" + n).Invoke(w, null)));

        [Theory]
        [InlineData(0, "MODE_CHANGE_PROTECTION_TIMES", "4 1")]
        [InlineData(1, "CONTINUED_LOAD_TIMES", "3 0")]
        public void ConfigurationWrittenReadsBackFromTheUnit(int type, string times, string baudAndScpi)
        {
            // Ports 47701 and 47702 keep the two theory cases on separate units.
            var f = Open(type, 47701 + type);
            Assert.Contains(type == 0 ? "FTG" : "FTB", C(f, "textBox1").Text);
            Set(f, "textBox40", "30", "textBox41", "5", "textBox7", "500", "textBox42", "2", "textBox6", "3", "textBox49", "255.255.0.0",
                "comboBox6", "115200", "textBox48", "9", "comboBox3", "SCPI", "textBox50", "6");
            foreach (var n in new[] { "comboBox1", "comboBox5", "comboBox2", "comboBox7" }) ((ComboBox)C(f, n)).SelectedIndex = 1;
            foreach (var b in new[] { "button11", "button13", "button14" }) ((Button)C(f, b)).PerformClick();
            // 30, 5, 500 and 2 come from the text boxes, the two 1s match the combo boxes moved to
            // index 1, and the closing 3 matches textBox6's value.
            Assert.Equal("30 5 500 2 1 1 3", Get(f.Tag, "OVERVOLTAGE_PROTECTION", "OVERCURRENT_PROTECTION", "OVERPOWER_PROTECTION", "LOWVOLTAGE_PROTECTION",
                "REVERSE_CONNECTION_DETECTION_SWITCH", "MODE_CHANGE_PROTECTION", times));
            // The same 115200 and SCPI choices read back as "4 1" on an FTG and "3 0" on an FTB.
            Assert.Equal("255.255.0.0 1 9 6 1 " + baudAndScpi, Get(f.Tag, "DEVICE_SUBNETMASK", "DEVICE_SERIAL_VERIFICATION", "DEVICE_GPIB_ADDRESS",
                "DEVICE_MODBUS_ADDRESS", "OUT_VOLT_CURRENT_FIRST", "DEVICE_SERIALBAUDRATE", "DEVICE_COMMUNICATION_PROTOCOL"));
            Assert.DoesNotContain(LanguageText.Get("失败", "失敗", "failed"), C(f, "richTextBox1").Text);
            Close(f);
        }

        [Fact]
        public void RefusedProtectionIsReplacedByTheMaximumInRed()
        {
            var f = Open(0, 47703);
            var g = (JALVODEXWapper)f.Tag;
            g.SET_OVERVOLTAGE_PROTECTION(30f);
            Set(f, "textBox40", "1000");
            ((Button)C(f, "button11")).PerformClick();
            // 1000 is refused, so the box now shows the range maximum, element 1 of the range,
            // while the unit keeps the 30 set before.
            Assert.Equal(g.GET_OVERVOLTAGE_PROTECTION_RANGER()[1].ToString(), C(f, "textBox40").Text);
            Assert.Equal(30f, g.GET_OVERVOLTAGE_PROTECTION());
            var r = (RichTextBox)C(f, "richTextBox1");
            string msg = LanguageText.Get("写入保护电压失败!", "寫入保護電壓失敗!", "Write protection voltage failed!");
            Assert.Equal(msg, r.Lines[0]);
            r.Select(0, msg.Length);
            // The failure line is the first log line and is coloured red.
            Assert.Equal(Color.Red.ToArgb(), r.SelectionColor.ToArgb());
            Close(f);
        }
    }
}
