/*
 * Checks the FTG mode-setting forms against units from UnitsTests.Ftg, one port per test. Click
 * shows a form, sets named controls from name/value pairs and presses a button. It returns the
 * form so a test can read its controls before closing it. The written values are then read back
 * with the unit's GET_ methods. Collection "units" runs these tests one at a time with the other
 * classes in that collection.
 */
using System.Windows.Forms;
using Xunit;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;

namespace PlatformUI.Tests
{
    [Collection("units")]
    public class FtgModeFormTests
    {
        static DeviceObject Unit(int port)
        {
            // PowerDeviceType is not set and keeps its default; the unit sits in FTGObject.
            return new DeviceObject { ServerId = 1, PowerDeviceIp = "127.0.0.2", ConnType = 1, FTGObject = UnitsTests.Ftg(port) };
        }

        // Shows the dialog (Load reads the unit), fills the named boxes, clicks the button; returns the form.
        static Form Click(Form f, string button, params string[] nv)
        {
            f.Show();
            // nv holds names and values in turns: { "textBox1", "24" } sets textBox1 to 24; an odd
            // count throws on the last name.
            for (int i = 0; i < nv.Length; i += 2)
            {
                Control c = f.Controls.Find(nv[i], true)[0];
                // A combo box value is an item index and a numeric up-down value a decimal; any
                // other control gets its Text.
                if (c is ComboBox cb) cb.SelectedIndex = int.Parse(nv[i + 1]);
                else if (c is NumericUpDown n) n.Value = decimal.Parse(nv[i + 1]);
                else c.Text = nv[i + 1];
            }
            ((Button)f.Controls.Find(button, true)[0]).PerformClick();
            return f;
        }

        [Fact]
        public void CpWritesItsRegisters()
        {
            var d = Unit(47201);
            Click(new CP_SET_Form(0, d), "button1", "textBox1", "24", "textBox2", "10", "textBox3", "300", "textBox4", "5").Close();
            var g = d.FTGObject;
            // Boxes 1 to 4 map to maximum voltage, maximum current, power and speed.
            Assert.Equal(new float[] { 24, 10, 300, 5 }, new float[] { g.GET_CP_MAX_VOLT(), g.GET_CP_MAX_CURRENT(), g.GET_CP_POWER(), g.GET_CP_SPEED() });
            g.DisConnection();
        }

        [Fact]
        public void CpValueOverTheRangeIsRefusedAndReplacedByTheMaximum()
        {
            var d = Unit(47202);
            // Preset so that an unchanged register can be told apart from a written one.
            d.FTGObject.SET_CP_MAX_VOLT(20f);
            var f = Click(new CP_SET_Form(0, d), "button1", "textBox1", "1000");
            // The form puts the range's upper bound, element 1 of the range array, back into
            // textBox1.
            Assert.Equal(d.FTGObject.GET_CP_MAX_VOLT_RANGER()[1].ToString(), f.Controls.Find("textBox1", true)[0].Text);
            string log = f.Controls.Find("richTextBox1", true)[0].Text;
            Assert.Contains(LanguageText.Get("设置CP最大电压失败", "設定CP最大電壓失敗", "Failed to set CP maximum voltage"), log);
            // Unlike the FTB VI form, this form logs the completion text even after a failure.
            Assert.Contains(LanguageText.Get("设置完成", "設定完成", "Setup complete"), log);
            f.Close();
            // The register keeps the preset 20.
            Assert.Equal(20f, d.FTGObject.GET_CP_MAX_VOLT());
            d.FTGObject.DisConnection();
        }

        [Fact]
        public void IresWritesCurrentAndResistanceToTheirOwnRegisters()
        {
            var d = Unit(47203);
            Click(new IRES_SET_FORM(0, d), "button1", "textBox1", "30", "textBox2", "5", "textBox3", "12.5").Close();
            var g = d.FTGObject;
            // textBox1 goes to the CR maximum voltage, textBox2 to the maximum current and
            // textBox3 to the rise value.
            Assert.Equal(new float[] { 30, 5, 12.5f }, new[] { g.GET_CR_MAX_VOLT(), g.GET_CR_MAX_CURRENT(), g.GET_CR_RISE() });
            g.DisConnection();
        }

        [Fact]
        public void RampWritesItsRegisters()
        {
            var d = Unit(47204);
            Click(new RAMP_SET_Form(0, d), "button1", "textBox1", "10", "textBox2", "20", "textBox3", "15", "textBox4", "2", "textBox5", "3", "textBox6", "4").Close();
            var g = d.FTGObject;
            Assert.Equal(new float[] { 10, 20, 15, 2, 3, 4 }, new[] { g.GET_RAMP_VOLT_A(), g.GET_RAMP_VOLT_B(), g.GET_RAMP_VOLT_C(), g.GET_RAMP_SLOPE_AB(), g.GET_RAMP_SLOPE_BC(), g.GET_RAMP_CURRENT() });
            g.DisConnection();
        }

        [Fact]
        public void DynaWritesModeAndValues()
        {
            var d = Unit(47205);
            // comboBox1 index 2 becomes run mode 2; the seven boxes follow in getter order.
            Click(new DYNA_SET_Form(0, d), "button1", "comboBox1", "2", "textBox1", "12", "textBox2", "24", "textBox3", "1", "textBox4", "2", "textBox5", "50", "textBox6", "60", "textBox7", "3").Close();
            var g = d.FTGObject;
            Assert.Equal(2, g.GET_DYNA_RUN_MODE());
            Assert.Equal(new float[] { 12, 24, 1, 2, 50, 60, 3 }, new[] { g.GET_DYNA_VOLT1(), g.GET_DYNA_VOLT2(), g.GET_DYNA_RISINGSLOPE(), g.GET_DYNA_DESCENTSLOPE(), g.GET_DYNA_PULSEWIDTH1(), g.GET_DYNA_PULSEWIDTH2(), g.GET_DYNA_CURRENT() });
            g.DisConnection();
        }

        [Fact]
        public void ChargeWritesItsRegisters()
        {
            var d = Unit(47206);
            Click(new CHARGE_SET_Form(0, d), "button1", "textBox1", "14.4", "textBox2", "5", "textBox3", "14", "textBox4", "0.5", "textBox5", "20", "textBox6", "7").Close();
            var g = d.FTGObject;
            Assert.Equal(new float[] { 14.4f, 5, 14, 0.5f, 20, 7 }, new float[] { g.GET_CHARGE_CHAR_VOLT(), g.GET_CHARGE_CHAR_CURRENT(), g.GET_CHARGE_STOP_VOLT(), g.GET_CHARGE_STOP_CURRENT(), g.GET_CHARGE_STOP_QUANTITY(), g.GET_CHARGE_STOP_TIMES() });
            g.DisConnection();
        }

        [Fact]
        public void SeqEditorWritesFileHeaderAndSteps()
        {
            var d = Unit(47207);
            var f = new SEQ_EDIT_FORM(0, d);
            f.Show();
            var grid = (DataGridView)f.Controls.Find("dataGridView1", true)[0];
            // Two rows of voltage, current and run time; the file length reads back 2, so only
            // these rows are written.
            grid.Rows.Add("5", "1", "2");
            grid.Rows.Add("12", "2.5", "10");
            // numericUpDown1 is 3, textBox1 gives 4 loops and textBox2 gives link file 0.
            Click(f, "button2", "numericUpDown1", "3", "textBox1", "4", "textBox2", "0").Close();
            var g = d.FTGObject;
            Assert.Equal(new[] { 2, 4, 0 }, new[] { g.GET_SEQ_EDIT_FILELEN(), g.GET_SEQ_EDIT_LOOPS(), g.GET_SEQ_EDIT_LINKFILE() });
            // The step registers hold the second row, the last one written.
            Assert.Equal(new float[] { 12, 2.5f, 10 }, new[] { g.GET_SEQ_EDIT_STEP_VOLT(), g.GET_SEQ_EDIT_STEP_CURRENT(), g.GET_SEQ_EDIT_STEP_RUNTIMES() });
            g.DisConnection();
        }

        [Fact]
        public void PvEditorWritesTheCurveFile()
        {
            var d = Unit(47208);
            var g = d.FTGObject;
            // Both are zeroed first, so the combo indices 1 and 2 read back can only come from the
            // form.
            g.SET_PV_CURVE_STATUTE(0);
            g.SET_PV_FILL_FACTOR(0);
            // The constructor's 4 is the file id read back; the combos give curve statute 1 and
            // fill factor 2.
            Click(new FTP_PV_EDIT_FORM(4, d), "button1", "textBox1", "50", "textBox2", "30", "comboBox1", "1", "comboBox2", "2").Close();
            Assert.Equal(new[] { 4, 1, 2 }, new[] { g.GET_PV_EDIT_FILEID(), g.GET_PV_CURVE_STATUTE(), g.GET_PV_FILL_FACTOR() });
            Assert.Equal(new float[] { 50, 30 }, new[] { g.GET_PV_MAX_POWER(), g.GET_PV_MAX_POWER_VOLT() });
            g.DisConnection();
        }
    }
}
