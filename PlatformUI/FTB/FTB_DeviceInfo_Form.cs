/*
 * Shows an FTB device's identity text and lets the user edit three groups of settings: protection
 * limits, communication parameters and output priority. On load, every value is read from
 * devObject.FTBObject in one pass and placed in its group's controls, and each combo box takes the
 * device's returned number directly as its selected index. Each group's Write button parses its
 * text fields before sending anything. Protection and priority writes are checked through
 * ModeSetLog, while the communication write logs a single message asking for a device restart.
 * AddRow lays out the label-and-control rows that the designer code builds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    /// <summary>
    /// FTB 设备信息与配置（保护、通信、输出优先），读写方式同 FTB_MainForm 的配置页
    /// </summary>
    public partial class FTB_DeviceInfo_Form : Form
    {
        /// <summary>
        /// The device every handler reads from and writes to, through its FTBObject.
        /// </summary>
        private DeviceObject devObject;

        /// <summary>
        /// Setting Owner to the main form keeps this dialog tied to it; the device is stored for
        /// the load and write handlers.
        /// </summary>
        public FTB_DeviceInfo_Form(MainForm mainForm, DeviceObject devObject)
        {
            InitializeComponent();
            this.Owner = mainForm;
            this.devObject = devObject;
        }

        /// <summary>
        /// Places one label and one input control on row `row` of a group box, 28 pixels per row.
        /// It is called from InitializeComponent, which is why it is static.
        /// </summary>
        private static void AddRow(GroupBox group, int row, string text, Control ctl)
        {
            // The label sits 3 pixels lower than its control (25 against 22) so the text lines up
            // with the box. For row 6, the label is at y 193 and the control at y 190, which ends
            // at 211, just above the Write button at y 215.
            group.Controls.Add(new Label { AutoSize = true, Location = new Point(10, 25 + row * 28), Text = text });
            // Every control gets the same column and size: x 180, width 120, so its right edge is
            // at 300 inside the 310-wide groups.
            ctl.Location = new Point(180, 22 + row * 28);
            ctl.Size = new Size(120, 21);
            group.Controls.Add(ctl);
        }

        private void FTB_DeviceInfo_Form_Load(object sender, EventArgs e)
        {
            // All reads share one try block. If any call throws, the controls after it keep their
            // designer values, and the exception is shown in a message box.
            try
            {
                // The identity lines are joined with the platform newline so the multiline
                // read-only text box shows one field per line. Each label comes from LanguageText
                // in the current language.
                textBox1.Text = string.Join(Environment.NewLine, new string[] {
                    LanguageText.Get("型号: ", "型號: ", "Model: ") + devObject.FTBObject.GET_MACHINE_VERSION(),
                    LanguageText.Get("规格: ", "規格: ", "Specification: ") + devObject.FTBObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS(),
                    LanguageText.Get("序列号: ", "序號: ", "Serial number: ") + devObject.FTBObject.GET_MACHINE_SERIAL_NUMBER(),
                    LanguageText.Get("生产日期: ", "生產日期: ", "Date of manufacture: ") + devObject.FTBObject.GET_MACHINE_MADE_DATA(),
                    LanguageText.Get("厂商: ", "廠商: ", "Company: ") + devObject.FTBObject.GET_MACHINE_COMPANY_NAME(),
                    LanguageText.Get("主板版本: ", "主板版本: ", "Main board version: ") + devObject.FTBObject.GET_MACHINE_MAINBORD_VERSION(),
                    LanguageText.Get("通信板版本: ", "通信板版本: ", "Communication board version: ") + devObject.FTBObject.GET_MACHINE_COMMBORD_VERSION(),
                    LanguageText.Get("IP地址: ", "IP地址: ", "IP address: ") + devObject.FTBObject.GET_DEVICE_IPADDRESS() });

                textBox40.Text = devObject.FTBObject.GET_OVERVOLTAGE_PROTECTION().ToString();
                textBox41.Text = devObject.FTBObject.GET_OVERCURRENT_PROTECTION().ToString();
                textBox7.Text = devObject.FTBObject.GET_OVERPOWER_PROTECTION().ToString();
                textBox42.Text = devObject.FTBObject.GET_LOWVOLTAGE_PROTECTION().ToString();
                // The device's numbers are used as list positions: 0 selects the first item
                // ("Off") and 1 the second ("On"). A value past the item count makes SelectedIndex
                // throw, which lands in the catch below.
                comboBox1.SelectedIndex = devObject.FTBObject.GET_REVERSE_CONNECTION_DETECTION_SWITCH();
                comboBox5.SelectedIndex = devObject.FTBObject.GET_MODE_CHANGE_PROTECTION();
                textBox6.Text = devObject.FTBObject.GET_CONTINUED_LOAD_TIMES().ToString();

                textBox47.Text = devObject.FTBObject.GET_DEVICE_IPADDRESS();
                textBox49.Text = devObject.FTBObject.GET_DEVICE_SUBNETMASK();
                // The baud rate is an index into the designer list, so 0 means 4800 and 3 means
                // 115200. The parity and protocol combos work the same way.
                comboBox6.SelectedIndex = devObject.FTBObject.GET_DEVICE_SERIALBAUDRATE();
                comboBox2.SelectedIndex = devObject.FTBObject.GET_DEVICE_SERIAL_VERIFICATION();
                textBox48.Text = devObject.FTBObject.GET_DEVICE_GPIB_ADDRESS().ToString();
                comboBox3.SelectedIndex = devObject.FTBObject.GET_DEVICE_COMMUNICATION_PROTOCOL();
                textBox50.Text = devObject.FTBObject.GET_DEVICE_MODBUS_ADDRESS().ToString();

                // The output priority index follows the list order: 0 is voltage first and 1 is
                // current first.
                comboBox7.SelectedIndex = devObject.FTBObject.GET_OUT_VOLT_CURRENT_FIRST();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// 写入保护设置
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            try
            {
                // All five numeric fields are parsed before the first write. A bad entry throws
                // here, and no protection value is sent.
                float a = Single.Parse(textBox40.Text);
                float b = Single.Parse(textBox41.Text);
                float c = Single.Parse(textBox7.Text);
                float d = Single.Parse(textBox42.Text);
                int f1 = int.Parse(textBox6.Text);
                // The seven Check calls run one after another and none depends on the previous
                // result, so every setting is attempted. Numeric settings pass their text box and
                // a lazy range getter, taking element [1].
                ModeSetLog.Check(richTextBox1, devObject.FTBObject.SET_OVERVOLTAGE_PROTECTION(a), textBox40, () => devObject.FTBObject.GET_OVERVOLTAGE_PROTECTION_RANGER()[1], "写入保护电压失败!", "寫入保護電壓失敗!", "Write protection voltage failed!");
                ModeSetLog.Check(richTextBox1, devObject.FTBObject.SET_OVERCURRENT_PROTECTION(b), textBox41, () => devObject.FTBObject.GET_OVERCURRENT_PROTECTION_RANGER()[1], "写入保护电流失败!", "寫入保護電流失敗!", "Write protection current failed!");
                ModeSetLog.Check(richTextBox1, devObject.FTBObject.SET_OVERPOWER_PROTECTION(c), textBox7, () => devObject.FTBObject.GET_OVERPOWER_PROTECTION_RANGER()[1], "写入保护功率失败!", "寫入保護功率失敗!", "Write protection power failed!");
                ModeSetLog.Check(richTextBox1, devObject.FTBObject.SET_LOWVOLTAGE_PROTECTION(d), textBox42, () => devObject.FTBObject.GET_LOWVOLTAGE_PROTECTION_RANGER()[1], "写入低压保护失败!", "寫入低壓保護失敗!", "Write low voltage protection failed!");
                // The switch settings pass null for both the text box and the range getter,
                // because a combo index has no range to fall back to.
                ModeSetLog.Check(richTextBox1, devObject.FTBObject.SET_REVERSE_CONNECTION_DETECTION_SWITCH(comboBox1.SelectedIndex), null, null, "写入反接检测失败!", "寫入反接檢測失敗!", "Write reverse connection detection failed!");
                ModeSetLog.Check(richTextBox1, devObject.FTBObject.SET_MODE_CHANGE_PROTECTION(comboBox5.SelectedIndex), null, null, "写入模式改变保护失败!", "寫入模式改變保護失敗!", "Write mode change protection failed!");
                ModeSetLog.Check(richTextBox1, devObject.FTBObject.SET_CONTINUED_LOAD_TIMES(f1), textBox6, () => devObject.FTBObject.GET_CONTINUED_LOAD_TIMES_RANGER()[1], "写入输出时间失败!", "寫入輸出時間失敗!", "Write output time failed!");
                // The completion line is logged after all seven checks, whatever they returned.
                ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// 写入通信设置
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            try
            {
                // Both addresses are parsed first, so non-numeric text throws before any
                // communication setting is changed.
                int gpibadd = int.Parse(textBox48.Text);
                int modadd = int.Parse(textBox50.Text);
                // The settings are sent in a fixed order: IP, mask, baud index, parity index,
                // GPIB, protocol index, Modbus address. Combo values go out as their list
                // positions.
                devObject.FTBObject.SET_DEVICE_IPADDRESS(textBox47.Text);
                devObject.FTBObject.SET_DEVICE_SUBNETMASK(textBox49.Text);
                devObject.FTBObject.SET_DEVICE_SERIALBAUDRATE(comboBox6.SelectedIndex);
                devObject.FTBObject.SET_DEVICE_SERIAL_VERIFICATION(comboBox2.SelectedIndex);
                devObject.FTBObject.SET_DEVICE_GPIB_ADDRESS(gpibadd);
                devObject.FTBObject.SET_DEVICE_COMMUNICATION_PROTOCOL(comboBox3.SelectedIndex);
                devObject.FTBObject.SET_DEVICE_MODBUS_ADDRESS(modadd);
                // This message is added once all seven calls return without throwing. It asks for
                // a restart rather than calling Done.
                ModeSetLog.Add(richTextBox1, LanguageText.Get("设置完成,请重新启动设备", "設定完成，請重新啟動設備", "Setup complete, please restart the device!"), Color.Black);
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// 写入输出优先
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the priority index is written, and the completion line follows only when
                // Check returns true.
                if (ModeSetLog.Check(richTextBox1, devObject.FTBObject.SET_OUT_VOLT_CURRENT_FIRST(comboBox7.SelectedIndex), null, null, "写入输出优先失败!", "寫入輸出優先失敗!", "Write output priority failed!"))
                    ModeSetLog.Done(richTextBox1);
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
