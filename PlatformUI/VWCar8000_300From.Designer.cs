namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    partial class VWCar8000_300From
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox81 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox83 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox84 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTh1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTh2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTh3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTh4 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTr1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTf1 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtTr2 = new System.Windows.Forms.Label();
            this.textBox85 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox78 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox79 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox67 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.button16 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label69 = new System.Windows.Forms.Label();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label73 = new System.Windows.Forms.Label();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label77 = new System.Windows.Forms.Label();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.textBox87 = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label88 = new System.Windows.Forms.Label();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.textBox82 = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.textBox86 = new System.Windows.Forms.TextBox();
            this.label160 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label166 = new System.Windows.Forms.Label();
            this.label167 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label168 = new System.Windows.Forms.Label();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.label169 = new System.Windows.Forms.Label();
            this.label170 = new System.Windows.Forms.Label();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.label171 = new System.Windows.Forms.Label();
            this.label172 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label173 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.label175 = new System.Windows.Forms.Label();
            this.label176 = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.label177 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label178 = new System.Windows.Forms.Label();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.label179 = new System.Windows.Forms.Label();
            this.label181 = new System.Windows.Forms.Label();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label182 = new System.Windows.Forms.Label();
            this.label183 = new System.Windows.Forms.Label();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.label184 = new System.Windows.Forms.Label();
            this.label185 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.label186 = new System.Windows.Forms.Label();
            this.label187 = new System.Windows.Forms.Label();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.label189 = new System.Windows.Forms.Label();
            this.label190 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label191 = new System.Windows.Forms.Label();
            this.label192 = new System.Windows.Forms.Label();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.label193 = new System.Windows.Forms.Label();
            this.label194 = new System.Windows.Forms.Label();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.label195 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.doubleBufferListView1 = new DoubleBufferListView();
            this.groupBox24.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.SuspendLayout();
            this.groupBox24.Controls.Add(this.tabControl1);
            this.groupBox24.Location = new System.Drawing.Point(12, 12);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(560, 576);
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "VW 80300 测试项目";

            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPage3,
            this.tabPage4,
            this.tabPage5,
            this.tabPage6,
            this.tabPage7});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Text = "序列: V_Off(th1)→tr→V1(th2)→tf→V2(th2)→tr2→V_Off(th2)";

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 34);
            this.label3.Name = "label3";
            this.label3.Text = "写入项目: WM80300_EVH01常规工作电压操作";

            this.groupBox1.Location = new System.Drawing.Point(12, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 126);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "电压设置";
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label4,
            this.textBox81,
            this.label5,
            this.label6,
            this.textBox83,
            this.label7,
            this.label8,
            this.textBox84,
            this.label9});

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 27);
            this.label4.Name = "label4";
            this.label4.Text = "V_Off 关断电压";

            this.textBox81.Location = new System.Drawing.Point(120, 24);
            this.textBox81.Name = "textBox81";
            this.textBox81.Size = new System.Drawing.Size(80, 21);
            this.textBox81.Text = "0";

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(206, 27);
            this.label5.Name = "label5";
            this.label5.Text = "V";

            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 57);
            this.label6.Name = "label6";
            this.label6.Text = "V1 电压";

            this.textBox83.Location = new System.Drawing.Point(120, 54);
            this.textBox83.Name = "textBox83";
            this.textBox83.Size = new System.Drawing.Size(80, 21);
            this.textBox83.Text = "450";

            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(206, 57);
            this.label7.Name = "label7";
            this.label7.Text = "V";

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 87);
            this.label8.Name = "label8";
            this.label8.Text = "V2 电压";

            this.textBox84.Location = new System.Drawing.Point(120, 84);
            this.textBox84.Name = "textBox84";
            this.textBox84.Size = new System.Drawing.Size(80, 21);
            this.textBox84.Text = "250";

            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(206, 87);
            this.label9.Name = "label9";
            this.label9.Text = "V";

            this.groupBox2.Location = new System.Drawing.Point(277, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(255, 246);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "时间设置";
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label10,
            this.txtTh1,
            this.label11,
            this.label12,
            this.txtTh2,
            this.label13,
            this.label14,
            this.txtTh3,
            this.label15,
            this.label16,
            this.txtTh4,
            this.label17,
            this.label18,
            this.txtTr1,
            this.label19,
            this.label20,
            this.txtTf1,
            this.label21,
            this.txtTr2,
            this.textBox85,
            this.label22});

            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 27);
            this.label10.Name = "label10";
            this.label10.Text = "th1 初始保持";

            this.txtTh1.Location = new System.Drawing.Point(120, 24);
            this.txtTh1.Name = "txtTh1";
            this.txtTh1.Size = new System.Drawing.Size(80, 21);
            this.txtTh1.Text = "1000";

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(206, 27);
            this.label11.Name = "label11";
            this.label11.Text = "ms";

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 57);
            this.label12.Name = "label12";
            this.label12.Text = "th2 保持";

            this.txtTh2.Location = new System.Drawing.Point(120, 54);
            this.txtTh2.Name = "txtTh2";
            this.txtTh2.Size = new System.Drawing.Size(80, 21);
            this.txtTh2.Text = "2000";

            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(206, 57);
            this.label13.Name = "label13";
            this.label13.Text = "ms";

            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 87);
            this.label14.Name = "label14";
            this.label14.Text = "th3 保持(预览)";

            this.txtTh3.Location = new System.Drawing.Point(120, 84);
            this.txtTh3.Name = "txtTh3";
            this.txtTh3.Size = new System.Drawing.Size(80, 21);
            this.txtTh3.Text = "2000";

            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(206, 87);
            this.label15.Name = "label15";
            this.label15.Text = "ms";

            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 117);
            this.label16.Name = "label16";
            this.label16.Text = "th4 保持(预览)";

            this.txtTh4.Location = new System.Drawing.Point(120, 114);
            this.txtTh4.Name = "txtTh4";
            this.txtTh4.Size = new System.Drawing.Size(80, 21);
            this.txtTh4.Text = "1000";

            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(206, 117);
            this.label17.Name = "label17";
            this.label17.Text = "ms";

            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 147);
            this.label18.Name = "label18";
            this.label18.Text = "tr 上升时间";

            this.txtTr1.Location = new System.Drawing.Point(120, 144);
            this.txtTr1.Name = "txtTr1";
            this.txtTr1.Size = new System.Drawing.Size(80, 21);
            this.txtTr1.Text = "1000";

            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(206, 147);
            this.label19.Name = "label19";
            this.label19.Text = "ms";

            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 177);
            this.label20.Name = "label20";
            this.label20.Text = "tf 下降时间";

            this.txtTf1.Location = new System.Drawing.Point(120, 174);
            this.txtTf1.Name = "txtTf1";
            this.txtTf1.Size = new System.Drawing.Size(80, 21);
            this.txtTf1.Text = "1000";

            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(206, 177);
            this.label21.Name = "label21";
            this.label21.Text = "ms";

            this.txtTr2.AutoSize = true;
            this.txtTr2.Location = new System.Drawing.Point(10, 207);
            this.txtTr2.Name = "txtTr2";
            this.txtTr2.Text = "tr2 回落时间";

            this.textBox85.Location = new System.Drawing.Point(120, 204);
            this.textBox85.Name = "textBox85";
            this.textBox85.Size = new System.Drawing.Size(80, 21);
            this.textBox85.Text = "1000";

            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(206, 207);
            this.label22.Name = "label22";
            this.label22.Text = "ms";

            this.button3.Location = new System.Drawing.Point(277, 322);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(120, 32);
            this.button3.Text = "波形预览";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);

            this.button12.Location = new System.Drawing.Point(407, 322);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(120, 32);
            this.button12.Text = "写入项目";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);

            this.tabPage1.Location = new System.Drawing.Point(4, 40);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(538, 510);
            this.tabPage1.Text = "EHV01 工作电压";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label2,
            this.label3,
            this.groupBox1,
            this.groupBox2,
            this.button3,
            this.button12});

            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 12);
            this.label23.Name = "label23";
            this.label23.Text = "序列: V1→V2→V5→V2→V3→V1，保持60s，V3=(V2+V5)/2";

            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 34);
            this.label24.Name = "label24";
            this.label24.Text = "写入项目: WM80300_EHV02过电压操作";

            this.groupBox3.Location = new System.Drawing.Point(12, 62);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(255, 156);
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "电压设置";
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label25,
            this.textBox11,
            this.label26,
            this.label27,
            this.textBox4,
            this.label28,
            this.label29,
            this.textBox8,
            this.label30,
            this.label31,
            this.textBox3,
            this.label32});

            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 27);
            this.label25.Name = "label25";
            this.label25.Text = "V1 起止电压";

            this.textBox11.Location = new System.Drawing.Point(120, 24);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(80, 21);
            this.textBox11.Text = "400";

            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(206, 27);
            this.label26.Name = "label26";
            this.label26.Text = "V";

            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 57);
            this.label27.Name = "label27";
            this.label27.Text = "V2 工作电压";

            this.textBox4.Location = new System.Drawing.Point(120, 54);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(80, 21);
            this.textBox4.Text = "450";

            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(206, 57);
            this.label28.Name = "label28";
            this.label28.Text = "V";

            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 87);
            this.label29.Name = "label29";
            this.label29.Text = "V4 电压";

            this.textBox8.Location = new System.Drawing.Point(120, 84);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(80, 21);
            this.textBox8.Text = "500";

            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(206, 87);
            this.label30.Name = "label30";
            this.label30.Text = "V";

            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 117);
            this.label31.Name = "label31";
            this.label31.Text = "V5 过电压";

            this.textBox3.Location = new System.Drawing.Point(120, 114);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(80, 21);
            this.textBox3.Text = "500";

            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(206, 117);
            this.label32.Name = "label32";
            this.label32.Text = "V";

            this.groupBox4.Location = new System.Drawing.Point(277, 62);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(255, 156);
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "时间设置";
            this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label33,
            this.textBox78,
            this.label34,
            this.label35,
            this.textBox9,
            this.label36,
            this.label37,
            this.textBox2,
            this.label38,
            this.label39,
            this.textBox7,
            this.label40});

            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 27);
            this.label33.Name = "label33";
            this.label33.Text = "V1 保持时间";

            this.textBox78.Location = new System.Drawing.Point(120, 24);
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new System.Drawing.Size(80, 21);
            this.textBox78.Text = "5000";

            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(206, 27);
            this.label34.Name = "label34";
            this.label34.Text = "ms";

            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 57);
            this.label35.Name = "label35";
            this.label35.Text = "V1→V2 时间";

            this.textBox9.Location = new System.Drawing.Point(120, 54);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(80, 21);
            this.textBox9.Text = "10000";

            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(206, 57);
            this.label36.Name = "label36";
            this.label36.Text = "ms";

            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 87);
            this.label37.Name = "label37";
            this.label37.Text = "V2→V3 时间";

            this.textBox2.Location = new System.Drawing.Point(120, 84);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(80, 21);
            this.textBox2.Text = "10000";

            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(206, 87);
            this.label38.Name = "label38";
            this.label38.Text = "ms";

            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 117);
            this.label39.Name = "label39";
            this.label39.Text = "V3→V1 时间";

            this.textBox7.Location = new System.Drawing.Point(120, 114);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(80, 21);
            this.textBox7.Text = "10000";

            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(206, 117);
            this.label40.Name = "label40";
            this.label40.Text = "ms";

            this.button1.Location = new System.Drawing.Point(277, 232);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 32);
            this.button1.Text = "波形预览";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);

            this.button13.Location = new System.Drawing.Point(407, 232);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(120, 32);
            this.button13.Text = "写入项目";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);

            this.tabPage2.Location = new System.Drawing.Point(4, 40);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(538, 510);
            this.tabPage2.Text = "EHV02 过电压";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label23,
            this.label24,
            this.groupBox3,
            this.groupBox4,
            this.button1,
            this.button13});

            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(12, 12);
            this.label41.Name = "label41";
            this.label41.Text = "序列: V1→V2→V5→V2→V3→V1，保持60s，V3=(V2+V5)/2";

            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 34);
            this.label42.Name = "label42";
            this.label42.Text = "写入项目: WM80300_EHV03欠电压操作";

            this.groupBox5.Location = new System.Drawing.Point(12, 62);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(255, 126);
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "电压设置";
            this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label43,
            this.textBox17,
            this.label44,
            this.label45,
            this.textBox15,
            this.label46,
            this.label47,
            this.textBox14,
            this.label48});

            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 27);
            this.label43.Name = "label43";
            this.label43.Text = "V1 起止电压";

            this.textBox17.Location = new System.Drawing.Point(120, 24);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(80, 21);
            this.textBox17.Text = "400";

            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(206, 27);
            this.label44.Name = "label44";
            this.label44.Text = "V";

            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 57);
            this.label45.Name = "label45";
            this.label45.Text = "V2 工作电压";

            this.textBox15.Location = new System.Drawing.Point(120, 54);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(80, 21);
            this.textBox15.Text = "250";

            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(206, 57);
            this.label46.Name = "label46";
            this.label46.Text = "V";

            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 87);
            this.label47.Name = "label47";
            this.label47.Text = "V5 欠电压";

            this.textBox14.Location = new System.Drawing.Point(120, 84);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(80, 21);
            this.textBox14.Text = "200";

            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(206, 87);
            this.label48.Name = "label48";
            this.label48.Text = "V";

            this.groupBox6.Location = new System.Drawing.Point(277, 62);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(255, 156);
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "时间设置";
            this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label49,
            this.textBox16,
            this.label50,
            this.label51,
            this.textBox10,
            this.label52,
            this.label53,
            this.textBox79,
            this.label54,
            this.label55,
            this.textBox12,
            this.label56});

            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 27);
            this.label49.Name = "label49";
            this.label49.Text = "V1 保持时间";

            this.textBox16.Location = new System.Drawing.Point(120, 24);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(80, 21);
            this.textBox16.Text = "5000";

            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(206, 27);
            this.label50.Name = "label50";
            this.label50.Text = "ms";

            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 57);
            this.label51.Name = "label51";
            this.label51.Text = "V2→V5 时间";

            this.textBox10.Location = new System.Drawing.Point(120, 54);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(80, 21);
            this.textBox10.Text = "10000";

            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(206, 57);
            this.label52.Name = "label52";
            this.label52.Text = "ms";

            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(10, 87);
            this.label53.Name = "label53";
            this.label53.Text = "V5→V2 时间";

            this.textBox79.Location = new System.Drawing.Point(120, 84);
            this.textBox79.Name = "textBox79";
            this.textBox79.Size = new System.Drawing.Size(80, 21);
            this.textBox79.Text = "10000";

            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(206, 87);
            this.label54.Name = "label54";
            this.label54.Text = "ms";

            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 117);
            this.label55.Name = "label55";
            this.label55.Text = "V2→V3 时间";

            this.textBox12.Location = new System.Drawing.Point(120, 114);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(80, 21);
            this.textBox12.Text = "10000";

            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(206, 117);
            this.label56.Name = "label56";
            this.label56.Text = "ms";

            this.button2.Location = new System.Drawing.Point(277, 232);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 32);
            this.button2.Text = "波形预览";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);

            this.button14.Location = new System.Drawing.Point(407, 232);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(120, 32);
            this.button14.Text = "写入项目";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);

            this.tabPage3.Location = new System.Drawing.Point(4, 40);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(538, 510);
            this.tabPage3.Text = "EHV03 欠电压";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label41,
            this.label42,
            this.groupBox5,
            this.groupBox6,
            this.button2,
            this.button14});

            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(12, 12);
            this.label57.Name = "label57";
            this.label57.Text = "序列: 对数上升至目标电压，保持，再指数衰减";

            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(12, 34);
            this.label58.Name = "label58";
            this.label58.Text = "写入项目: WM80300_EHV04预充电操作";

            this.groupBox7.Location = new System.Drawing.Point(12, 62);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(255, 96);
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "电压设置";
            this.groupBox7.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label59,
            this.textBox27,
            this.label60,
            this.label61,
            this.textBox26,
            this.label62});

            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(10, 27);
            this.label59.Name = "label59";
            this.label59.Text = "起始电压(预览)";

            this.textBox27.Location = new System.Drawing.Point(120, 24);
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(80, 21);
            this.textBox27.Text = "0";

            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(206, 27);
            this.label60.Name = "label60";
            this.label60.Text = "V";

            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(10, 57);
            this.label61.Name = "label61";
            this.label61.Text = "目标电压";

            this.textBox26.Location = new System.Drawing.Point(120, 54);
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(80, 21);
            this.textBox26.Text = "400";

            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(206, 57);
            this.label62.Name = "label62";
            this.label62.Text = "V";

            this.groupBox8.Location = new System.Drawing.Point(277, 62);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(255, 96);
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "时间设置";
            this.groupBox8.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label63,
            this.textBox67,
            this.label64,
            this.label65,
            this.textBox25,
            this.label66});

            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(10, 27);
            this.label63.Name = "label63";
            this.label63.Text = "预充时间";

            this.textBox67.Location = new System.Drawing.Point(120, 24);
            this.textBox67.Name = "textBox67";
            this.textBox67.Size = new System.Drawing.Size(80, 21);
            this.textBox67.Text = "100";

            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(206, 27);
            this.label64.Name = "label64";
            this.label64.Text = "ms";

            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(10, 57);
            this.label65.Name = "label65";
            this.label65.Text = "保持时间";

            this.textBox25.Location = new System.Drawing.Point(120, 54);
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new System.Drawing.Size(80, 21);
            this.textBox25.Text = "100";

            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(206, 57);
            this.label66.Name = "label66";
            this.label66.Text = "ms";

            this.button16.Location = new System.Drawing.Point(277, 172);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(120, 32);
            this.button16.Text = "波形预览";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);

            this.button5.Location = new System.Drawing.Point(407, 172);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(120, 32);
            this.button5.Text = "写入项目";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);

            this.tabPage4.Location = new System.Drawing.Point(4, 40);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(538, 510);
            this.tabPage4.Text = "EHV04 预充电";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label57,
            this.label58,
            this.groupBox7,
            this.groupBox8,
            this.button16,
            this.button5});

            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(12, 12);
            this.label67.Name = "label67";
            this.label67.Text = "序列: 低、高电压间16级阶跃，斜率15000V/s";

            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(12, 34);
            this.label68.Name = "label68";
            this.label68.Text = "写入项目: WM80300_EHV05HV动态电压生成";

            this.groupBox9.Location = new System.Drawing.Point(12, 62);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(255, 96);
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "电压设置";
            this.groupBox9.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label69,
            this.textBox43,
            this.label70,
            this.label71,
            this.textBox42,
            this.label72});

            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(10, 27);
            this.label69.Name = "label69";
            this.label69.Text = "低电压";

            this.textBox43.Location = new System.Drawing.Point(120, 24);
            this.textBox43.Name = "textBox43";
            this.textBox43.Size = new System.Drawing.Size(80, 21);
            this.textBox43.Text = "250";

            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(206, 27);
            this.label70.Name = "label70";
            this.label70.Text = "V";

            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(10, 57);
            this.label71.Name = "label71";
            this.label71.Text = "高电压";

            this.textBox42.Location = new System.Drawing.Point(120, 54);
            this.textBox42.Name = "textBox42";
            this.textBox42.Size = new System.Drawing.Size(80, 21);
            this.textBox42.Text = "450";

            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(206, 57);
            this.label72.Name = "label72";
            this.label72.Text = "V";

            this.groupBox10.Location = new System.Drawing.Point(277, 62);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(255, 66);
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "时间设置";
            this.groupBox10.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label73,
            this.textBox39,
            this.label74});

            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(10, 27);
            this.label73.Name = "label73";
            this.label73.Text = "每级延时";

            this.textBox39.Location = new System.Drawing.Point(120, 24);
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new System.Drawing.Size(80, 21);
            this.textBox39.Text = "500";

            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(206, 27);
            this.label74.Name = "label74";
            this.label74.Text = "ms";

            this.button8.Location = new System.Drawing.Point(277, 172);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(120, 32);
            this.button8.Text = "波形预览";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);

            this.button9.Location = new System.Drawing.Point(407, 172);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(120, 32);
            this.button9.Text = "写入项目";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);

            this.tabPage5.Location = new System.Drawing.Point(4, 40);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(538, 510);
            this.tabPage5.Text = "EHV05 动态电压";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label67,
            this.label68,
            this.groupBox9,
            this.groupBox10,
            this.button8,
            this.button9});

            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(12, 12);
            this.label75.Name = "label75";
            this.label75.Text = "序列: 高→dis→启动→dis→高→跌落→高→结束→高，斜率20000V/s";

            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(12, 34);
            this.label76.Name = "label76";
            this.label76.Text = "写入项目: WM80300_EHV06系统HV电压动态";

            this.groupBox11.Location = new System.Drawing.Point(12, 62);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(255, 186);
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "电压设置";
            this.groupBox11.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label77,
            this.textBox33,
            this.label78,
            this.label79,
            this.textBox6,
            this.label80,
            this.label81,
            this.textBox31,
            this.label82,
            this.label83,
            this.textBox87,
            this.label85,
            this.label86,
            this.textBox30,
            this.label87});

            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(10, 27);
            this.label77.Name = "label77";
            this.label77.Text = "高电压";

            this.textBox33.Location = new System.Drawing.Point(120, 24);
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new System.Drawing.Size(80, 21);
            this.textBox33.Text = "400";

            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(206, 27);
            this.label78.Name = "label78";
            this.label78.Text = "V";

            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(10, 57);
            this.label79.Name = "label79";
            this.label79.Text = "dis 电压";

            this.textBox6.Location = new System.Drawing.Point(120, 54);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(80, 21);
            this.textBox6.Text = "250";

            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(206, 57);
            this.label80.Name = "label80";
            this.label80.Text = "V";

            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(10, 87);
            this.label81.Name = "label81";
            this.label81.Text = "启动电压";

            this.textBox31.Location = new System.Drawing.Point(120, 84);
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new System.Drawing.Size(80, 21);
            this.textBox31.Text = "300";

            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(206, 87);
            this.label82.Name = "label82";
            this.label82.Text = "V";

            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(10, 117);
            this.label83.Name = "label83";
            this.label83.Text = "运行跌落电压";

            this.textBox87.Location = new System.Drawing.Point(120, 114);
            this.textBox87.Name = "textBox87";
            this.textBox87.Size = new System.Drawing.Size(80, 21);
            this.textBox87.Text = "350";

            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(206, 117);
            this.label85.Name = "label85";
            this.label85.Text = "V";

            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(10, 147);
            this.label86.Name = "label86";
            this.label86.Text = "结束电压";

            this.textBox30.Location = new System.Drawing.Point(120, 144);
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(80, 21);
            this.textBox30.Text = "450";

            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(206, 147);
            this.label87.Name = "label87";
            this.label87.Text = "V";

            this.groupBox12.Location = new System.Drawing.Point(277, 62);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(255, 186);
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "时间设置";
            this.groupBox12.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label88,
            this.textBox32,
            this.label89,
            this.label104,
            this.textBox82,
            this.label105,
            this.label106,
            this.textBox29,
            this.label107,
            this.label108,
            this.textBox28,
            this.label109,
            this.label142,
            this.textBox86,
            this.label160});

            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(10, 27);
            this.label88.Name = "label88";
            this.label88.Text = "保持时间";

            this.textBox32.Location = new System.Drawing.Point(120, 24);
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new System.Drawing.Size(80, 21);
            this.textBox32.Text = "1000";

            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(206, 27);
            this.label89.Name = "label89";
            this.label89.Text = "ms";

            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(10, 57);
            this.label104.Name = "label104";
            this.label104.Text = "高→dis(预览)";

            this.textBox82.Location = new System.Drawing.Point(120, 54);
            this.textBox82.Name = "textBox82";
            this.textBox82.Size = new System.Drawing.Size(80, 21);
            this.textBox82.Text = "500";

            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(206, 57);
            this.label105.Name = "label105";
            this.label105.Text = "ms";

            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(10, 87);
            this.label106.Name = "label106";
            this.label106.Text = "高→启动(预览)";

            this.textBox29.Location = new System.Drawing.Point(120, 84);
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(80, 21);
            this.textBox29.Text = "500";

            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(206, 87);
            this.label107.Name = "label107";
            this.label107.Text = "ms";

            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(10, 117);
            this.label108.Name = "label108";
            this.label108.Text = "高→跌落(预览)";

            this.textBox28.Location = new System.Drawing.Point(120, 114);
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new System.Drawing.Size(80, 21);
            this.textBox28.Text = "500";

            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(206, 117);
            this.label109.Name = "label109";
            this.label109.Text = "ms";

            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(10, 147);
            this.label142.Name = "label142";
            this.label142.Text = "高→结束(预览)";

            this.textBox86.Location = new System.Drawing.Point(120, 144);
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new System.Drawing.Size(80, 21);
            this.textBox86.Text = "500";

            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(206, 147);
            this.label160.Name = "label160";
            this.label160.Text = "ms";

            this.button17.Location = new System.Drawing.Point(277, 262);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(120, 32);
            this.button17.Text = "波形预览";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);

            this.button6.Location = new System.Drawing.Point(407, 262);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(120, 32);
            this.button6.Text = "写入项目";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);

            this.tabPage6.Location = new System.Drawing.Point(4, 40);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(538, 510);
            this.tabPage6.Text = "EHV06 电压动态";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label75,
            this.label76,
            this.groupBox11,
            this.groupBox12,
            this.button17,
            this.button6});

            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(12, 12);
            this.label166.Name = "label166";
            this.label166.Text = "序列: Vcc→VCL→VSL→0→VSL→VCL→VH→VDD→VH→Vcc";

            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(12, 34);
            this.label167.Name = "label167";
            this.label167.Text = "写入项目: WM80300_HV电压循环测试";

            this.groupBox13.Location = new System.Drawing.Point(12, 62);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(255, 186);
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "电压设置";
            this.groupBox13.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label168,
            this.textBox36,
            this.label169,
            this.label170,
            this.textBox21,
            this.label171,
            this.label172,
            this.textBox13,
            this.label173,
            this.label174,
            this.textBox34,
            this.label175,
            this.label176,
            this.textBox24,
            this.label177});

            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(10, 27);
            this.label168.Name = "label168";
            this.label168.Text = "Vcc 起始电压";

            this.textBox36.Location = new System.Drawing.Point(120, 24);
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new System.Drawing.Size(80, 21);
            this.textBox36.Text = "400";

            this.label169.AutoSize = true;
            this.label169.Location = new System.Drawing.Point(206, 27);
            this.label169.Name = "label169";
            this.label169.Text = "V";

            this.label170.AutoSize = true;
            this.label170.Location = new System.Drawing.Point(10, 57);
            this.label170.Name = "label170";
            this.label170.Text = "VCL 电压";

            this.textBox21.Location = new System.Drawing.Point(120, 54);
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new System.Drawing.Size(80, 21);
            this.textBox21.Text = "250";

            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(206, 57);
            this.label171.Name = "label171";
            this.label171.Text = "V";

            this.label172.AutoSize = true;
            this.label172.Location = new System.Drawing.Point(10, 87);
            this.label172.Name = "label172";
            this.label172.Text = "VSL 电压";

            this.textBox13.Location = new System.Drawing.Point(120, 84);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(80, 21);
            this.textBox13.Text = "100";

            this.label173.AutoSize = true;
            this.label173.Location = new System.Drawing.Point(206, 87);
            this.label173.Name = "label173";
            this.label173.Text = "V";

            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(10, 117);
            this.label174.Name = "label174";
            this.label174.Text = "VH 电压";

            this.textBox34.Location = new System.Drawing.Point(120, 114);
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new System.Drawing.Size(80, 21);
            this.textBox34.Text = "450";

            this.label175.AutoSize = true;
            this.label175.Location = new System.Drawing.Point(206, 117);
            this.label175.Name = "label175";
            this.label175.Text = "V";

            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(10, 147);
            this.label176.Name = "label176";
            this.label176.Text = "VDD 电压";

            this.textBox24.Location = new System.Drawing.Point(120, 144);
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(80, 21);
            this.textBox24.Text = "500";

            this.label177.AutoSize = true;
            this.label177.Location = new System.Drawing.Point(206, 147);
            this.label177.Name = "label177";
            this.label177.Text = "V";

            this.groupBox14.Location = new System.Drawing.Point(277, 62);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(255, 276);
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "时间设置";
            this.groupBox14.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label178,
            this.textBox35,
            this.label179,
            this.label181,
            this.textBox37,
            this.label182,
            this.label183,
            this.textBox38,
            this.label184,
            this.label185,
            this.textBox23,
            this.label186,
            this.label187,
            this.textBox22,
            this.label189,
            this.label190,
            this.textBox20,
            this.label191,
            this.label192,
            this.textBox50,
            this.label193,
            this.label194,
            this.textBox51,
            this.label195});

            this.label178.AutoSize = true;
            this.label178.Location = new System.Drawing.Point(10, 27);
            this.label178.Name = "label178";
            this.label178.Text = "Th1 Vcc保持";

            this.textBox35.Location = new System.Drawing.Point(120, 24);
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new System.Drawing.Size(80, 21);
            this.textBox35.Text = "1000";

            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(206, 27);
            this.label179.Name = "label179";
            this.label179.Text = "ms";

            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(10, 57);
            this.label181.Name = "label181";
            this.label181.Text = "Th2 保持";

            this.textBox37.Location = new System.Drawing.Point(120, 54);
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new System.Drawing.Size(80, 21);
            this.textBox37.Text = "1000";

            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(206, 57);
            this.label182.Name = "label182";
            this.label182.Text = "ms";

            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(10, 87);
            this.label183.Name = "label183";
            this.label183.Text = "Th3 Vcc→VCL";

            this.textBox38.Location = new System.Drawing.Point(120, 84);
            this.textBox38.Name = "textBox38";
            this.textBox38.Size = new System.Drawing.Size(80, 21);
            this.textBox38.Text = "500";

            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(206, 87);
            this.label184.Name = "label184";
            this.label184.Text = "ms";

            this.label185.AutoSize = true;
            this.label185.Location = new System.Drawing.Point(10, 117);
            this.label185.Name = "label185";
            this.label185.Text = "Tr1 VCL→VSL";

            this.textBox23.Location = new System.Drawing.Point(120, 114);
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(80, 21);
            this.textBox23.Text = "500";

            this.label186.AutoSize = true;
            this.label186.Location = new System.Drawing.Point(206, 117);
            this.label186.Name = "label186";
            this.label186.Text = "ms";

            this.label187.AutoSize = true;
            this.label187.Location = new System.Drawing.Point(10, 147);
            this.label187.Name = "label187";
            this.label187.Text = "Tf1 VSL→0";

            this.textBox22.Location = new System.Drawing.Point(120, 144);
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(80, 21);
            this.textBox22.Text = "500";

            this.label189.AutoSize = true;
            this.label189.Location = new System.Drawing.Point(206, 147);
            this.label189.Name = "label189";
            this.label189.Text = "ms";

            this.label190.AutoSize = true;
            this.label190.Location = new System.Drawing.Point(10, 177);
            this.label190.Name = "label190";
            this.label190.Text = "Th4 VCL→VH";

            this.textBox20.Location = new System.Drawing.Point(120, 174);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(80, 21);
            this.textBox20.Text = "500";

            this.label191.AutoSize = true;
            this.label191.Location = new System.Drawing.Point(206, 177);
            this.label191.Name = "label191";
            this.label191.Text = "ms";

            this.label192.AutoSize = true;
            this.label192.Location = new System.Drawing.Point(10, 207);
            this.label192.Name = "label192";
            this.label192.Text = "Tr2 VH→VDD";

            this.textBox50.Location = new System.Drawing.Point(120, 204);
            this.textBox50.Name = "textBox50";
            this.textBox50.Size = new System.Drawing.Size(80, 21);
            this.textBox50.Text = "500";

            this.label193.AutoSize = true;
            this.label193.Location = new System.Drawing.Point(206, 207);
            this.label193.Name = "label193";
            this.label193.Text = "ms";

            this.label194.AutoSize = true;
            this.label194.Location = new System.Drawing.Point(10, 237);
            this.label194.Name = "label194";
            this.label194.Text = "Tf2 VH→Vcc";

            this.textBox51.Location = new System.Drawing.Point(120, 234);
            this.textBox51.Name = "textBox51";
            this.textBox51.Size = new System.Drawing.Size(80, 21);
            this.textBox51.Text = "500";

            this.label195.AutoSize = true;
            this.label195.Location = new System.Drawing.Point(206, 237);
            this.label195.Name = "label195";
            this.label195.Text = "ms";

            this.button4.Location = new System.Drawing.Point(277, 352);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(120, 32);
            this.button4.Text = "波形预览";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);

            this.button7.Location = new System.Drawing.Point(407, 352);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(120, 32);
            this.button7.Text = "写入项目";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);

            this.tabPage7.Location = new System.Drawing.Point(4, 40);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(538, 510);
            this.tabPage7.Text = "HV电压循环";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label166,
            this.label167,
            this.groupBox13,
            this.groupBox14,
            this.button4,
            this.button7});

            this.groupBox23.Controls.Add(this.zedGraphControl1);
            this.groupBox23.Location = new System.Drawing.Point(584, 12);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(480, 576);
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "波形示例图";

            this.zedGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl1.Name = "zedGraphControl1";

            this.listBox2.Name = "listBox2";
            this.doubleBufferListView1.Name = "doubleBufferListView1";
            this.doubleBufferListView1.View = System.Windows.Forms.View.Details;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1076, 600);
            this.Controls.Add(this.groupBox24);
            this.Controls.Add(this.groupBox23);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VWCar8000_300From";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VW 80300 测试项目";
            this.Load += new System.EventHandler(this.VWCar8000_300From_Load);
            this.groupBox24.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
