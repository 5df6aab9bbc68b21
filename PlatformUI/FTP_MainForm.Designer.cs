namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class FTP_MainForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTP_MainForm));
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            panel6 = new System.Windows.Forms.Panel();
            label154 = new System.Windows.Forms.Label();
            groupBox4 = new System.Windows.Forms.GroupBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            label153 = new System.Windows.Forms.Label();
            lb_ngo = new System.Windows.Forms.Label();
            label138 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            lb_StateTestMode = new System.Windows.Forms.Label();
            label73 = new System.Windows.Forms.Label();
            label74 = new System.Windows.Forms.Label();
            label75 = new System.Windows.Forms.Label();
            lb_StateProtect = new System.Windows.Forms.Label();
            lb_StateInput = new System.Windows.Forms.Label();
            lbPower = new System.Windows.Forms.Label();
            lbVolt = new System.Windows.Forms.Label();
            lbCurrent = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            panel1 = new System.Windows.Forms.Panel();
            label10 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            checkBox4 = new System.Windows.Forms.CheckBox();
            checkBox1 = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            checkBox2 = new System.Windows.Forms.CheckBox();
            label2 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            zedGraphControl2 = new ZedGraph.ZedGraphControl();
            tabPage2 = new System.Windows.Forms.TabPage();
            lb_IpAddress = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            lb_CommVersion = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            lb_MainVersion = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            lb_Company = new System.Windows.Forms.Label();
            label44 = new System.Windows.Forms.Label();
            lb_SaleDate = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            lb_Serial = new System.Windows.Forms.Label();
            label84 = new System.Windows.Forms.Label();
            lb_Specif = new System.Windows.Forms.Label();
            label85 = new System.Windows.Forms.Label();
            label86 = new System.Windows.Forms.Label();
            lb_Type = new System.Windows.Forms.Label();
            label94 = new System.Windows.Forms.Label();
            tabPage4 = new System.Windows.Forms.TabPage();
            tabControl3 = new System.Windows.Forms.TabControl();
            tabPage3 = new System.Windows.Forms.TabPage();
            button11 = new System.Windows.Forms.Button();
            textBox6 = new System.Windows.Forms.TextBox();
            label95 = new System.Windows.Forms.Label();
            label96 = new System.Windows.Forms.Label();
            label97 = new System.Windows.Forms.Label();
            comboBox5 = new System.Windows.Forms.ComboBox();
            textBox7 = new System.Windows.Forms.TextBox();
            textBox40 = new System.Windows.Forms.TextBox();
            label98 = new System.Windows.Forms.Label();
            label99 = new System.Windows.Forms.Label();
            label100 = new System.Windows.Forms.Label();
            label101 = new System.Windows.Forms.Label();
            comboBox1 = new System.Windows.Forms.ComboBox();
            textBox41 = new System.Windows.Forms.TextBox();
            label102 = new System.Windows.Forms.Label();
            label103 = new System.Windows.Forms.Label();
            textBox42 = new System.Windows.Forms.TextBox();
            label104 = new System.Windows.Forms.Label();
            tabPage13 = new System.Windows.Forms.TabPage();
            button12 = new System.Windows.Forms.Button();
            label105 = new System.Windows.Forms.Label();
            textBox43 = new System.Windows.Forms.TextBox();
            label106 = new System.Windows.Forms.Label();
            label107 = new System.Windows.Forms.Label();
            textBox44 = new System.Windows.Forms.TextBox();
            label108 = new System.Windows.Forms.Label();
            textBox45 = new System.Windows.Forms.TextBox();
            textBox46 = new System.Windows.Forms.TextBox();
            label109 = new System.Windows.Forms.Label();
            label110 = new System.Windows.Forms.Label();
            label111 = new System.Windows.Forms.Label();
            tabPage14 = new System.Windows.Forms.TabPage();
            label112 = new System.Windows.Forms.Label();
            label113 = new System.Windows.Forms.Label();
            textBox47 = new System.Windows.Forms.TextBox();
            textBox48 = new System.Windows.Forms.TextBox();
            comboBox2 = new System.Windows.Forms.ComboBox();
            textBox49 = new System.Windows.Forms.TextBox();
            textBox50 = new System.Windows.Forms.TextBox();
            label114 = new System.Windows.Forms.Label();
            comboBox3 = new System.Windows.Forms.ComboBox();
            label115 = new System.Windows.Forms.Label();
            comboBox6 = new System.Windows.Forms.ComboBox();
            button13 = new System.Windows.Forms.Button();
            label116 = new System.Windows.Forms.Label();
            label117 = new System.Windows.Forms.Label();
            label118 = new System.Windows.Forms.Label();
            label119 = new System.Windows.Forms.Label();
            label120 = new System.Windows.Forms.Label();
            label121 = new System.Windows.Forms.Label();
            tabPage15 = new System.Windows.Forms.TabPage();
            comboBox7 = new System.Windows.Forms.ComboBox();
            button14 = new System.Windows.Forms.Button();
            label122 = new System.Windows.Forms.Label();
            label123 = new System.Windows.Forms.Label();
            label124 = new System.Windows.Forms.Label();
            label125 = new System.Windows.Forms.Label();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            tabControl2 = new System.Windows.Forms.TabControl();
            tabPage5 = new System.Windows.Forms.TabPage();
            label26 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            textBox9 = new System.Windows.Forms.TextBox();
            textBox10 = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            textBox11 = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            textBox12 = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            button7 = new System.Windows.Forms.Button();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            textBox14 = new System.Windows.Forms.TextBox();
            label24 = new System.Windows.Forms.Label();
            textBox15 = new System.Windows.Forms.TextBox();
            label25 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            tabPage6 = new System.Windows.Forms.TabPage();
            label47 = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            textBox16 = new System.Windows.Forms.TextBox();
            textBox17 = new System.Windows.Forms.TextBox();
            label28 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            button8 = new System.Windows.Forms.Button();
            textBox18 = new System.Windows.Forms.TextBox();
            label42 = new System.Windows.Forms.Label();
            textBox19 = new System.Windows.Forms.TextBox();
            label46 = new System.Windows.Forms.Label();
            tabPage7 = new System.Windows.Forms.TabPage();
            button2 = new System.Windows.Forms.Button();
            numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            label87 = new System.Windows.Forms.Label();
            button9 = new System.Windows.Forms.Button();
            label83 = new System.Windows.Forms.Label();
            label88 = new System.Windows.Forms.Label();
            label89 = new System.Windows.Forms.Label();
            tabPage8 = new System.Windows.Forms.TabPage();
            label33 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            textBox3 = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            button3 = new System.Windows.Forms.Button();
            textBox4 = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            textBox20 = new System.Windows.Forms.TextBox();
            label29 = new System.Windows.Forms.Label();
            tabPage9 = new System.Windows.Forms.TabPage();
            label50 = new System.Windows.Forms.Label();
            label51 = new System.Windows.Forms.Label();
            label54 = new System.Windows.Forms.Label();
            label55 = new System.Windows.Forms.Label();
            textBox21 = new System.Windows.Forms.TextBox();
            textBox22 = new System.Windows.Forms.TextBox();
            label36 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            textBox23 = new System.Windows.Forms.TextBox();
            textBox24 = new System.Windows.Forms.TextBox();
            label38 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            label49 = new System.Windows.Forms.Label();
            button4 = new System.Windows.Forms.Button();
            textBox25 = new System.Windows.Forms.TextBox();
            label52 = new System.Windows.Forms.Label();
            textBox26 = new System.Windows.Forms.TextBox();
            label53 = new System.Windows.Forms.Label();
            tabPage10 = new System.Windows.Forms.TabPage();
            textBox27 = new System.Windows.Forms.TextBox();
            button5 = new System.Windows.Forms.Button();
            label56 = new System.Windows.Forms.Label();
            comboBox4 = new System.Windows.Forms.ComboBox();
            textBox28 = new System.Windows.Forms.TextBox();
            label67 = new System.Windows.Forms.Label();
            label57 = new System.Windows.Forms.Label();
            label68 = new System.Windows.Forms.Label();
            textBox29 = new System.Windows.Forms.TextBox();
            label69 = new System.Windows.Forms.Label();
            textBox30 = new System.Windows.Forms.TextBox();
            label70 = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            label62 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            textBox32 = new System.Windows.Forms.TextBox();
            label66 = new System.Windows.Forms.Label();
            label65 = new System.Windows.Forms.Label();
            textBox33 = new System.Windows.Forms.TextBox();
            textBox31 = new System.Windows.Forms.TextBox();
            label61 = new System.Windows.Forms.Label();
            label60 = new System.Windows.Forms.Label();
            tabPage11 = new System.Windows.Forms.TabPage();
            button1 = new System.Windows.Forms.Button();
            button10 = new System.Windows.Forms.Button();
            numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            label90 = new System.Windows.Forms.Label();
            label91 = new System.Windows.Forms.Label();
            label92 = new System.Windows.Forms.Label();
            label93 = new System.Windows.Forms.Label();
            tabPage12 = new System.Windows.Forms.TabPage();
            textBox34 = new System.Windows.Forms.TextBox();
            textBox35 = new System.Windows.Forms.TextBox();
            button6 = new System.Windows.Forms.Button();
            label78 = new System.Windows.Forms.Label();
            label63 = new System.Windows.Forms.Label();
            label79 = new System.Windows.Forms.Label();
            label64 = new System.Windows.Forms.Label();
            label80 = new System.Windows.Forms.Label();
            textBox36 = new System.Windows.Forms.TextBox();
            label81 = new System.Windows.Forms.Label();
            label82 = new System.Windows.Forms.Label();
            label72 = new System.Windows.Forms.Label();
            textBox37 = new System.Windows.Forms.TextBox();
            label77 = new System.Windows.Forms.Label();
            label71 = new System.Windows.Forms.Label();
            textBox39 = new System.Windows.Forms.TextBox();
            label76 = new System.Windows.Forms.Label();
            textBox38 = new System.Windows.Forms.TextBox();
            tabPage16 = new System.Windows.Forms.TabPage();
            numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            button17 = new System.Windows.Forms.Button();
            button16 = new System.Windows.Forms.Button();
            textBox1 = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            textBox2 = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            textBox5 = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            textBox8 = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            comboBox8 = new System.Windows.Forms.ComboBox();
            label126 = new System.Windows.Forms.Label();
            comboBox9 = new System.Windows.Forms.ComboBox();
            label127 = new System.Windows.Forms.Label();
            label128 = new System.Windows.Forms.Label();
            label129 = new System.Windows.Forms.Label();
            textBox13 = new System.Windows.Forms.TextBox();
            label130 = new System.Windows.Forms.Label();
            label131 = new System.Windows.Forms.Label();
            label132 = new System.Windows.Forms.Label();
            label133 = new System.Windows.Forms.Label();
            groupBox24 = new System.Windows.Forms.GroupBox();
            richTextBox2 = new System.Windows.Forms.RichTextBox();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            panel6.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            panel1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage4.SuspendLayout();
            tabControl3.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage13.SuspendLayout();
            tabPage14.SuspendLayout();
            tabPage15.SuspendLayout();
            toolStrip1.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage5.SuspendLayout();
            tabPage6.SuspendLayout();
            tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).BeginInit();
            tabPage8.SuspendLayout();
            tabPage9.SuspendLayout();
            tabPage10.SuspendLayout();
            tabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown2)).BeginInit();
            tabPage12.SuspendLayout();
            tabPage16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown3)).BeginInit();
            groupBox24.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Multiline = true;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Controls.Add(panel6);
            tabPage1.Controls.Add(groupBox2);
            tabPage1.Name = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            resources.ApplyResources(panel6, "panel6");
            panel6.BackColor = System.Drawing.Color.FromArgb(0, 1, 65);
            panel6.Controls.Add(label154);
            panel6.Controls.Add(groupBox4);
            panel6.Controls.Add(label153);
            panel6.Controls.Add(lb_ngo);
            panel6.Controls.Add(label138);
            panel6.Controls.Add(groupBox1);
            panel6.Controls.Add(lb_StateTestMode);
            panel6.Controls.Add(label73);
            panel6.Controls.Add(label74);
            panel6.Controls.Add(label75);
            panel6.Controls.Add(lb_StateProtect);
            panel6.Controls.Add(lb_StateInput);
            panel6.Controls.Add(lbPower);
            panel6.Controls.Add(lbVolt);
            panel6.Controls.Add(lbCurrent);
            panel6.Name = "panel6";
            // 
            // label154
            // 
            resources.ApplyResources(label154, "label154");
            label154.BackColor = System.Drawing.Color.Lime;
            label154.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label154.ForeColor = System.Drawing.Color.Black;
            label154.Name = "label154";
            // 
            // groupBox4
            // 
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.BackColor = System.Drawing.Color.White;
            groupBox4.Controls.Add(groupBox5);
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // 
            // groupBox5
            // 
            resources.ApplyResources(groupBox5, "groupBox5");
            groupBox5.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            groupBox5.ForeColor = System.Drawing.Color.White;
            groupBox5.Name = "groupBox5";
            groupBox5.TabStop = false;
            // 
            // label153
            // 
            resources.ApplyResources(label153, "label153");
            label153.BackColor = System.Drawing.Color.FromArgb(0, 1, 65);
            label153.ForeColor = System.Drawing.Color.White;
            label153.Name = "label153";
            // 
            // lb_ngo
            // 
            resources.ApplyResources(lb_ngo, "lb_ngo");
            lb_ngo.BackColor = System.Drawing.Color.White;
            lb_ngo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lb_ngo.ForeColor = System.Drawing.Color.Black;
            lb_ngo.Name = "lb_ngo";
            // 
            // label138
            // 
            resources.ApplyResources(label138, "label138");
            label138.BackColor = System.Drawing.Color.White;
            label138.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label138.ForeColor = System.Drawing.Color.Black;
            label138.Name = "label138";
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.BackColor = System.Drawing.Color.White;
            groupBox1.Controls.Add(groupBox3);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            groupBox3.ForeColor = System.Drawing.Color.White;
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // lb_StateTestMode
            // 
            resources.ApplyResources(lb_StateTestMode, "lb_StateTestMode");
            lb_StateTestMode.BackColor = System.Drawing.Color.White;
            lb_StateTestMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lb_StateTestMode.ForeColor = System.Drawing.Color.Black;
            lb_StateTestMode.Name = "lb_StateTestMode";
            // 
            // label73
            // 
            resources.ApplyResources(label73, "label73");
            label73.BackColor = System.Drawing.Color.FromArgb(0, 1, 65);
            label73.ForeColor = System.Drawing.Color.White;
            label73.Name = "label73";
            // 
            // label74
            // 
            resources.ApplyResources(label74, "label74");
            label74.BackColor = System.Drawing.Color.FromArgb(0, 1, 65);
            label74.ForeColor = System.Drawing.Color.White;
            label74.Name = "label74";
            // 
            // label75
            // 
            resources.ApplyResources(label75, "label75");
            label75.BackColor = System.Drawing.Color.FromArgb(0, 1, 65);
            label75.ForeColor = System.Drawing.Color.White;
            label75.Name = "label75";
            // 
            // lb_StateProtect
            // 
            resources.ApplyResources(lb_StateProtect, "lb_StateProtect");
            lb_StateProtect.BackColor = System.Drawing.Color.White;
            lb_StateProtect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lb_StateProtect.ForeColor = System.Drawing.Color.Red;
            lb_StateProtect.Name = "lb_StateProtect";
            // 
            // lb_StateInput
            // 
            resources.ApplyResources(lb_StateInput, "lb_StateInput");
            lb_StateInput.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            lb_StateInput.ForeColor = System.Drawing.Color.Black;
            lb_StateInput.Name = "lb_StateInput";
            // 
            // lbPower
            // 
            resources.ApplyResources(lbPower, "lbPower");
            lbPower.BackColor = System.Drawing.Color.FromArgb(0, 1, 65);
            lbPower.ForeColor = System.Drawing.Color.White;
            lbPower.Name = "lbPower";
            // 
            // lbVolt
            // 
            resources.ApplyResources(lbVolt, "lbVolt");
            lbVolt.BackColor = System.Drawing.Color.FromArgb(0, 1, 65);
            lbVolt.ForeColor = System.Drawing.Color.White;
            lbVolt.Name = "lbVolt";
            // 
            // lbCurrent
            // 
            resources.ApplyResources(lbCurrent, "lbCurrent");
            lbCurrent.BackColor = System.Drawing.Color.FromArgb(0, 1, 65);
            lbCurrent.ForeColor = System.Drawing.Color.White;
            lbCurrent.Name = "lbCurrent";
            // 
            // groupBox2
            // 
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Controls.Add(panel1);
            groupBox2.Controls.Add(zedGraphControl2);
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(label10);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(checkBox4);
            panel1.Controls.Add(checkBox1);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(checkBox2);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(label3);
            panel1.Name = "panel1";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.BackColor = System.Drawing.Color.Red;
            label4.ForeColor = System.Drawing.Color.Red;
            label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // checkBox4
            // 
            resources.ApplyResources(checkBox4, "checkBox4");
            checkBox4.BackColor = System.Drawing.Color.DarkViolet;
            checkBox4.Name = "checkBox4";
            checkBox4.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            checkBox4.UseVisualStyleBackColor = false;
            // 
            // checkBox1
            // 
            resources.ApplyResources(checkBox1, "checkBox1");
            checkBox1.BackColor = System.Drawing.Color.Red;
            checkBox1.Checked = true;
            checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBox1.Name = "checkBox1";
            checkBox1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            checkBox1.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // checkBox2
            // 
            resources.ApplyResources(checkBox2, "checkBox2");
            checkBox2.BackColor = System.Drawing.Color.LimeGreen;
            checkBox2.Checked = true;
            checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBox2.Name = "checkBox2";
            checkBox2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            checkBox2.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.BackColor = System.Drawing.Color.DarkViolet;
            label2.ForeColor = System.Drawing.Color.Yellow;
            label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.BackColor = System.Drawing.Color.LimeGreen;
            label6.ForeColor = System.Drawing.Color.Yellow;
            label6.Name = "label6";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // zedGraphControl2
            // 
            resources.ApplyResources(zedGraphControl2, "zedGraphControl2");
            zedGraphControl2.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            zedGraphControl2.EditButtons = System.Windows.Forms.MouseButtons.Left;
            zedGraphControl2.EditModifierKeys = System.Windows.Forms.Keys.Alt;
            zedGraphControl2.IsAutoScrollRange = false;
            zedGraphControl2.IsEnableHEdit = false;
            zedGraphControl2.IsEnableHPan = false;
            zedGraphControl2.IsEnableHZoom = false;
            zedGraphControl2.IsEnableVEdit = false;
            zedGraphControl2.IsEnableVPan = false;
            zedGraphControl2.IsEnableVZoom = false;
            zedGraphControl2.IsPrintFillPage = true;
            zedGraphControl2.IsPrintKeepAspectRatio = true;
            zedGraphControl2.IsScrollY2 = false;
            zedGraphControl2.IsShowContextMenu = false;
            zedGraphControl2.IsShowCopyMessage = false;
            zedGraphControl2.IsShowCursorValues = false;
            zedGraphControl2.IsShowHScrollBar = false;
            zedGraphControl2.IsShowPointValues = false;
            zedGraphControl2.IsShowVScrollBar = false;
            zedGraphControl2.IsSynchronizeXAxes = false;
            zedGraphControl2.IsSynchronizeYAxes = false;
            zedGraphControl2.IsZoomOnMouseCenter = false;
            zedGraphControl2.LinkButtons = System.Windows.Forms.MouseButtons.Left;
            zedGraphControl2.LinkModifierKeys = System.Windows.Forms.Keys.Alt;
            zedGraphControl2.Name = "zedGraphControl2";
            zedGraphControl2.PanButtons = System.Windows.Forms.MouseButtons.Left;
            zedGraphControl2.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
            zedGraphControl2.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            zedGraphControl2.PanModifierKeys2 = System.Windows.Forms.Keys.None;
            zedGraphControl2.PointDateFormat = "g";
            zedGraphControl2.PointValueFormat = "G";
            zedGraphControl2.ScrollMaxX = 0D;
            zedGraphControl2.ScrollMaxY = 0D;
            zedGraphControl2.ScrollMaxY2 = 0D;
            zedGraphControl2.ScrollMinX = 0D;
            zedGraphControl2.ScrollMinY = 0D;
            zedGraphControl2.ScrollMinY2 = 0D;
            zedGraphControl2.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
            zedGraphControl2.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
            zedGraphControl2.ZoomModifierKeys = System.Windows.Forms.Keys.None;
            zedGraphControl2.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
            zedGraphControl2.ZoomStepFraction = 0.1D;
            // 
            // tabPage2
            // 
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Controls.Add(lb_IpAddress);
            tabPage2.Controls.Add(label40);
            tabPage2.Controls.Add(lb_CommVersion);
            tabPage2.Controls.Add(label41);
            tabPage2.Controls.Add(lb_MainVersion);
            tabPage2.Controls.Add(label43);
            tabPage2.Controls.Add(lb_Company);
            tabPage2.Controls.Add(label44);
            tabPage2.Controls.Add(lb_SaleDate);
            tabPage2.Controls.Add(label45);
            tabPage2.Controls.Add(lb_Serial);
            tabPage2.Controls.Add(label84);
            tabPage2.Controls.Add(lb_Specif);
            tabPage2.Controls.Add(label85);
            tabPage2.Controls.Add(label86);
            tabPage2.Controls.Add(lb_Type);
            tabPage2.Controls.Add(label94);
            tabPage2.Name = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // lb_IpAddress
            // 
            resources.ApplyResources(lb_IpAddress, "lb_IpAddress");
            lb_IpAddress.BackColor = System.Drawing.Color.Black;
            lb_IpAddress.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lb_IpAddress.ForeColor = System.Drawing.Color.White;
            lb_IpAddress.Name = "lb_IpAddress";
            // 
            // label40
            // 
            resources.ApplyResources(label40, "label40");
            label40.BackColor = System.Drawing.Color.RoyalBlue;
            label40.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label40.ForeColor = System.Drawing.Color.White;
            label40.Name = "label40";
            // 
            // lb_CommVersion
            // 
            resources.ApplyResources(lb_CommVersion, "lb_CommVersion");
            lb_CommVersion.BackColor = System.Drawing.Color.Black;
            lb_CommVersion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lb_CommVersion.ForeColor = System.Drawing.Color.White;
            lb_CommVersion.Name = "lb_CommVersion";
            // 
            // label41
            // 
            resources.ApplyResources(label41, "label41");
            label41.BackColor = System.Drawing.Color.RoyalBlue;
            label41.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label41.ForeColor = System.Drawing.Color.White;
            label41.Name = "label41";
            // 
            // lb_MainVersion
            // 
            resources.ApplyResources(lb_MainVersion, "lb_MainVersion");
            lb_MainVersion.BackColor = System.Drawing.Color.Black;
            lb_MainVersion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lb_MainVersion.ForeColor = System.Drawing.Color.White;
            lb_MainVersion.Name = "lb_MainVersion";
            // 
            // label43
            // 
            resources.ApplyResources(label43, "label43");
            label43.BackColor = System.Drawing.Color.RoyalBlue;
            label43.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label43.ForeColor = System.Drawing.Color.White;
            label43.Name = "label43";
            // 
            // lb_Company
            // 
            resources.ApplyResources(lb_Company, "lb_Company");
            lb_Company.BackColor = System.Drawing.Color.Black;
            lb_Company.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lb_Company.ForeColor = System.Drawing.Color.White;
            lb_Company.Name = "lb_Company";
            // 
            // label44
            // 
            resources.ApplyResources(label44, "label44");
            label44.BackColor = System.Drawing.Color.RoyalBlue;
            label44.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label44.ForeColor = System.Drawing.Color.White;
            label44.Name = "label44";
            // 
            // lb_SaleDate
            // 
            resources.ApplyResources(lb_SaleDate, "lb_SaleDate");
            lb_SaleDate.BackColor = System.Drawing.Color.Black;
            lb_SaleDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lb_SaleDate.ForeColor = System.Drawing.Color.White;
            lb_SaleDate.Name = "lb_SaleDate";
            // 
            // label45
            // 
            resources.ApplyResources(label45, "label45");
            label45.BackColor = System.Drawing.Color.RoyalBlue;
            label45.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label45.ForeColor = System.Drawing.Color.White;
            label45.Name = "label45";
            // 
            // lb_Serial
            // 
            resources.ApplyResources(lb_Serial, "lb_Serial");
            lb_Serial.BackColor = System.Drawing.Color.Black;
            lb_Serial.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lb_Serial.ForeColor = System.Drawing.Color.White;
            lb_Serial.Name = "lb_Serial";
            // 
            // label84
            // 
            resources.ApplyResources(label84, "label84");
            label84.BackColor = System.Drawing.Color.RoyalBlue;
            label84.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label84.ForeColor = System.Drawing.Color.White;
            label84.Name = "label84";
            // 
            // lb_Specif
            // 
            resources.ApplyResources(lb_Specif, "lb_Specif");
            lb_Specif.BackColor = System.Drawing.Color.Black;
            lb_Specif.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lb_Specif.ForeColor = System.Drawing.Color.White;
            lb_Specif.Name = "lb_Specif";
            // 
            // label85
            // 
            resources.ApplyResources(label85, "label85");
            label85.BackColor = System.Drawing.Color.RoyalBlue;
            label85.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label85.ForeColor = System.Drawing.Color.White;
            label85.Name = "label85";
            // 
            // label86
            // 
            resources.ApplyResources(label86, "label86");
            label86.BackColor = System.Drawing.Color.Green;
            label86.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label86.ForeColor = System.Drawing.Color.White;
            label86.Name = "label86";
            // 
            // lb_Type
            // 
            resources.ApplyResources(lb_Type, "lb_Type");
            lb_Type.BackColor = System.Drawing.Color.Black;
            lb_Type.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lb_Type.ForeColor = System.Drawing.Color.White;
            lb_Type.Name = "lb_Type";
            // 
            // label94
            // 
            resources.ApplyResources(label94, "label94");
            label94.BackColor = System.Drawing.Color.RoyalBlue;
            label94.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label94.ForeColor = System.Drawing.Color.White;
            label94.Name = "label94";
            // 
            // tabPage4
            // 
            resources.ApplyResources(tabPage4, "tabPage4");
            tabPage4.Controls.Add(tabControl3);
            tabPage4.Name = "tabPage4";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            resources.ApplyResources(tabControl3, "tabControl3");
            tabControl3.Controls.Add(tabPage3);
            tabControl3.Controls.Add(tabPage13);
            tabControl3.Controls.Add(tabPage14);
            tabControl3.Controls.Add(tabPage15);
            tabControl3.Name = "tabControl3";
            tabControl3.SelectedIndex = 0;
            // 
            // tabPage3
            // 
            resources.ApplyResources(tabPage3, "tabPage3");
            tabPage3.Controls.Add(button11);
            tabPage3.Controls.Add(textBox6);
            tabPage3.Controls.Add(label95);
            tabPage3.Controls.Add(label96);
            tabPage3.Controls.Add(label97);
            tabPage3.Controls.Add(comboBox5);
            tabPage3.Controls.Add(textBox7);
            tabPage3.Controls.Add(textBox40);
            tabPage3.Controls.Add(label98);
            tabPage3.Controls.Add(label99);
            tabPage3.Controls.Add(label100);
            tabPage3.Controls.Add(label101);
            tabPage3.Controls.Add(comboBox1);
            tabPage3.Controls.Add(textBox41);
            tabPage3.Controls.Add(label102);
            tabPage3.Controls.Add(label103);
            tabPage3.Controls.Add(textBox42);
            tabPage3.Controls.Add(label104);
            tabPage3.Name = "tabPage3";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            resources.ApplyResources(button11, "button11");
            button11.BackColor = System.Drawing.Color.Red;
            button11.ForeColor = System.Drawing.Color.White;
            button11.Name = "button11";
            button11.UseVisualStyleBackColor = false;
            button11.Click += new System.EventHandler(button11_Click);
            // 
            // textBox6
            // 
            resources.ApplyResources(textBox6, "textBox6");
            textBox6.BackColor = System.Drawing.Color.Black;
            textBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox6.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox6.Name = "textBox6";
            textBox6.Tag = "30";
            // 
            // label95
            // 
            resources.ApplyResources(label95, "label95");
            label95.BackColor = System.Drawing.Color.Gray;
            label95.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label95.ForeColor = System.Drawing.Color.White;
            label95.Name = "label95";
            // 
            // label96
            // 
            resources.ApplyResources(label96, "label96");
            label96.BackColor = System.Drawing.Color.Gray;
            label96.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label96.ForeColor = System.Drawing.Color.White;
            label96.Name = "label96";
            // 
            // label97
            // 
            resources.ApplyResources(label97, "label97");
            label97.BackColor = System.Drawing.Color.Gray;
            label97.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label97.ForeColor = System.Drawing.Color.White;
            label97.Name = "label97";
            // 
            // comboBox5
            // 
            resources.ApplyResources(comboBox5, "comboBox5");
            comboBox5.BackColor = System.Drawing.Color.Black;
            comboBox5.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            comboBox5.FormattingEnabled = true;
            comboBox5.Items.AddRange(new object[] { resources.GetString("comboBox5.Items"), resources.GetString("comboBox5.Items1"), resources.GetString("comboBox5.Items2") });
            comboBox5.Name = "comboBox5";
            // 
            // textBox7
            // 
            resources.ApplyResources(textBox7, "textBox7");
            textBox7.BackColor = System.Drawing.Color.Black;
            textBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox7.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox7.Name = "textBox7";
            textBox7.Tag = "30";
            // 
            // textBox40
            // 
            resources.ApplyResources(textBox40, "textBox40");
            textBox40.BackColor = System.Drawing.Color.Black;
            textBox40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox40.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox40.Name = "textBox40";
            textBox40.Tag = "26";
            // 
            // label98
            // 
            resources.ApplyResources(label98, "label98");
            label98.BackColor = System.Drawing.Color.Gray;
            label98.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label98.ForeColor = System.Drawing.Color.White;
            label98.Name = "label98";
            // 
            // label99
            // 
            resources.ApplyResources(label99, "label99");
            label99.BackColor = System.Drawing.Color.Gray;
            label99.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label99.ForeColor = System.Drawing.Color.White;
            label99.Name = "label99";
            // 
            // label100
            // 
            resources.ApplyResources(label100, "label100");
            label100.BackColor = System.Drawing.Color.Gray;
            label100.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label100.ForeColor = System.Drawing.Color.White;
            label100.Name = "label100";
            // 
            // label101
            // 
            resources.ApplyResources(label101, "label101");
            label101.BackColor = System.Drawing.Color.Blue;
            label101.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label101.ForeColor = System.Drawing.Color.White;
            label101.Name = "label101";
            // 
            // comboBox1
            // 
            resources.ApplyResources(comboBox1, "comboBox1");
            comboBox1.BackColor = System.Drawing.Color.Black;
            comboBox1.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { resources.GetString("comboBox1.Items"), resources.GetString("comboBox1.Items1") });
            comboBox1.Name = "comboBox1";
            // 
            // textBox41
            // 
            resources.ApplyResources(textBox41, "textBox41");
            textBox41.BackColor = System.Drawing.Color.Black;
            textBox41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox41.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox41.Name = "textBox41";
            textBox41.Tag = "28";
            // 
            // label102
            // 
            resources.ApplyResources(label102, "label102");
            label102.BackColor = System.Drawing.Color.Gray;
            label102.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label102.ForeColor = System.Drawing.Color.White;
            label102.Name = "label102";
            // 
            // label103
            // 
            resources.ApplyResources(label103, "label103");
            label103.BackColor = System.Drawing.Color.Green;
            label103.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label103.ForeColor = System.Drawing.Color.White;
            label103.Name = "label103";
            // 
            // textBox42
            // 
            resources.ApplyResources(textBox42, "textBox42");
            textBox42.BackColor = System.Drawing.Color.Black;
            textBox42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox42.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox42.Name = "textBox42";
            textBox42.Tag = "30";
            // 
            // label104
            // 
            resources.ApplyResources(label104, "label104");
            label104.BackColor = System.Drawing.Color.Blue;
            label104.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label104.ForeColor = System.Drawing.Color.White;
            label104.Name = "label104";
            // 
            // tabPage13
            // 
            resources.ApplyResources(tabPage13, "tabPage13");
            tabPage13.Controls.Add(button12);
            tabPage13.Controls.Add(label105);
            tabPage13.Controls.Add(textBox43);
            tabPage13.Controls.Add(label106);
            tabPage13.Controls.Add(label107);
            tabPage13.Controls.Add(textBox44);
            tabPage13.Controls.Add(label108);
            tabPage13.Controls.Add(textBox45);
            tabPage13.Controls.Add(textBox46);
            tabPage13.Controls.Add(label109);
            tabPage13.Controls.Add(label110);
            tabPage13.Controls.Add(label111);
            tabPage13.Name = "tabPage13";
            tabPage13.UseVisualStyleBackColor = true;
            // 
            // button12
            // 
            resources.ApplyResources(button12, "button12");
            button12.BackColor = System.Drawing.Color.Red;
            button12.ForeColor = System.Drawing.Color.White;
            button12.Name = "button12";
            button12.UseVisualStyleBackColor = false;
            button12.Click += new System.EventHandler(button12_Click);
            // 
            // label105
            // 
            resources.ApplyResources(label105, "label105");
            label105.BackColor = System.Drawing.Color.Gray;
            label105.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label105.ForeColor = System.Drawing.Color.White;
            label105.Name = "label105";
            // 
            // textBox43
            // 
            resources.ApplyResources(textBox43, "textBox43");
            textBox43.BackColor = System.Drawing.Color.Black;
            textBox43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox43.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox43.Name = "textBox43";
            textBox43.Tag = "26";
            // 
            // label106
            // 
            resources.ApplyResources(label106, "label106");
            label106.BackColor = System.Drawing.Color.Gray;
            label106.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label106.ForeColor = System.Drawing.Color.White;
            label106.Name = "label106";
            // 
            // label107
            // 
            resources.ApplyResources(label107, "label107");
            label107.BackColor = System.Drawing.Color.Green;
            label107.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label107.ForeColor = System.Drawing.Color.White;
            label107.Name = "label107";
            // 
            // textBox44
            // 
            resources.ApplyResources(textBox44, "textBox44");
            textBox44.BackColor = System.Drawing.Color.Black;
            textBox44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox44.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox44.Name = "textBox44";
            textBox44.Tag = "28";
            // 
            // label108
            // 
            resources.ApplyResources(label108, "label108");
            label108.BackColor = System.Drawing.Color.Gray;
            label108.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label108.ForeColor = System.Drawing.Color.White;
            label108.Name = "label108";
            // 
            // textBox45
            // 
            resources.ApplyResources(textBox45, "textBox45");
            textBox45.BackColor = System.Drawing.Color.Black;
            textBox45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox45.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox45.Name = "textBox45";
            textBox45.Tag = "30";
            // 
            // textBox46
            // 
            resources.ApplyResources(textBox46, "textBox46");
            textBox46.BackColor = System.Drawing.Color.Black;
            textBox46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox46.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox46.Name = "textBox46";
            textBox46.Tag = "30";
            // 
            // label109
            // 
            resources.ApplyResources(label109, "label109");
            label109.BackColor = System.Drawing.Color.Blue;
            label109.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label109.ForeColor = System.Drawing.Color.White;
            label109.Name = "label109";
            // 
            // label110
            // 
            resources.ApplyResources(label110, "label110");
            label110.BackColor = System.Drawing.Color.Gray;
            label110.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label110.ForeColor = System.Drawing.Color.White;
            label110.Name = "label110";
            // 
            // label111
            // 
            resources.ApplyResources(label111, "label111");
            label111.BackColor = System.Drawing.Color.Blue;
            label111.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label111.ForeColor = System.Drawing.Color.White;
            label111.Name = "label111";
            // 
            // tabPage14
            // 
            resources.ApplyResources(tabPage14, "tabPage14");
            tabPage14.Controls.Add(label112);
            tabPage14.Controls.Add(label113);
            tabPage14.Controls.Add(textBox47);
            tabPage14.Controls.Add(textBox48);
            tabPage14.Controls.Add(comboBox2);
            tabPage14.Controls.Add(textBox49);
            tabPage14.Controls.Add(textBox50);
            tabPage14.Controls.Add(label114);
            tabPage14.Controls.Add(comboBox3);
            tabPage14.Controls.Add(label115);
            tabPage14.Controls.Add(comboBox6);
            tabPage14.Controls.Add(button13);
            tabPage14.Controls.Add(label116);
            tabPage14.Controls.Add(label117);
            tabPage14.Controls.Add(label118);
            tabPage14.Controls.Add(label119);
            tabPage14.Controls.Add(label120);
            tabPage14.Controls.Add(label121);
            tabPage14.Name = "tabPage14";
            tabPage14.UseVisualStyleBackColor = true;
            // 
            // label112
            // 
            resources.ApplyResources(label112, "label112");
            label112.BackColor = System.Drawing.Color.Green;
            label112.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label112.ForeColor = System.Drawing.Color.White;
            label112.Name = "label112";
            // 
            // label113
            // 
            resources.ApplyResources(label113, "label113");
            label113.BackColor = System.Drawing.Color.Gray;
            label113.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label113.ForeColor = System.Drawing.Color.White;
            label113.Name = "label113";
            // 
            // textBox47
            // 
            resources.ApplyResources(textBox47, "textBox47");
            textBox47.BackColor = System.Drawing.Color.Black;
            textBox47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox47.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox47.Name = "textBox47";
            textBox47.Tag = "26";
            // 
            // textBox48
            // 
            resources.ApplyResources(textBox48, "textBox48");
            textBox48.BackColor = System.Drawing.Color.Black;
            textBox48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox48.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox48.Name = "textBox48";
            textBox48.Tag = "26";
            // 
            // comboBox2
            // 
            resources.ApplyResources(comboBox2, "comboBox2");
            comboBox2.BackColor = System.Drawing.Color.Black;
            comboBox2.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { resources.GetString("comboBox2.Items"), resources.GetString("comboBox2.Items1"), resources.GetString("comboBox2.Items2") });
            comboBox2.Name = "comboBox2";
            // 
            // textBox49
            // 
            resources.ApplyResources(textBox49, "textBox49");
            textBox49.BackColor = System.Drawing.Color.Black;
            textBox49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox49.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox49.Name = "textBox49";
            textBox49.Tag = "30";
            // 
            // textBox50
            // 
            resources.ApplyResources(textBox50, "textBox50");
            textBox50.BackColor = System.Drawing.Color.Black;
            textBox50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox50.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox50.Name = "textBox50";
            textBox50.Tag = "26";
            // 
            // label114
            // 
            resources.ApplyResources(label114, "label114");
            label114.BackColor = System.Drawing.Color.Gray;
            label114.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label114.ForeColor = System.Drawing.Color.White;
            label114.Name = "label114";
            // 
            // comboBox3
            // 
            resources.ApplyResources(comboBox3, "comboBox3");
            comboBox3.BackColor = System.Drawing.Color.Black;
            comboBox3.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            comboBox3.FormattingEnabled = true;
            comboBox3.Items.AddRange(new object[] { resources.GetString("comboBox3.Items"), resources.GetString("comboBox3.Items1") });
            comboBox3.Name = "comboBox3";
            // 
            // label115
            // 
            resources.ApplyResources(label115, "label115");
            label115.BackColor = System.Drawing.Color.Blue;
            label115.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label115.ForeColor = System.Drawing.Color.White;
            label115.Name = "label115";
            // 
            // comboBox6
            // 
            resources.ApplyResources(comboBox6, "comboBox6");
            comboBox6.BackColor = System.Drawing.Color.Black;
            comboBox6.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            comboBox6.FormattingEnabled = true;
            comboBox6.Items.AddRange(new object[] { resources.GetString("comboBox6.Items"), resources.GetString("comboBox6.Items1"), resources.GetString("comboBox6.Items2"), resources.GetString("comboBox6.Items3"), resources.GetString("comboBox6.Items4") });
            comboBox6.Name = "comboBox6";
            // 
            // button13
            // 
            resources.ApplyResources(button13, "button13");
            button13.BackColor = System.Drawing.Color.Red;
            button13.ForeColor = System.Drawing.Color.White;
            button13.Name = "button13";
            button13.UseVisualStyleBackColor = false;
            button13.Click += new System.EventHandler(button13_Click);
            // 
            // label116
            // 
            resources.ApplyResources(label116, "label116");
            label116.BackColor = System.Drawing.Color.Gray;
            label116.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label116.ForeColor = System.Drawing.Color.White;
            label116.Name = "label116";
            // 
            // label117
            // 
            resources.ApplyResources(label117, "label117");
            label117.BackColor = System.Drawing.Color.Gray;
            label117.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label117.ForeColor = System.Drawing.Color.White;
            label117.Name = "label117";
            // 
            // label118
            // 
            resources.ApplyResources(label118, "label118");
            label118.BackColor = System.Drawing.Color.Blue;
            label118.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label118.ForeColor = System.Drawing.Color.White;
            label118.Name = "label118";
            // 
            // label119
            // 
            resources.ApplyResources(label119, "label119");
            label119.BackColor = System.Drawing.Color.Gray;
            label119.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label119.ForeColor = System.Drawing.Color.White;
            label119.Name = "label119";
            // 
            // label120
            // 
            resources.ApplyResources(label120, "label120");
            label120.BackColor = System.Drawing.Color.Gray;
            label120.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label120.ForeColor = System.Drawing.Color.White;
            label120.Name = "label120";
            // 
            // label121
            // 
            resources.ApplyResources(label121, "label121");
            label121.BackColor = System.Drawing.Color.Gray;
            label121.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label121.ForeColor = System.Drawing.Color.White;
            label121.Name = "label121";
            // 
            // tabPage15
            // 
            resources.ApplyResources(tabPage15, "tabPage15");
            tabPage15.Controls.Add(comboBox7);
            tabPage15.Controls.Add(button14);
            tabPage15.Controls.Add(label122);
            tabPage15.Controls.Add(label123);
            tabPage15.Controls.Add(label124);
            tabPage15.Controls.Add(label125);
            tabPage15.Name = "tabPage15";
            tabPage15.UseVisualStyleBackColor = true;
            // 
            // comboBox7
            // 
            resources.ApplyResources(comboBox7, "comboBox7");
            comboBox7.BackColor = System.Drawing.Color.Black;
            comboBox7.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            comboBox7.FormattingEnabled = true;
            comboBox7.Items.AddRange(new object[] { resources.GetString("comboBox7.Items"), resources.GetString("comboBox7.Items1") });
            comboBox7.Name = "comboBox7";
            // 
            // button14
            // 
            resources.ApplyResources(button14, "button14");
            button14.BackColor = System.Drawing.Color.Red;
            button14.ForeColor = System.Drawing.Color.White;
            button14.Name = "button14";
            button14.UseVisualStyleBackColor = false;
            button14.Click += new System.EventHandler(button14_Click);
            // 
            // label122
            // 
            resources.ApplyResources(label122, "label122");
            label122.BackColor = System.Drawing.Color.Gray;
            label122.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label122.ForeColor = System.Drawing.Color.White;
            label122.Name = "label122";
            // 
            // label123
            // 
            resources.ApplyResources(label123, "label123");
            label123.BackColor = System.Drawing.Color.Green;
            label123.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label123.ForeColor = System.Drawing.Color.White;
            label123.Name = "label123";
            // 
            // label124
            // 
            resources.ApplyResources(label124, "label124");
            label124.BackColor = System.Drawing.Color.Blue;
            label124.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label124.ForeColor = System.Drawing.Color.White;
            label124.Name = "label124";
            // 
            // label125
            // 
            resources.ApplyResources(label125, "label125");
            label125.BackColor = System.Drawing.Color.Blue;
            label125.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label125.ForeColor = System.Drawing.Color.White;
            label125.Name = "label125";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButton2, toolStripButton11, toolStripButton1, toolStripButton4, toolStripButton9, toolStripButton7 });
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Stretch = true;
            toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(toolStrip1_ItemClicked);
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(toolStripButton2, "toolStripButton2");
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Click += new System.EventHandler(toolStripButton2_Click);
            // 
            // toolStripButton11
            // 
            resources.ApplyResources(toolStripButton11, "toolStripButton11");
            toolStripButton11.Name = "toolStripButton11";
            toolStripButton11.Click += new System.EventHandler(toolStripButton11_Click);
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(toolStripButton1, "toolStripButton1");
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Click += new System.EventHandler(toolStripButton1_Click);
            // 
            // toolStripButton4
            // 
            resources.ApplyResources(toolStripButton4, "toolStripButton4");
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Click += new System.EventHandler(toolStripButton4_Click);
            // 
            // toolStripButton9
            // 
            resources.ApplyResources(toolStripButton9, "toolStripButton9");
            toolStripButton9.Name = "toolStripButton9";
            toolStripButton9.Click += new System.EventHandler(toolStripButton9_Click);
            // 
            // toolStripButton7
            // 
            resources.ApplyResources(toolStripButton7, "toolStripButton7");
            toolStripButton7.BackColor = System.Drawing.Color.Transparent;
            toolStripButton7.ForeColor = System.Drawing.Color.Black;
            toolStripButton7.Name = "toolStripButton7";
            toolStripButton7.Click += new System.EventHandler(toolStripButton7_Click);
            // 
            // tabControl2
            // 
            resources.ApplyResources(tabControl2, "tabControl2");
            tabControl2.Controls.Add(tabPage5);
            tabControl2.Controls.Add(tabPage6);
            tabControl2.Controls.Add(tabPage7);
            tabControl2.Controls.Add(tabPage8);
            tabControl2.Controls.Add(tabPage9);
            tabControl2.Controls.Add(tabPage10);
            tabControl2.Controls.Add(tabPage11);
            tabControl2.Controls.Add(tabPage12);
            tabControl2.Controls.Add(tabPage16);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.SelectedIndexChanged += new System.EventHandler(tabControl2_SelectedIndexChanged);
            tabControl2.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(tabControl2_Selecting);
            // 
            // tabPage5
            // 
            resources.ApplyResources(tabPage5, "tabPage5");
            tabPage5.Controls.Add(label26);
            tabPage5.Controls.Add(label27);
            tabPage5.Controls.Add(textBox9);
            tabPage5.Controls.Add(textBox10);
            tabPage5.Controls.Add(label12);
            tabPage5.Controls.Add(label13);
            tabPage5.Controls.Add(textBox11);
            tabPage5.Controls.Add(label8);
            tabPage5.Controls.Add(textBox12);
            tabPage5.Controls.Add(label15);
            tabPage5.Controls.Add(button7);
            tabPage5.Controls.Add(label22);
            tabPage5.Controls.Add(label23);
            tabPage5.Controls.Add(textBox14);
            tabPage5.Controls.Add(label24);
            tabPage5.Controls.Add(textBox15);
            tabPage5.Controls.Add(label25);
            tabPage5.Controls.Add(label7);
            tabPage5.Name = "tabPage5";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            resources.ApplyResources(label26, "label26");
            label26.BackColor = System.Drawing.Color.Blue;
            label26.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label26.ForeColor = System.Drawing.Color.White;
            label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(label27, "label27");
            label27.BackColor = System.Drawing.Color.Blue;
            label27.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label27.ForeColor = System.Drawing.Color.White;
            label27.Name = "label27";
            // 
            // textBox9
            // 
            resources.ApplyResources(textBox9, "textBox9");
            textBox9.BackColor = System.Drawing.Color.Black;
            textBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox9.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox9.Name = "textBox9";
            textBox9.Tag = "26";
            // 
            // textBox10
            // 
            resources.ApplyResources(textBox10, "textBox10");
            textBox10.BackColor = System.Drawing.Color.Black;
            textBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox10.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox10.Name = "textBox10";
            textBox10.Tag = "26";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.BackColor = System.Drawing.Color.Gray;
            label12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label12.ForeColor = System.Drawing.Color.White;
            label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.BackColor = System.Drawing.Color.Gray;
            label13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label13.ForeColor = System.Drawing.Color.White;
            label13.Name = "label13";
            // 
            // textBox11
            // 
            resources.ApplyResources(textBox11, "textBox11");
            textBox11.BackColor = System.Drawing.Color.Black;
            textBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox11.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox11.Name = "textBox11";
            textBox11.Tag = "30";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.BackColor = System.Drawing.Color.Gray;
            label8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label8.ForeColor = System.Drawing.Color.White;
            label8.Name = "label8";
            // 
            // textBox12
            // 
            resources.ApplyResources(textBox12, "textBox12");
            textBox12.BackColor = System.Drawing.Color.Black;
            textBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox12.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox12.Name = "textBox12";
            textBox12.Tag = "26";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.BackColor = System.Drawing.Color.Gray;
            label15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label15.ForeColor = System.Drawing.Color.White;
            label15.Name = "label15";
            // 
            // button7
            // 
            resources.ApplyResources(button7, "button7");
            button7.BackColor = System.Drawing.Color.Red;
            button7.ForeColor = System.Drawing.Color.White;
            button7.Name = "button7";
            button7.UseVisualStyleBackColor = false;
            button7.Click += new System.EventHandler(button7_Click);
            // 
            // label22
            // 
            resources.ApplyResources(label22, "label22");
            label22.BackColor = System.Drawing.Color.Blue;
            label22.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label22.ForeColor = System.Drawing.Color.White;
            label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.BackColor = System.Drawing.Color.Blue;
            label23.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label23.ForeColor = System.Drawing.Color.White;
            label23.Name = "label23";
            // 
            // textBox14
            // 
            resources.ApplyResources(textBox14, "textBox14");
            textBox14.BackColor = System.Drawing.Color.Black;
            textBox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox14.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox14.Name = "textBox14";
            textBox14.Tag = "30";
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.BackColor = System.Drawing.Color.Gray;
            label24.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label24.ForeColor = System.Drawing.Color.White;
            label24.Name = "label24";
            // 
            // textBox15
            // 
            resources.ApplyResources(textBox15, "textBox15");
            textBox15.BackColor = System.Drawing.Color.Black;
            textBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox15.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox15.Name = "textBox15";
            textBox15.Tag = "26";
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.BackColor = System.Drawing.Color.Gray;
            label25.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label25.ForeColor = System.Drawing.Color.White;
            label25.Name = "label25";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.BackColor = System.Drawing.Color.Green;
            label7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label7.ForeColor = System.Drawing.Color.White;
            label7.Name = "label7";
            // 
            // tabPage6
            // 
            resources.ApplyResources(tabPage6, "tabPage6");
            tabPage6.Controls.Add(label47);
            tabPage6.Controls.Add(label48);
            tabPage6.Controls.Add(label32);
            tabPage6.Controls.Add(label34);
            tabPage6.Controls.Add(textBox16);
            tabPage6.Controls.Add(textBox17);
            tabPage6.Controls.Add(label28);
            tabPage6.Controls.Add(label30);
            tabPage6.Controls.Add(label31);
            tabPage6.Controls.Add(button8);
            tabPage6.Controls.Add(textBox18);
            tabPage6.Controls.Add(label42);
            tabPage6.Controls.Add(textBox19);
            tabPage6.Controls.Add(label46);
            tabPage6.Name = "tabPage6";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            resources.ApplyResources(label47, "label47");
            label47.BackColor = System.Drawing.Color.Blue;
            label47.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label47.ForeColor = System.Drawing.Color.White;
            label47.Name = "label47";
            // 
            // label48
            // 
            resources.ApplyResources(label48, "label48");
            label48.BackColor = System.Drawing.Color.Blue;
            label48.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label48.ForeColor = System.Drawing.Color.White;
            label48.Name = "label48";
            // 
            // label32
            // 
            resources.ApplyResources(label32, "label32");
            label32.BackColor = System.Drawing.Color.Blue;
            label32.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label32.ForeColor = System.Drawing.Color.White;
            label32.Name = "label32";
            // 
            // label34
            // 
            resources.ApplyResources(label34, "label34");
            label34.BackColor = System.Drawing.Color.Blue;
            label34.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label34.ForeColor = System.Drawing.Color.White;
            label34.Name = "label34";
            // 
            // textBox16
            // 
            resources.ApplyResources(textBox16, "textBox16");
            textBox16.BackColor = System.Drawing.Color.Black;
            textBox16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox16.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox16.Name = "textBox16";
            textBox16.Tag = "26";
            // 
            // textBox17
            // 
            resources.ApplyResources(textBox17, "textBox17");
            textBox17.BackColor = System.Drawing.Color.Black;
            textBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox17.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox17.Name = "textBox17";
            textBox17.Tag = "26";
            // 
            // label28
            // 
            resources.ApplyResources(label28, "label28");
            label28.BackColor = System.Drawing.Color.Gray;
            label28.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label28.ForeColor = System.Drawing.Color.White;
            label28.Name = "label28";
            // 
            // label30
            // 
            resources.ApplyResources(label30, "label30");
            label30.BackColor = System.Drawing.Color.Gray;
            label30.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label30.ForeColor = System.Drawing.Color.White;
            label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(label31, "label31");
            label31.BackColor = System.Drawing.Color.Green;
            label31.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label31.ForeColor = System.Drawing.Color.White;
            label31.Name = "label31";
            // 
            // button8
            // 
            resources.ApplyResources(button8, "button8");
            button8.BackColor = System.Drawing.Color.Red;
            button8.ForeColor = System.Drawing.Color.White;
            button8.Name = "button8";
            button8.UseVisualStyleBackColor = false;
            button8.Click += new System.EventHandler(button8_Click);
            // 
            // textBox18
            // 
            resources.ApplyResources(textBox18, "textBox18");
            textBox18.BackColor = System.Drawing.Color.Black;
            textBox18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox18.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox18.Name = "textBox18";
            textBox18.Tag = "30";
            // 
            // label42
            // 
            resources.ApplyResources(label42, "label42");
            label42.BackColor = System.Drawing.Color.Gray;
            label42.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label42.ForeColor = System.Drawing.Color.White;
            label42.Name = "label42";
            // 
            // textBox19
            // 
            resources.ApplyResources(textBox19, "textBox19");
            textBox19.BackColor = System.Drawing.Color.Black;
            textBox19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox19.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox19.Name = "textBox19";
            textBox19.Tag = "26";
            // 
            // label46
            // 
            resources.ApplyResources(label46, "label46");
            label46.BackColor = System.Drawing.Color.Gray;
            label46.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label46.ForeColor = System.Drawing.Color.White;
            label46.Name = "label46";
            // 
            // tabPage7
            // 
            resources.ApplyResources(tabPage7, "tabPage7");
            tabPage7.Controls.Add(button2);
            tabPage7.Controls.Add(numericUpDown1);
            tabPage7.Controls.Add(label87);
            tabPage7.Controls.Add(button9);
            tabPage7.Controls.Add(label83);
            tabPage7.Controls.Add(label88);
            tabPage7.Controls.Add(label89);
            tabPage7.Name = "tabPage7";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            resources.ApplyResources(button2, "button2");
            button2.BackColor = System.Drawing.Color.Red;
            button2.ForeColor = System.Drawing.Color.White;
            button2.Name = "button2";
            button2.UseVisualStyleBackColor = false;
            button2.Click += new System.EventHandler(button2_Click);
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(numericUpDown1, "numericUpDown1");
            numericUpDown1.BackColor = System.Drawing.Color.Black;
            numericUpDown1.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            numericUpDown1.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label87
            // 
            resources.ApplyResources(label87, "label87");
            label87.BackColor = System.Drawing.Color.Blue;
            label87.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label87.ForeColor = System.Drawing.Color.White;
            label87.Name = "label87";
            // 
            // button9
            // 
            resources.ApplyResources(button9, "button9");
            button9.BackColor = System.Drawing.Color.Red;
            button9.ForeColor = System.Drawing.Color.White;
            button9.Name = "button9";
            button9.UseVisualStyleBackColor = false;
            button9.Click += new System.EventHandler(button9_Click);
            // 
            // label83
            // 
            resources.ApplyResources(label83, "label83");
            label83.BackColor = System.Drawing.Color.Gray;
            label83.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label83.ForeColor = System.Drawing.Color.White;
            label83.Name = "label83";
            // 
            // label88
            // 
            resources.ApplyResources(label88, "label88");
            label88.BackColor = System.Drawing.Color.Blue;
            label88.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label88.ForeColor = System.Drawing.Color.White;
            label88.Name = "label88";
            // 
            // label89
            // 
            resources.ApplyResources(label89, "label89");
            label89.BackColor = System.Drawing.Color.Green;
            label89.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label89.ForeColor = System.Drawing.Color.White;
            label89.Name = "label89";
            // 
            // tabPage8
            // 
            resources.ApplyResources(tabPage8, "tabPage8");
            tabPage8.Controls.Add(label33);
            tabPage8.Controls.Add(label35);
            tabPage8.Controls.Add(label17);
            tabPage8.Controls.Add(label18);
            tabPage8.Controls.Add(textBox3);
            tabPage8.Controls.Add(label9);
            tabPage8.Controls.Add(label14);
            tabPage8.Controls.Add(button3);
            tabPage8.Controls.Add(textBox4);
            tabPage8.Controls.Add(label19);
            tabPage8.Controls.Add(textBox20);
            tabPage8.Controls.Add(label29);
            tabPage8.Name = "tabPage8";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            resources.ApplyResources(label33, "label33");
            label33.BackColor = System.Drawing.Color.Blue;
            label33.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label33.ForeColor = System.Drawing.Color.White;
            label33.Name = "label33";
            // 
            // label35
            // 
            resources.ApplyResources(label35, "label35");
            label35.BackColor = System.Drawing.Color.Blue;
            label35.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label35.ForeColor = System.Drawing.Color.White;
            label35.Name = "label35";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.BackColor = System.Drawing.Color.Blue;
            label17.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label17.ForeColor = System.Drawing.Color.White;
            label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.BackColor = System.Drawing.Color.Blue;
            label18.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label18.ForeColor = System.Drawing.Color.White;
            label18.Name = "label18";
            // 
            // textBox3
            // 
            resources.ApplyResources(textBox3, "textBox3");
            textBox3.BackColor = System.Drawing.Color.Black;
            textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox3.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox3.Name = "textBox3";
            textBox3.Tag = "26";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.BackColor = System.Drawing.Color.Gray;
            label9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label9.ForeColor = System.Drawing.Color.White;
            label9.Name = "label9";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.BackColor = System.Drawing.Color.Green;
            label14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label14.ForeColor = System.Drawing.Color.White;
            label14.Name = "label14";
            // 
            // button3
            // 
            resources.ApplyResources(button3, "button3");
            button3.BackColor = System.Drawing.Color.Red;
            button3.ForeColor = System.Drawing.Color.White;
            button3.Name = "button3";
            button3.UseVisualStyleBackColor = false;
            button3.Click += new System.EventHandler(button3_Click);
            // 
            // textBox4
            // 
            resources.ApplyResources(textBox4, "textBox4");
            textBox4.BackColor = System.Drawing.Color.Black;
            textBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox4.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox4.Name = "textBox4";
            textBox4.Tag = "30";
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.BackColor = System.Drawing.Color.Gray;
            label19.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label19.ForeColor = System.Drawing.Color.White;
            label19.Name = "label19";
            // 
            // textBox20
            // 
            resources.ApplyResources(textBox20, "textBox20");
            textBox20.BackColor = System.Drawing.Color.Black;
            textBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox20.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox20.Name = "textBox20";
            textBox20.Tag = "26";
            // 
            // label29
            // 
            resources.ApplyResources(label29, "label29");
            label29.BackColor = System.Drawing.Color.Gray;
            label29.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label29.ForeColor = System.Drawing.Color.White;
            label29.Name = "label29";
            // 
            // tabPage9
            // 
            resources.ApplyResources(tabPage9, "tabPage9");
            tabPage9.Controls.Add(label50);
            tabPage9.Controls.Add(label51);
            tabPage9.Controls.Add(label54);
            tabPage9.Controls.Add(label55);
            tabPage9.Controls.Add(textBox21);
            tabPage9.Controls.Add(textBox22);
            tabPage9.Controls.Add(label36);
            tabPage9.Controls.Add(label37);
            tabPage9.Controls.Add(textBox23);
            tabPage9.Controls.Add(textBox24);
            tabPage9.Controls.Add(label38);
            tabPage9.Controls.Add(label39);
            tabPage9.Controls.Add(label49);
            tabPage9.Controls.Add(button4);
            tabPage9.Controls.Add(textBox25);
            tabPage9.Controls.Add(label52);
            tabPage9.Controls.Add(textBox26);
            tabPage9.Controls.Add(label53);
            tabPage9.Name = "tabPage9";
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // label50
            // 
            resources.ApplyResources(label50, "label50");
            label50.BackColor = System.Drawing.Color.Blue;
            label50.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label50.ForeColor = System.Drawing.Color.White;
            label50.Name = "label50";
            // 
            // label51
            // 
            resources.ApplyResources(label51, "label51");
            label51.BackColor = System.Drawing.Color.Blue;
            label51.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label51.ForeColor = System.Drawing.Color.White;
            label51.Name = "label51";
            // 
            // label54
            // 
            resources.ApplyResources(label54, "label54");
            label54.BackColor = System.Drawing.Color.Blue;
            label54.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label54.ForeColor = System.Drawing.Color.White;
            label54.Name = "label54";
            // 
            // label55
            // 
            resources.ApplyResources(label55, "label55");
            label55.BackColor = System.Drawing.Color.Blue;
            label55.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label55.ForeColor = System.Drawing.Color.White;
            label55.Name = "label55";
            // 
            // textBox21
            // 
            resources.ApplyResources(textBox21, "textBox21");
            textBox21.BackColor = System.Drawing.Color.Black;
            textBox21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox21.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox21.Name = "textBox21";
            textBox21.Tag = "26";
            // 
            // textBox22
            // 
            resources.ApplyResources(textBox22, "textBox22");
            textBox22.BackColor = System.Drawing.Color.Black;
            textBox22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox22.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox22.Name = "textBox22";
            textBox22.Tag = "26";
            // 
            // label36
            // 
            resources.ApplyResources(label36, "label36");
            label36.BackColor = System.Drawing.Color.Gray;
            label36.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label36.ForeColor = System.Drawing.Color.White;
            label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(label37, "label37");
            label37.BackColor = System.Drawing.Color.Gray;
            label37.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label37.ForeColor = System.Drawing.Color.White;
            label37.Name = "label37";
            // 
            // textBox23
            // 
            resources.ApplyResources(textBox23, "textBox23");
            textBox23.BackColor = System.Drawing.Color.Black;
            textBox23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox23.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox23.Name = "textBox23";
            textBox23.Tag = "26";
            // 
            // textBox24
            // 
            resources.ApplyResources(textBox24, "textBox24");
            textBox24.BackColor = System.Drawing.Color.Black;
            textBox24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox24.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox24.Name = "textBox24";
            textBox24.Tag = "26";
            // 
            // label38
            // 
            resources.ApplyResources(label38, "label38");
            label38.BackColor = System.Drawing.Color.Gray;
            label38.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label38.ForeColor = System.Drawing.Color.White;
            label38.Name = "label38";
            // 
            // label39
            // 
            resources.ApplyResources(label39, "label39");
            label39.BackColor = System.Drawing.Color.Gray;
            label39.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label39.ForeColor = System.Drawing.Color.White;
            label39.Name = "label39";
            // 
            // label49
            // 
            resources.ApplyResources(label49, "label49");
            label49.BackColor = System.Drawing.Color.Green;
            label49.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label49.ForeColor = System.Drawing.Color.White;
            label49.Name = "label49";
            // 
            // button4
            // 
            resources.ApplyResources(button4, "button4");
            button4.BackColor = System.Drawing.Color.Red;
            button4.ForeColor = System.Drawing.Color.White;
            button4.Name = "button4";
            button4.UseVisualStyleBackColor = false;
            button4.Click += new System.EventHandler(button4_Click);
            // 
            // textBox25
            // 
            resources.ApplyResources(textBox25, "textBox25");
            textBox25.BackColor = System.Drawing.Color.Black;
            textBox25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox25.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox25.Name = "textBox25";
            textBox25.Tag = "30";
            // 
            // label52
            // 
            resources.ApplyResources(label52, "label52");
            label52.BackColor = System.Drawing.Color.Gray;
            label52.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label52.ForeColor = System.Drawing.Color.White;
            label52.Name = "label52";
            // 
            // textBox26
            // 
            resources.ApplyResources(textBox26, "textBox26");
            textBox26.BackColor = System.Drawing.Color.Black;
            textBox26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox26.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox26.Name = "textBox26";
            textBox26.Tag = "26";
            // 
            // label53
            // 
            resources.ApplyResources(label53, "label53");
            label53.BackColor = System.Drawing.Color.Gray;
            label53.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label53.ForeColor = System.Drawing.Color.White;
            label53.Name = "label53";
            // 
            // tabPage10
            // 
            resources.ApplyResources(tabPage10, "tabPage10");
            tabPage10.Controls.Add(textBox27);
            tabPage10.Controls.Add(button5);
            tabPage10.Controls.Add(label56);
            tabPage10.Controls.Add(comboBox4);
            tabPage10.Controls.Add(textBox28);
            tabPage10.Controls.Add(label67);
            tabPage10.Controls.Add(label57);
            tabPage10.Controls.Add(label68);
            tabPage10.Controls.Add(textBox29);
            tabPage10.Controls.Add(label69);
            tabPage10.Controls.Add(textBox30);
            tabPage10.Controls.Add(label70);
            tabPage10.Controls.Add(label58);
            tabPage10.Controls.Add(label62);
            tabPage10.Controls.Add(label59);
            tabPage10.Controls.Add(textBox32);
            tabPage10.Controls.Add(label66);
            tabPage10.Controls.Add(label65);
            tabPage10.Controls.Add(textBox33);
            tabPage10.Controls.Add(textBox31);
            tabPage10.Controls.Add(label61);
            tabPage10.Controls.Add(label60);
            tabPage10.Name = "tabPage10";
            tabPage10.UseVisualStyleBackColor = true;
            // 
            // textBox27
            // 
            resources.ApplyResources(textBox27, "textBox27");
            textBox27.BackColor = System.Drawing.Color.Black;
            textBox27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox27.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox27.Name = "textBox27";
            textBox27.Tag = "26";
            // 
            // button5
            // 
            resources.ApplyResources(button5, "button5");
            button5.BackColor = System.Drawing.Color.Red;
            button5.ForeColor = System.Drawing.Color.White;
            button5.Name = "button5";
            button5.UseVisualStyleBackColor = false;
            button5.Click += new System.EventHandler(button5_Click);
            // 
            // label56
            // 
            resources.ApplyResources(label56, "label56");
            label56.BackColor = System.Drawing.Color.Gray;
            label56.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label56.ForeColor = System.Drawing.Color.White;
            label56.Name = "label56";
            // 
            // comboBox4
            // 
            resources.ApplyResources(comboBox4, "comboBox4");
            comboBox4.BackColor = System.Drawing.Color.Black;
            comboBox4.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            comboBox4.FormattingEnabled = true;
            comboBox4.Items.AddRange(new object[] { resources.GetString("comboBox4.Items"), resources.GetString("comboBox4.Items1"), resources.GetString("comboBox4.Items2") });
            comboBox4.Name = "comboBox4";
            // 
            // textBox28
            // 
            resources.ApplyResources(textBox28, "textBox28");
            textBox28.BackColor = System.Drawing.Color.Black;
            textBox28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox28.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox28.Name = "textBox28";
            textBox28.Tag = "26";
            // 
            // label67
            // 
            resources.ApplyResources(label67, "label67");
            label67.BackColor = System.Drawing.Color.Blue;
            label67.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label67.ForeColor = System.Drawing.Color.White;
            label67.Name = "label67";
            // 
            // label57
            // 
            resources.ApplyResources(label57, "label57");
            label57.BackColor = System.Drawing.Color.Gray;
            label57.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label57.ForeColor = System.Drawing.Color.White;
            label57.Name = "label57";
            // 
            // label68
            // 
            resources.ApplyResources(label68, "label68");
            label68.BackColor = System.Drawing.Color.Blue;
            label68.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label68.ForeColor = System.Drawing.Color.White;
            label68.Name = "label68";
            // 
            // textBox29
            // 
            resources.ApplyResources(textBox29, "textBox29");
            textBox29.BackColor = System.Drawing.Color.Black;
            textBox29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox29.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox29.Name = "textBox29";
            textBox29.Tag = "26";
            // 
            // label69
            // 
            resources.ApplyResources(label69, "label69");
            label69.BackColor = System.Drawing.Color.Blue;
            label69.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label69.ForeColor = System.Drawing.Color.White;
            label69.Name = "label69";
            // 
            // textBox30
            // 
            resources.ApplyResources(textBox30, "textBox30");
            textBox30.BackColor = System.Drawing.Color.Black;
            textBox30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox30.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox30.Name = "textBox30";
            textBox30.Tag = "26";
            // 
            // label70
            // 
            resources.ApplyResources(label70, "label70");
            label70.BackColor = System.Drawing.Color.Blue;
            label70.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label70.ForeColor = System.Drawing.Color.White;
            label70.Name = "label70";
            // 
            // label58
            // 
            resources.ApplyResources(label58, "label58");
            label58.BackColor = System.Drawing.Color.Gray;
            label58.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label58.ForeColor = System.Drawing.Color.White;
            label58.Name = "label58";
            // 
            // label62
            // 
            resources.ApplyResources(label62, "label62");
            label62.BackColor = System.Drawing.Color.Green;
            label62.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label62.ForeColor = System.Drawing.Color.White;
            label62.Name = "label62";
            // 
            // label59
            // 
            resources.ApplyResources(label59, "label59");
            label59.BackColor = System.Drawing.Color.Gray;
            label59.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label59.ForeColor = System.Drawing.Color.White;
            label59.Name = "label59";
            // 
            // textBox32
            // 
            resources.ApplyResources(textBox32, "textBox32");
            textBox32.BackColor = System.Drawing.Color.Black;
            textBox32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox32.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox32.Name = "textBox32";
            textBox32.Tag = "26";
            // 
            // label66
            // 
            resources.ApplyResources(label66, "label66");
            label66.BackColor = System.Drawing.Color.Gray;
            label66.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label66.ForeColor = System.Drawing.Color.White;
            label66.Name = "label66";
            // 
            // label65
            // 
            resources.ApplyResources(label65, "label65");
            label65.BackColor = System.Drawing.Color.Gray;
            label65.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label65.ForeColor = System.Drawing.Color.White;
            label65.Name = "label65";
            // 
            // textBox33
            // 
            resources.ApplyResources(textBox33, "textBox33");
            textBox33.BackColor = System.Drawing.Color.Black;
            textBox33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox33.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox33.Name = "textBox33";
            textBox33.Tag = "30";
            // 
            // textBox31
            // 
            resources.ApplyResources(textBox31, "textBox31");
            textBox31.BackColor = System.Drawing.Color.Black;
            textBox31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox31.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox31.Name = "textBox31";
            textBox31.Tag = "26";
            // 
            // label61
            // 
            resources.ApplyResources(label61, "label61");
            label61.BackColor = System.Drawing.Color.Gray;
            label61.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label61.ForeColor = System.Drawing.Color.White;
            label61.Name = "label61";
            // 
            // label60
            // 
            resources.ApplyResources(label60, "label60");
            label60.BackColor = System.Drawing.Color.Gray;
            label60.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label60.ForeColor = System.Drawing.Color.White;
            label60.Name = "label60";
            // 
            // tabPage11
            // 
            resources.ApplyResources(tabPage11, "tabPage11");
            tabPage11.Controls.Add(button1);
            tabPage11.Controls.Add(button10);
            tabPage11.Controls.Add(numericUpDown2);
            tabPage11.Controls.Add(label90);
            tabPage11.Controls.Add(label91);
            tabPage11.Controls.Add(label92);
            tabPage11.Controls.Add(label93);
            tabPage11.Name = "tabPage11";
            tabPage11.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            resources.ApplyResources(button1, "button1");
            button1.BackColor = System.Drawing.Color.Red;
            button1.ForeColor = System.Drawing.Color.White;
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // button10
            // 
            resources.ApplyResources(button10, "button10");
            button10.BackColor = System.Drawing.Color.Red;
            button10.ForeColor = System.Drawing.Color.White;
            button10.Name = "button10";
            button10.UseVisualStyleBackColor = false;
            button10.Click += new System.EventHandler(button10_Click);
            // 
            // numericUpDown2
            // 
            resources.ApplyResources(numericUpDown2, "numericUpDown2");
            numericUpDown2.BackColor = System.Drawing.Color.Black;
            numericUpDown2.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            numericUpDown2.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown2.Name = "numericUpDown2";
            numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label90
            // 
            resources.ApplyResources(label90, "label90");
            label90.BackColor = System.Drawing.Color.Blue;
            label90.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label90.ForeColor = System.Drawing.Color.White;
            label90.Name = "label90";
            // 
            // label91
            // 
            resources.ApplyResources(label91, "label91");
            label91.BackColor = System.Drawing.Color.Gray;
            label91.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label91.ForeColor = System.Drawing.Color.White;
            label91.Name = "label91";
            // 
            // label92
            // 
            resources.ApplyResources(label92, "label92");
            label92.BackColor = System.Drawing.Color.Blue;
            label92.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label92.ForeColor = System.Drawing.Color.White;
            label92.Name = "label92";
            // 
            // label93
            // 
            resources.ApplyResources(label93, "label93");
            label93.BackColor = System.Drawing.Color.Green;
            label93.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label93.ForeColor = System.Drawing.Color.White;
            label93.Name = "label93";
            // 
            // tabPage12
            // 
            resources.ApplyResources(tabPage12, "tabPage12");
            tabPage12.Controls.Add(textBox34);
            tabPage12.Controls.Add(textBox35);
            tabPage12.Controls.Add(button6);
            tabPage12.Controls.Add(label78);
            tabPage12.Controls.Add(label63);
            tabPage12.Controls.Add(label79);
            tabPage12.Controls.Add(label64);
            tabPage12.Controls.Add(label80);
            tabPage12.Controls.Add(textBox36);
            tabPage12.Controls.Add(label81);
            tabPage12.Controls.Add(label82);
            tabPage12.Controls.Add(label72);
            tabPage12.Controls.Add(textBox37);
            tabPage12.Controls.Add(label77);
            tabPage12.Controls.Add(label71);
            tabPage12.Controls.Add(textBox39);
            tabPage12.Controls.Add(label76);
            tabPage12.Controls.Add(textBox38);
            tabPage12.Name = "tabPage12";
            tabPage12.UseVisualStyleBackColor = true;
            tabPage12.Click += new System.EventHandler(tabPage12_Click);
            // 
            // textBox34
            // 
            resources.ApplyResources(textBox34, "textBox34");
            textBox34.BackColor = System.Drawing.Color.Black;
            textBox34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox34.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox34.Name = "textBox34";
            textBox34.Tag = "26";
            // 
            // textBox35
            // 
            resources.ApplyResources(textBox35, "textBox35");
            textBox35.BackColor = System.Drawing.Color.Black;
            textBox35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox35.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox35.Name = "textBox35";
            textBox35.Tag = "26";
            // 
            // button6
            // 
            resources.ApplyResources(button6, "button6");
            button6.BackColor = System.Drawing.Color.Red;
            button6.ForeColor = System.Drawing.Color.White;
            button6.Name = "button6";
            button6.UseVisualStyleBackColor = false;
            button6.Click += new System.EventHandler(button6_Click);
            // 
            // label78
            // 
            resources.ApplyResources(label78, "label78");
            label78.BackColor = System.Drawing.Color.Blue;
            label78.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label78.ForeColor = System.Drawing.Color.White;
            label78.Name = "label78";
            // 
            // label63
            // 
            resources.ApplyResources(label63, "label63");
            label63.BackColor = System.Drawing.Color.Gray;
            label63.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label63.ForeColor = System.Drawing.Color.White;
            label63.Name = "label63";
            // 
            // label79
            // 
            resources.ApplyResources(label79, "label79");
            label79.BackColor = System.Drawing.Color.Blue;
            label79.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label79.ForeColor = System.Drawing.Color.White;
            label79.Name = "label79";
            // 
            // label64
            // 
            resources.ApplyResources(label64, "label64");
            label64.BackColor = System.Drawing.Color.Gray;
            label64.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label64.ForeColor = System.Drawing.Color.White;
            label64.Name = "label64";
            // 
            // label80
            // 
            resources.ApplyResources(label80, "label80");
            label80.BackColor = System.Drawing.Color.Blue;
            label80.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label80.ForeColor = System.Drawing.Color.White;
            label80.Name = "label80";
            // 
            // textBox36
            // 
            resources.ApplyResources(textBox36, "textBox36");
            textBox36.BackColor = System.Drawing.Color.Black;
            textBox36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox36.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox36.Name = "textBox36";
            textBox36.Tag = "26";
            // 
            // label81
            // 
            resources.ApplyResources(label81, "label81");
            label81.BackColor = System.Drawing.Color.Blue;
            label81.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label81.ForeColor = System.Drawing.Color.White;
            label81.Name = "label81";
            // 
            // label82
            // 
            resources.ApplyResources(label82, "label82");
            label82.BackColor = System.Drawing.Color.Green;
            label82.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label82.ForeColor = System.Drawing.Color.White;
            label82.Name = "label82";
            // 
            // label72
            // 
            resources.ApplyResources(label72, "label72");
            label72.BackColor = System.Drawing.Color.Gray;
            label72.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label72.ForeColor = System.Drawing.Color.White;
            label72.Name = "label72";
            // 
            // textBox37
            // 
            resources.ApplyResources(textBox37, "textBox37");
            textBox37.BackColor = System.Drawing.Color.Black;
            textBox37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox37.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox37.Name = "textBox37";
            textBox37.Tag = "26";
            // 
            // label77
            // 
            resources.ApplyResources(label77, "label77");
            label77.BackColor = System.Drawing.Color.Gray;
            label77.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label77.ForeColor = System.Drawing.Color.White;
            label77.Name = "label77";
            // 
            // label71
            // 
            resources.ApplyResources(label71, "label71");
            label71.BackColor = System.Drawing.Color.Gray;
            label71.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label71.ForeColor = System.Drawing.Color.White;
            label71.Name = "label71";
            // 
            // textBox39
            // 
            resources.ApplyResources(textBox39, "textBox39");
            textBox39.BackColor = System.Drawing.Color.Black;
            textBox39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox39.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox39.Name = "textBox39";
            textBox39.Tag = "26";
            // 
            // label76
            // 
            resources.ApplyResources(label76, "label76");
            label76.BackColor = System.Drawing.Color.Gray;
            label76.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label76.ForeColor = System.Drawing.Color.White;
            label76.Name = "label76";
            // 
            // textBox38
            // 
            resources.ApplyResources(textBox38, "textBox38");
            textBox38.BackColor = System.Drawing.Color.Black;
            textBox38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox38.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox38.Name = "textBox38";
            textBox38.Tag = "30";
            // 
            // tabPage16
            // 
            resources.ApplyResources(tabPage16, "tabPage16");
            tabPage16.Controls.Add(numericUpDown3);
            tabPage16.Controls.Add(button17);
            tabPage16.Controls.Add(button16);
            tabPage16.Controls.Add(textBox1);
            tabPage16.Controls.Add(label11);
            tabPage16.Controls.Add(textBox2);
            tabPage16.Controls.Add(label16);
            tabPage16.Controls.Add(textBox5);
            tabPage16.Controls.Add(label20);
            tabPage16.Controls.Add(textBox8);
            tabPage16.Controls.Add(label21);
            tabPage16.Controls.Add(comboBox8);
            tabPage16.Controls.Add(label126);
            tabPage16.Controls.Add(comboBox9);
            tabPage16.Controls.Add(label127);
            tabPage16.Controls.Add(label128);
            tabPage16.Controls.Add(label129);
            tabPage16.Controls.Add(textBox13);
            tabPage16.Controls.Add(label130);
            tabPage16.Controls.Add(label131);
            tabPage16.Controls.Add(label132);
            tabPage16.Controls.Add(label133);
            tabPage16.Name = "tabPage16";
            tabPage16.UseVisualStyleBackColor = true;
            // 
            // numericUpDown3
            // 
            resources.ApplyResources(numericUpDown3, "numericUpDown3");
            numericUpDown3.BackColor = System.Drawing.Color.Black;
            numericUpDown3.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            numericUpDown3.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numericUpDown3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // button17
            // 
            resources.ApplyResources(button17, "button17");
            button17.BackColor = System.Drawing.Color.Red;
            button17.ForeColor = System.Drawing.Color.White;
            button17.Name = "button17";
            button17.UseVisualStyleBackColor = false;
            button17.Click += new System.EventHandler(button17_Click_1);
            // 
            // button16
            // 
            resources.ApplyResources(button16, "button16");
            button16.BackColor = System.Drawing.Color.Red;
            button16.ForeColor = System.Drawing.Color.White;
            button16.Name = "button16";
            button16.UseVisualStyleBackColor = false;
            button16.Click += new System.EventHandler(button16_Click_1);
            // 
            // textBox1
            // 
            resources.ApplyResources(textBox1, "textBox1");
            textBox1.BackColor = System.Drawing.Color.Black;
            textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox1.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox1.Name = "textBox1";
            textBox1.Tag = "26";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.BackColor = System.Drawing.Color.Gray;
            label11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label11.ForeColor = System.Drawing.Color.White;
            label11.Name = "label11";
            // 
            // textBox2
            // 
            resources.ApplyResources(textBox2, "textBox2");
            textBox2.BackColor = System.Drawing.Color.Black;
            textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox2.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox2.Name = "textBox2";
            textBox2.Tag = "26";
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.BackColor = System.Drawing.Color.Gray;
            label16.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label16.ForeColor = System.Drawing.Color.White;
            label16.Name = "label16";
            // 
            // textBox5
            // 
            resources.ApplyResources(textBox5, "textBox5");
            textBox5.BackColor = System.Drawing.Color.Black;
            textBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox5.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox5.Name = "textBox5";
            textBox5.Tag = "26";
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.BackColor = System.Drawing.Color.Gray;
            label20.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label20.ForeColor = System.Drawing.Color.White;
            label20.Name = "label20";
            // 
            // textBox8
            // 
            resources.ApplyResources(textBox8, "textBox8");
            textBox8.BackColor = System.Drawing.Color.Black;
            textBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox8.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox8.Name = "textBox8";
            textBox8.Tag = "26";
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.BackColor = System.Drawing.Color.Gray;
            label21.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label21.ForeColor = System.Drawing.Color.White;
            label21.Name = "label21";
            // 
            // comboBox8
            // 
            resources.ApplyResources(comboBox8, "comboBox8");
            comboBox8.BackColor = System.Drawing.Color.Black;
            comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox8.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            comboBox8.FormattingEnabled = true;
            comboBox8.Items.AddRange(new object[] { resources.GetString("comboBox8.Items"), resources.GetString("comboBox8.Items1"), resources.GetString("comboBox8.Items2") });
            comboBox8.Name = "comboBox8";
            // 
            // label126
            // 
            resources.ApplyResources(label126, "label126");
            label126.BackColor = System.Drawing.Color.Gray;
            label126.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label126.ForeColor = System.Drawing.Color.White;
            label126.Name = "label126";
            // 
            // comboBox9
            // 
            resources.ApplyResources(comboBox9, "comboBox9");
            comboBox9.BackColor = System.Drawing.Color.Black;
            comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox9.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            comboBox9.FormattingEnabled = true;
            comboBox9.Items.AddRange(new object[] { resources.GetString("comboBox9.Items"), resources.GetString("comboBox9.Items1") });
            comboBox9.Name = "comboBox9";
            comboBox9.SelectedIndexChanged += new System.EventHandler(comboBox9_SelectedIndexChanged);
            // 
            // label127
            // 
            resources.ApplyResources(label127, "label127");
            label127.BackColor = System.Drawing.Color.Blue;
            label127.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label127.ForeColor = System.Drawing.Color.White;
            label127.Name = "label127";
            // 
            // label128
            // 
            resources.ApplyResources(label128, "label128");
            label128.BackColor = System.Drawing.Color.Blue;
            label128.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label128.ForeColor = System.Drawing.Color.White;
            label128.Name = "label128";
            // 
            // label129
            // 
            resources.ApplyResources(label129, "label129");
            label129.BackColor = System.Drawing.Color.Blue;
            label129.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label129.ForeColor = System.Drawing.Color.White;
            label129.Name = "label129";
            // 
            // textBox13
            // 
            resources.ApplyResources(textBox13, "textBox13");
            textBox13.BackColor = System.Drawing.Color.Black;
            textBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox13.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            textBox13.Name = "textBox13";
            textBox13.Tag = "26";
            // 
            // label130
            // 
            resources.ApplyResources(label130, "label130");
            label130.BackColor = System.Drawing.Color.Blue;
            label130.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label130.ForeColor = System.Drawing.Color.White;
            label130.Name = "label130";
            // 
            // label131
            // 
            resources.ApplyResources(label131, "label131");
            label131.BackColor = System.Drawing.Color.Gray;
            label131.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label131.ForeColor = System.Drawing.Color.White;
            label131.Name = "label131";
            // 
            // label132
            // 
            resources.ApplyResources(label132, "label132");
            label132.BackColor = System.Drawing.Color.Gray;
            label132.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label132.ForeColor = System.Drawing.Color.White;
            label132.Name = "label132";
            // 
            // label133
            // 
            resources.ApplyResources(label133, "label133");
            label133.BackColor = System.Drawing.Color.Green;
            label133.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            label133.ForeColor = System.Drawing.Color.White;
            label133.Name = "label133";
            // 
            // groupBox24
            // 
            resources.ApplyResources(groupBox24, "groupBox24");
            groupBox24.Controls.Add(richTextBox2);
            groupBox24.Name = "groupBox24";
            groupBox24.TabStop = false;
            // 
            // richTextBox2
            // 
            resources.ApplyResources(richTextBox2, "richTextBox2");
            richTextBox2.BackColor = System.Drawing.Color.White;
            richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            richTextBox2.ForeColor = System.Drawing.Color.MediumBlue;
            richTextBox2.Name = "richTextBox2";
            richTextBox2.ReadOnly = true;
            // 
            // FTP_MainForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox24);
            Controls.Add(tabControl2);
            Controls.Add(toolStrip1);
            Controls.Add(tabControl1);
            Name = "FTP_MainForm";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FTP_MainForm_FormClosing);
            Load += new System.EventHandler(FTP_MainForm_Load);
            SizeChanged += new System.EventHandler(FTP_MainForm_SizeChanged);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabControl3.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            tabPage13.ResumeLayout(false);
            tabPage13.PerformLayout();
            tabPage14.ResumeLayout(false);
            tabPage14.PerformLayout();
            tabPage15.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tabControl2.ResumeLayout(false);
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).EndInit();
            tabPage8.ResumeLayout(false);
            tabPage8.PerformLayout();
            tabPage9.ResumeLayout(false);
            tabPage9.PerformLayout();
            tabPage10.ResumeLayout(false);
            tabPage10.PerformLayout();
            tabPage11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numericUpDown2)).EndInit();
            tabPage12.ResumeLayout(false);
            tabPage12.PerformLayout();
            tabPage16.ResumeLayout(false);
            tabPage16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown3)).EndInit();
            groupBox24.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label lb_ngo;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lb_StateTestMode;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label lb_StateProtect;
        private System.Windows.Forms.Label lb_StateInput;
        private System.Windows.Forms.Label lbPower;
        private System.Windows.Forms.Label lbVolt;
        private System.Windows.Forms.Label lbCurrent;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private ZedGraph.ZedGraphControl zedGraphControl2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lb_IpAddress;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lb_CommVersion;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lb_MainVersion;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lb_Company;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lb_SaleDate;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label lb_Serial;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label lb_Specif;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label lb_Type;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox textBox43;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox textBox44;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox textBox45;
        private System.Windows.Forms.TextBox textBox46;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TextBox textBox47;
        private System.Windows.Forms.TextBox textBox48;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox textBox49;
        private System.Windows.Forms.TextBox textBox50;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.TextBox textBox28;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox textBox33;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox textBox38;
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private int _ChIndex;
        private DeviceObject devObject;
        private bool GetDisplaySwitch;
        private System.Threading.Thread GetDeviceDisplayThread, GetDeviceStateThread;
        private static int sleepAllTime = 100;
        private double xtag;
        private ZedGraph.LineItem curve1, curve2, curve3;
    }
}
