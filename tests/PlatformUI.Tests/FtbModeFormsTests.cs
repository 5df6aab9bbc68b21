/*
 * Checks the FTB mode-setting forms. Each test builds a device around a unit from UnitsTests.Ftb
 * on its own port, shows a form, fills its text boxes and presses its write button. It then reads
 * the written values back with the unit's GET_ methods. Write returns the form's log text, which
 * tests search for the completion or failure message. Two tests preset a register and enter a bad
 * value to show that the register stays unchanged.
 */
using System.Windows.Forms;
using Xunit;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB;

namespace PlatformUI.Tests
{
    [Collection("units")]
    public class FtbModeFormsTests
    {
        /// <summary>
        /// ConnType 1 and PowerDeviceType 1 give an FTB unit; a distinct port per test keeps each
        /// test on its own unit.
        /// </summary>
        static DeviceObject Unit(int port)
        {
            return new DeviceObject { ServerId = 1, PowerDeviceIp = "127.0.0.3", ConnType = 1, PowerDeviceType = 1, FTBObject = UnitsTests.Ftb(port) };
        }

        /// <summary>
        /// Finds a control by name at any depth; an absent name throws, since index 0 of an empty
        /// array does.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

        // Shows the form (its Load reads the unit), fills the boxes, presses the write button
        static string Write(Form f, string button, params string[] boxes)
        {
            f.Show();
            for (int i = 0; i < boxes.Length; i++) C<TextBox>(f, "textBox" + (i + 1)).Text = boxes[i];
            C<Button>(f, button).PerformClick();
            // The log is read before Close, while the form still holds it.
            string log = C<RichTextBox>(f, "richTextBox1").Text;
            f.Close();
            return log;
        }

        [Fact]
        public void VipFormWritesViSettings()
        {
            var d = Unit(47301);
            var b = d.FTBObject;
            // Presets load power so the form's Load has a value to show in textBox5.
            b.SET_VI_LOAD_POWER(12.5f);
            var f = new VIP_SET_FORM(0, d);
            f.Show();
            // Load writes the value with three decimals: 12.5 shows as 12.500 in a culture that
            // uses a dot.
            Assert.Equal(12.5f.ToString("f3"), C<TextBox>(f, "textBox5").Text);
            Assert.Contains("设置完成", Write(f, "button1", "20", "2", "3", "40", "50", "1", "2", "3", "4", "5", "6"));
            // The getters are listed in box order: textBox1 is VI voltage and textBox11 the
            // load-current descent slope.
            Assert.Equal(new[] { 20f, 2f, 3f, 40f, 50f, 1f, 2f, 3f, 4f, 5f, 6f }, new[] { b.GET_VI_VOLT(), b.GET_VI_CURRENT(),
                b.GET_VI_LOAD_CURRENT(), b.GET_VI_POWER(), b.GET_VI_LOAD_POWER(), b.GET_VI_VOLT_RISING_SLOPE(), b.GET_VI_VOLT_DESCENT_SLOPE(),
                b.GET_VI_CURRENT_RISING_SLOPE(), b.GET_VI_CURRENT_DESCENT_SLOPE(), b.GET_VI_LOAD_CURRENT_RISING_SLOPE(), b.GET_VI_LOAD_CURRENT_DESCENT_SLOPE() });
            b.DisConnection();
        }

        [Fact]
        public void CrFormWritesCrSettings()
        {
            var d = Unit(47302);
            var b = d.FTBObject;
            Assert.Contains("设置完成", Write(new CR_SET_FORM(0, d), "button1", "10", "1", "2", "30", "40", "5", "6"));
            Assert.Equal(new[] { 10f, 1f, 2f, 30f, 40f, 5f, 6f }, new[] { b.GET_CR_VOLT(), b.GET_CR_CURRENT(), b.GET_CR_LOAD_CURRENT(),
                b.GET_CR_POWER(), b.GET_CR_LOAD_POWER(), b.GET_CR_RESI(), b.GET_CR_LOAD_RESI() });
            b.DisConnection();
        }

        [Fact]
        public void CharFormWritesChargeSettings()
        {
            var d = Unit(47303);
            var b = d.FTBObject;
            // Seven boxes: six float settings, and in textBox7 the stop time, which is read back
            // as an integer.
            Write(new CHAR_SET_Form(0, d), "button1", "14.4", "5", "70", "14", "0.5", "20", "360");
            Assert.Equal(new[] { 14.4f, 5f, 70f, 14f, 0.5f, 20f }, new[] { b.GET_CHARGE_CHAR_VOLT(), b.GET_CHARGE_CHAR_CURRENT(),
                b.GET_CHARGE_CHAR_POWER(), b.GET_CHARGE_STOP_VOLT(), b.GET_CHARGE_STOP_CURRENT(), b.GET_CHARGE_STOP_QUANTITY() });
            Assert.Equal(360, b.GET_CHARGE_STOP_TIMES());
            b.DisConnection();
        }

        [Fact]
        public void DishFormWritesDischargeSettings()
        {
            var d = Unit(47304);
            var b = d.FTBObject;
            // Four float settings, then the stop time in textBox5.
            Write(new DISH_SET_FORM(0, d), "button1", "3", "36", "10.5", "8", "120");
            Assert.Equal(new[] { 3f, 36f, 10.5f, 8f }, new[] { b.GET_DISCH_CURRENT(), b.GET_DISCH_POWER(), b.GET_DISCH_STOP_VOLT(), b.GET_DISCH_STOP_QUANTITY() });
            Assert.Equal(120, b.GET_DISCH_STOP_TIMES());
            b.DisConnection();
        }

        [Fact]
        public void RampFormWritesRampSettings()
        {
            var d = Unit(47305);
            var b = d.FTBObject;
            Write(new FTB_RAMP_SET_Form(0, d), "button1", "5", "10", "15", "1", "2", "3", "45");
            Assert.Equal(new[] { 5f, 10f, 15f, 1f, 2f, 3f, 45f }, new[] { b.GET_RAMP_VOLT_A(), b.GET_RAMP_VOLT_B(), b.GET_RAMP_VOLT_C(),
                b.GET_RAMP_SLOPE_AB(), b.GET_RAMP_SLOPE_BC(), b.GET_RAMP_CURRENT(), b.GET_RAMP_POWER() });
            b.DisConnection();
        }

        [Fact]
        public void SeqEditorSavesFile()
        {
            var d = Unit(47306);
            var b = d.FTBObject;
            var f = new FTB_SEQ_EDIT_FORM(0, d);
            f.Show();
            // Set to 3, yet the file length read back is 2, the number of grid rows.
            C<NumericUpDown>(f, "numericUpDown1").Value = 3;
            var g = C<DataGridView>(f, "dataGridView1");
            // Clears any rows Load filled in, so only the two rows below are written.
            g.Rows.Clear();
            g.Rows.Add("1", "2", "3", "4", "5", "6");
            g.Rows.Add("7", "8", "9", "10", "11", "12");
            Assert.Contains("设置完成", Write(f, "button2", "4", "2"));
            // File length 2, loops from textBox1 and link file from textBox2.
            Assert.Equal(new[] { 2, 4, 2 }, new[] { b.GET_SEQ_EDIT_FILELEN(), b.GET_SEQ_EDIT_LOOPS(), b.GET_SEQ_EDIT_LINKFILE() });
            // The step registers hold the last row written, the second one.
            Assert.Equal(new[] { 7f, 8f, 9f, 10f, 11f, 12f }, new[] { b.GET_SEQ_EDIT_STEP_VOLT(), b.GET_SEQ_EDIT_STEP_CURRENT(), b.GET_SEQ_EDIT_STEP_POWER(),
                b.GET_SEQ_EDIT_STEP_LOAD_CURRENT(), b.GET_SEQ_EDIT_STEP_LOAD_POWER(), b.GET_SEQ_EDIT_STEP_RUNTIMES() });
            b.DisConnection();
        }

        [Fact]
        public void RefusedWriteIsLoggedAndNotCompleted()
        {
            var d = Unit(47308);
            d.FTBObject.SET_VI_VOLT(20f);
            // 1000 fails to set: the log names the failure and lacks the completion text.
            string log = Write(new VIP_SET_FORM(0, d), "button1", "1000");
            Assert.Contains("设置电压失败!", log);
            Assert.DoesNotContain("设置完成", log);
            // The preset 20 remains.
            Assert.Equal(20f, d.FTBObject.GET_VI_VOLT());
            d.FTBObject.DisConnection();
        }

        [Fact]
        public void BadEntrySendsNothing()
        {
            var d = Unit(47307);
            var b = d.FTBObject;
            b.SET_DISCH_CURRENT(1f);
            // The third box is not a number. No completion is logged, and the discharge current
            // keeps its preset 1 although its box holds a valid 2, so nothing is sent before all
            // the entries are checked.
            Assert.DoesNotContain("设置完成", Write(new DISH_SET_FORM(0, d), "button1", "2", "36", "x", "8", "120"));
            Assert.Equal(1f, b.GET_DISCH_CURRENT());
            b.DisConnection();
        }
    }
}
