/*
 * Shows the saved connection settings from ConfigSerialzation. On Save it builds a new
 * AppConectionConfig from the controls, stores it and closes. A failure at either step is reported
 * through FormSysMessage and leaves the form open.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 通信设置：编辑并保存 ConfigSerialzation 读取的连接配置（程序启动时读取）
    /// </summary>
    public partial class Connection_Set_Form : Form
    {
        public Connection_Set_Form(MainForm mainForm)
        {
            InitializeComponent();
            this.Owner = mainForm;
        }

        private void Connection_Set_Form_Load(object sender, EventArgs e)
        {
            try
            {
                // Port names are added before the stored name is applied; comboBox2 is not a
                // drop-down list, so its Text can still hold a name the system no longer reports.
                comboBox2.Items.AddRange(SerialPort.GetPortNames());
                AppConectionConfig config = ConfigSerialzation.GetAppConfig();
                // 1 网口(LAN)，其他 串口
                comboBox1.SelectedIndex = config.ConnType == 1 ? 0 : 1;
                textBox1.Text = config.LocalAddress;
                textBox2.Text = config.LocalPort.ToString();
                comboBox2.Text = config.LocalCommName;
                comboBox3.Text = config.LocalCommBute.ToString();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                AppConectionConfig config = new AppConectionConfig();
                // This inverts the load mapping: index 0 (LAN) stores ConnType 1 and the serial
                // entry stores 0, so a stored value other than 0 or 1 comes back as 0 after a
                // save.
                config.ConnType = comboBox1.SelectedIndex == 0 ? 1 : 0;
                config.LocalAddress = textBox1.Text;
                config.LocalPort = int.Parse(textBox2.Text);
                config.LocalCommName = comboBox2.Text;
                config.LocalCommBute = int.Parse(comboBox3.Text);
                ConfigSerialzation.SaveAppConfig(config);
                FormSysMessage.ShowMessage(LanguageText.Get("通信设置已保存，重新启动软件后生效", "通信設定已保存，重新啟動軟體後生效", "Communication settings saved; they take effect after the program restarts"));
                this.Close();
            }
            catch (Exception ex)
            {
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
