namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    partial class DeviceConfigForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.TextBox textBox47;
        private System.Windows.Forms.TextBox textBox49;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox textBox48;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.TextBox textBox50;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Button button14;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.textBox49 = new System.Windows.Forms.TextBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.button13 = new System.Windows.Forms.Button();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.button14 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupBox1 设备信息
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Size = new System.Drawing.Size(300, 250);
            this.groupBox1.Text = LanguageText.Get("设备信息", "設備資訊", "Device information");
            this.groupBox1.Controls.Add(this.textBox1);
            this.textBox1.Location = new System.Drawing.Point(10, 20);
            this.textBox1.Size = new System.Drawing.Size(280, 220);
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.TabStop = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 270);
            this.richTextBox1.Size = new System.Drawing.Size(300, 120);
            this.richTextBox1.ReadOnly = true;
            // 
            // groupBox2 保护设置
            // 
            this.groupBox2.Location = new System.Drawing.Point(325, 12);
            this.groupBox2.Size = new System.Drawing.Size(310, 250);
            this.groupBox2.Text = LanguageText.Get("保护设置", "保護設定", "Protection");
            AddRow(this.groupBox2, 0, LanguageText.Get("过压保护(V):", "過壓保護(V):", "OVP (V):"), this.textBox40);
            AddRow(this.groupBox2, 1, LanguageText.Get("过流保护(A):", "過流保護(A):", "OCP (A):"), this.textBox41);
            AddRow(this.groupBox2, 2, LanguageText.Get("过功率保护(W):", "過功率保護(W):", "OPP (W):"), this.textBox7);
            AddRow(this.groupBox2, 3, LanguageText.Get("低压保护(V):", "低壓保護(V):", "LVP (V):"), this.textBox42);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { LanguageText.Get("关闭", "關閉", "Off"), LanguageText.Get("开启", "開啟", "On") });
            AddRow(this.groupBox2, 4, LanguageText.Get("反接检测:", "反接檢測:", "Reverse detection:"), this.comboBox1);
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.Items.AddRange(new object[] { "0", "1", "2" });
            AddRow(this.groupBox2, 5, LanguageText.Get("模式改变保护:", "模式改變保護:", "Mode change protection:"), this.comboBox5);
            AddRow(this.groupBox2, 6, LanguageText.Get("模式改变保护时间:", "模式改變保護時間:", "Mode change protection time:"), this.textBox6);
            this.button11.Location = new System.Drawing.Point(220, 215);
            this.button11.Size = new System.Drawing.Size(80, 25);
            this.button11.Text = LanguageText.Get("写入", "寫入", "Write");
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.groupBox2.Controls.Add(this.button11);
            // 
            // groupBox3 通信设置
            // 
            this.groupBox3.Location = new System.Drawing.Point(645, 12);
            this.groupBox3.Size = new System.Drawing.Size(310, 250);
            this.groupBox3.Text = LanguageText.Get("通信设置", "通信設定", "Communication");
            AddRow(this.groupBox3, 0, LanguageText.Get("IP地址:", "IP地址:", "IP address:"), this.textBox47);
            AddRow(this.groupBox3, 1, LanguageText.Get("子网掩码:", "子網路遮罩:", "Subnet mask:"), this.textBox49);
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            AddRow(this.groupBox3, 2, LanguageText.Get("串口波特率:", "串口串列傳輸速率:", "Baud rate:"), this.comboBox6);
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] { LanguageText.Get("无校验", "無校驗", "None"), LanguageText.Get("奇校验", "奇校驗", "Odd"), LanguageText.Get("偶校验", "偶校驗", "Even") });
            AddRow(this.groupBox3, 3, LanguageText.Get("串口校验:", "串口校驗:", "Parity:"), this.comboBox2);
            AddRow(this.groupBox3, 4, LanguageText.Get("GPIB地址:", "GPIB地址:", "GPIB address:"), this.textBox48);
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Items.AddRange(new object[] { "MODBUS", "SCPI" });
            AddRow(this.groupBox3, 5, LanguageText.Get("通信协议:", "通信協定:", "Protocol:"), this.comboBox3);
            AddRow(this.groupBox3, 6, LanguageText.Get("MODBUS地址:", "MODBUS地址:", "MODBUS address:"), this.textBox50);
            this.button13.Location = new System.Drawing.Point(220, 215);
            this.button13.Size = new System.Drawing.Size(80, 25);
            this.button13.Text = LanguageText.Get("写入", "寫入", "Write");
            this.button13.Click += new System.EventHandler(this.button13_Click);
            this.groupBox3.Controls.Add(this.button13);
            // 
            // groupBox4 输出优先
            // 
            this.groupBox4.Location = new System.Drawing.Point(325, 270);
            this.groupBox4.Size = new System.Drawing.Size(310, 90);
            this.groupBox4.Text = LanguageText.Get("输出优先", "輸出優先", "Output priority");
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.Items.AddRange(new object[] { LanguageText.Get("电压优先", "電壓優先", "Voltage first"), LanguageText.Get("电流优先", "電流優先", "Current first") });
            AddRow(this.groupBox4, 0, LanguageText.Get("优先方式:", "優先方式:", "Priority:"), this.comboBox7);
            this.button14.Location = new System.Drawing.Point(220, 55);
            this.button14.Size = new System.Drawing.Size(80, 25);
            this.button14.Text = LanguageText.Get("写入", "寫入", "Write");
            this.button14.Click += new System.EventHandler(this.button14_Click);
            this.groupBox4.Controls.Add(this.button14);
            // 
            // DeviceConfigForm
            // 
            this.ClientSize = new System.Drawing.Size(967, 402);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LanguageText.Get("设备配置", "設備配置", "Device configuration");
            this.Load += new System.EventHandler(this.DeviceConfigForm_Load);
            this.ResumeLayout(false);
        }
    }
}
