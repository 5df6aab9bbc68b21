/*
 * Builds four ISO16750 power-supply test sequences and draws a preview of each on a ZedGraph
 * chart. Each tab pairs a write handler with a preview handler. The write handler parses the tab's
 * fields, finds or creates a project named after the scenario and its selected options, deletes
 * that project's old steps and inserts new ones through TestProjectDBHelper. The preview handler
 * clears list1 and refills it for the chart. The handlers share the caller's ListBox, which gets
 * any newly created project name at the top, and the caller's list view, which LoadTestListByPid
 * refills after every write. Load must run first: it fixes the language that picks the step
 * labels, selects the first system in each system combo so the value combos are filled, and binds
 * the chart curve to list1.
 */
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public class ISO16750Form : Form
    {
        /// <summary>
        /// Points of the single preview curve. ShowZedLine binds curve1 to this list once, and each
        /// preview handler then clears it, adds points tagged "V" and calls AxisChange and
        /// Invalidate so the same curve redraws.
        /// </summary>
        private PointPairList list1 = new PointPairList();
        /// <summary>
        /// Designer container, disposed in Dispose. The ListBox and list view passed to the
        /// constructor are not placed in it and stay owned by the caller.
        /// </summary>
        private IContainer components;
        private Label label9;
        private TextBox textBox2;
        private Label label8;
        private Label label6;
        private TextBox textBox1;
        private Label label7;
        private GroupBox groupBox23;
        private GroupBox groupBox24;
        private Label label114;
        private ComboBox comboBox3;
        private Label label125;
        private ComboBox comboBox5;
        private Label label126;
        private Label label172;
        /// <summary>
        /// Holds the four scenario tabs. tabPage6 is the slow drop and rise (button6 writes,
        /// button17 previews), tabPage7 the instantaneous drop (button7, button18), tabPage8 the
        /// dip sequence (button8, button19) and tabPage10 the start profile (button9, button20).
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage6;
        private GroupBox groupBox27;
        private Label label99;
        private ComboBox comboBox8;
        private Label label102;
        private Label label141;
        private TextBox textBox28;
        private Label label160;
        private Button button17;
        private Label label71;
        private Label label70;
        private Label label68;
        private TextBox textBox33;
        private Label label69;
        private TextBox textBox29;
        private TextBox textBox30;
        private Label label61;
        private Label label62;
        private Label label63;
        private TextBox textBox32;
        private GroupBox groupBox11;
        private GroupBox groupBox12;
        private Label label64;
        private Label label65;
        private Label label67;
        private Button button6;
        private TabPage tabPage7;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label104;
        private Label label98;
        private Label label86;
        private Label label93;
        private GroupBox groupBox21;
        private Label label52;
        private ComboBox comboBox4;
        private Label label72;
        private ComboBox comboBox6;
        private Label label73;
        private Label label74;
        private TextBox textBox34;
        private Label label75;
        private Label label77;
        private Label label78;
        private TextBox textBox35;
        private Label label79;
        private Label label80;
        private TextBox textBox36;
        private TextBox textBox37;
        private Label label82;
        private Label label83;
        private Button button18;
        private GroupBox groupBox13;
        private Label label81;
        private Label label84;
        private Button button7;
        private TabPage tabPage8;
        private GroupBox groupBox25;
        private GroupBox groupBox26;
        private Label label90;
        private ComboBox comboBox1;
        private Label label91;
        private ComboBox comboBox2;
        private Label label96;
        private Label label168;
        private TextBox textBox42;
        private Label label169;
        private Button button19;
        private Label label88;
        private Label label85;
        private TextBox textBox24;
        private Label label87;
        private Label label89;
        private TextBox textBox43;
        private TextBox textBox44;
        private Label label94;
        private Label label95;
        private GroupBox groupBox15;
        private GroupBox groupBox16;
        private Label label97;
        private Label label100;
        private Button button8;
        private TabPage tabPage10;
        private TextBox textBox60;
        private Label label173;
        private Button button20;
        private Label label124;
        private Label label123;
        private Label label122;
        private TextBox textBox57;
        private Label label121;
        private TextBox textBox56;
        private Label label120;
        private Label label106;
        private TextBox textBox49;
        private Label label107;
        private Label label109;
        private TextBox textBox50;
        private Label label110;
        private TextBox textBox51;
        private Label label111;
        private Label label112;
        private Label label115;
        private TextBox textBox54;
        private TextBox textBox55;
        private GroupBox groupBox17;
        private GroupBox groupBox18;
        private Label label116;
        private Label label117;
        private Label label118;
        private Label label119;
        private Button button9;
        private GroupBox groupBox1;
        private GroupBox groupBox14;
        /// <summary>
        /// Preview chart. The designer settings enable pan and zoom on both axes, and ShowZedLine
        /// adds the curve and the point tooltips at load.
        /// </summary>
        private ZedGraphControl zedGraphControl1;
        private GroupBox groupBox9;
        private GroupBox groupBox22;
        /// <summary>
        /// Created once by ShowZedLine over list1 and never replaced, so every preview draws into
        /// this one red line.
        /// </summary>
        private LineItem curve1;
        /// <summary>
        /// Rating string for the chart scaling. LineAutoFromSystem splits it on '/' and drops the
        /// last character of the first part, so "1000V" gives an upper voltage of 1000.
        /// </summary>
        private static string fthType = "1000V/10A/50000W";
        /// <summary>
        /// Step-name labels in three scripts. The en-US branch of button6_Click builds its step
        /// names and the keys inside its attribute text from the _US constants, while the other
        /// branches spell their labels out inline.
        /// </summary>
        private static string SET_CURRENT_STRING_CN = "设置电流";
        private static string SET_CURRENT_STRING_CHT = "設定電流";
        private static string SET_CURRENT_STRING_US = "Current";
        private static string SET_VOLT_STRING_CN = "设置电压";
        private static string SET_VOLT_STRING_CHT = "設定電壓";
        private static string SET_VOLTT_STRING_US = "Volt";
        private static string SET_DELAYED_STRING_CN = "延时";
        private static string SET_DELAYED_STRING_CHT = "延時";
        private static string SET_DELAYED_STRING_US = "Delayed";
        private static string SET_VOLT_SLOPE_STRING_CN = "电压斜率";
        private static string SET_VOLT_SLOPE_STRING_CHT = "電壓斜率";
        private static string SET_VOLTT_SLOPE_STRING_US = "Voltage slope";
        private static string SET_VOLT_DAC_STRING_CN = "电压DAC";
        private static string SET_VOLT_DAC_STRING_CHT = "電壓DAC";
        private static string SET_VOLTT_DAC_STRING_US = "VoltDAC";
        private static string SET_JUMP_LOOP_STRING_CN = "循环跳转";
        private static string SET_JUMP_LOOP_STRING_CHT = "迴圈跳轉";
        private static string SET_JUMP_LOOP_STRING_US = "Loop Jump";
        private static string SET_JUMP_TO_STRING_CN = "跳转工步";
        private static string SET_JUMP_TO_STRING_CHT = "跳轉工步";
        private static string SET_JUMP_TO_STRING_US = "Jump to";
        private static string SET_LOOP_TIMES_STRING_CN = "循环次数";
        private static string SET_LOOP_TIMES_STRING_CHT = "迴圈次數";
        private static string SET_LOOP_TIMES_STRING_US = "Loop";
        /// <summary>
        /// Set from Settings.Default.DefaultLanguage on load and compared with "zh-CN", "zh-CHT"
        /// and "en-US" by every write handler. Any other value makes a write handler parse its
        /// fields and then write nothing and show no message. The field stays empty until Load
        /// runs.
        /// </summary>
        private string Language = string.Empty;
        /// <summary>
        /// Caller's project list. A write handler inserts a newly created project's name at index 0
        /// and leaves the list unchanged when the project already existed.
        /// </summary>
        private ListBox listBox2;
        /// <summary>
        /// Caller's step list. LoadTestListByPid clears and refills it after each successful write.
        /// </summary>
        private DoubleBufferListView doubleBufferListView1;

        /// <summary>
        /// InitializeComponent runs before the two references are stored. Nothing reads them until
        /// a write button is clicked, which can only happen after Load.
        /// </summary>
        public ISO16750Form(ListBox lBox, DoubleBufferListView dbListView1)
        {
            this.InitializeComponent();
            this.listBox2 = lBox;
            this.doubleBufferListView1 = dbListView1;
        }

        /// <summary>
        /// The designer components are disposed only on an explicit Dispose, not from the finalizer
        /// path. Form then releases the controls in its own Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. ApplyResources pulls each control's text, position and size from the
        /// form's resources, which follow the UI culture, while the step labels written to the
        /// database follow Language instead. The items loaded here for comboBox1, comboBox3 and
        /// comboBox4 are replaced at load by the handlers of comboBox2, comboBox5 and comboBox6.
        /// Layout stays suspended on the containers while the controls are added and is resumed at
        /// the end, and the Load event is wired to ISO16750Form_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zalterel.Power.ProductManagementPlatform.PlatformUI.ISO16750Form));
            this.label9 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.label114 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label125 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.label126 = new System.Windows.Forms.Label();
            this.label172 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.label99 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.label160 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.label52 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label81 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.button18 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.label90 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label96 = new System.Windows.Forms.Label();
            this.label168 = new System.Windows.Forms.Label();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.label169 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label97 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.button19 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.textBox60 = new System.Windows.Forms.TextBox();
            this.label173 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.textBox57 = new System.Windows.Forms.TextBox();
            this.label121 = new System.Windows.Forms.Label();
            this.textBox56 = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.textBox49 = new System.Windows.Forms.TextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.label110 = new System.Windows.Forms.Label();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.textBox55 = new System.Windows.Forms.TextBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.label116 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.button20 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.groupBox23.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";

            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox2.Name = "textBox2";

            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";

            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";

            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox1.Name = "textBox1";

            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";

            resources.ApplyResources(this.groupBox23, "groupBox23");
            this.groupBox23.BackColor = System.Drawing.Color.Black;
            this.groupBox23.Controls.Add(this.groupBox24);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.TabStop = false;

            resources.ApplyResources(this.groupBox24, "groupBox24");
            this.groupBox24.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox24.ForeColor = System.Drawing.Color.White;
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.TabStop = false;

            resources.ApplyResources(this.label114, "label114");
            this.label114.Name = "label114";

            resources.ApplyResources(this.comboBox3, "comboBox3");
            this.comboBox3.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            resources.GetString("comboBox3.Items"),
            resources.GetString("comboBox3.Items1"),
            resources.GetString("comboBox3.Items2"),
            resources.GetString("comboBox3.Items3")});
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);

            resources.ApplyResources(this.label125, "label125");
            this.label125.Name = "label125";

            resources.ApplyResources(this.comboBox5, "comboBox5");
            this.comboBox5.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            resources.GetString("comboBox5.Items"),
            resources.GetString("comboBox5.Items1")});
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.SelectedIndexChanged +=
                new System.EventHandler(this.comboBox5_SelectedIndexChanged);

            resources.ApplyResources(this.label126, "label126");
            this.label126.Name = "label126";

            resources.ApplyResources(this.label172, "label172");
            this.label172.Name = "label172";

            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;         

            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Controls.Add(this.groupBox27);
            this.tabPage6.Controls.Add(this.label99);
            this.tabPage6.Controls.Add(this.comboBox8);
            this.tabPage6.Controls.Add(this.label102);
            this.tabPage6.Controls.Add(this.label141);
            this.tabPage6.Controls.Add(this.textBox28);
            this.tabPage6.Controls.Add(this.label160);
            this.tabPage6.Controls.Add(this.button17);
            this.tabPage6.Controls.Add(this.label71);
            this.tabPage6.Controls.Add(this.label70);
            this.tabPage6.Controls.Add(this.label68);
            this.tabPage6.Controls.Add(this.textBox33);
            this.tabPage6.Controls.Add(this.label69);
            this.tabPage6.Controls.Add(this.textBox29);
            this.tabPage6.Controls.Add(this.textBox30);
            this.tabPage6.Controls.Add(this.label61);
            this.tabPage6.Controls.Add(this.label62);
            this.tabPage6.Controls.Add(this.label63);
            this.tabPage6.Controls.Add(this.textBox32);
            this.tabPage6.Controls.Add(this.groupBox11);
            this.tabPage6.Controls.Add(this.label64);
            this.tabPage6.Controls.Add(this.label65);
            this.tabPage6.Controls.Add(this.label67);
            this.tabPage6.Controls.Add(this.button6);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.groupBox27, "groupBox27");
            this.groupBox27.BackColor = System.Drawing.Color.Black;
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.TabStop = false;

            resources.ApplyResources(this.label99, "label99");
            this.label99.Name = "label99";

            resources.ApplyResources(this.comboBox8, "comboBox8");
            this.comboBox8.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox8.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
            resources.GetString("comboBox8.Items"),
            resources.GetString("comboBox8.Items1")});
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.SelectedIndexChanged +=
                new System.EventHandler(this.comboBox8_SelectedIndexChanged);

            resources.ApplyResources(this.label102, "label102");
            this.label102.Name = "label102";

            resources.ApplyResources(this.label141, "label141");
            this.label141.Name = "label141";

            resources.ApplyResources(this.textBox28, "textBox28");
            this.textBox28.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox28.Name = "textBox28";

            resources.ApplyResources(this.label160, "label160");
            this.label160.Name = "label160";

            resources.ApplyResources(this.button17, "button17");
            this.button17.BackColor = System.Drawing.SystemColors.Control;
            this.button17.ForeColor = System.Drawing.Color.Black;
            this.button17.Name = "button17";
            this.button17.UseVisualStyleBackColor = false;
            this.button17.Click += new System.EventHandler(this.button17_Click);

            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";

            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";

            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";

            resources.ApplyResources(this.textBox33, "textBox33");
            this.textBox33.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox33.Name = "textBox33";

            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";

            resources.ApplyResources(this.textBox29, "textBox29");
            this.textBox29.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox29.Name = "textBox29";

            resources.ApplyResources(this.textBox30, "textBox30");
            this.textBox30.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox30.Name = "textBox30";

            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";

            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";

            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";

            resources.ApplyResources(this.textBox32, "textBox32");
            this.textBox32.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox32.Name = "textBox32";
            this.textBox32.ReadOnly = true;

            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.BackColor = System.Drawing.Color.Black;
            this.groupBox11.Controls.Add(this.groupBox12);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;

            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox12.ForeColor = System.Drawing.Color.White;
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;

            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";

            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";

            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";

            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);

            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.Controls.Add(this.label5);
            this.tabPage7.Controls.Add(this.label4);
            this.tabPage7.Controls.Add(this.label3);
            this.tabPage7.Controls.Add(this.label2);
            this.tabPage7.Controls.Add(this.label104);
            this.tabPage7.Controls.Add(this.label98);
            this.tabPage7.Controls.Add(this.label86);
            this.tabPage7.Controls.Add(this.label93);
            this.tabPage7.Controls.Add(this.groupBox21);
            this.tabPage7.Controls.Add(this.label52);
            this.tabPage7.Controls.Add(this.comboBox4);
            this.tabPage7.Controls.Add(this.label72);
            this.tabPage7.Controls.Add(this.comboBox6);
            this.tabPage7.Controls.Add(this.label73);
            this.tabPage7.Controls.Add(this.label74);
            this.tabPage7.Controls.Add(this.textBox34);
            this.tabPage7.Controls.Add(this.label75);
            this.tabPage7.Controls.Add(this.label77);
            this.tabPage7.Controls.Add(this.label78);
            this.tabPage7.Controls.Add(this.textBox35);
            this.tabPage7.Controls.Add(this.label79);
            this.tabPage7.Controls.Add(this.label80);
            this.tabPage7.Controls.Add(this.textBox36);
            this.tabPage7.Controls.Add(this.textBox37);
            this.tabPage7.Controls.Add(this.label82);
            this.tabPage7.Controls.Add(this.label83);
            this.tabPage7.Controls.Add(this.groupBox13);
            this.tabPage7.Controls.Add(this.label81);
            this.tabPage7.Controls.Add(this.label84);
            this.tabPage7.Controls.Add(this.button18);
            this.tabPage7.Controls.Add(this.button7);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";

            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";

            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            resources.ApplyResources(this.label104, "label104");
            this.label104.Name = "label104";

            resources.ApplyResources(this.label98, "label98");
            this.label98.Name = "label98";

            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";

            resources.ApplyResources(this.label93, "label93");
            this.label93.Name = "label93";

            resources.ApplyResources(this.groupBox21, "groupBox21");
            this.groupBox21.BackColor = System.Drawing.Color.Black;
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.TabStop = false;

            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";

            resources.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            resources.GetString("comboBox4.Items"),
            resources.GetString("comboBox4.Items1"),
            resources.GetString("comboBox4.Items2"),
            resources.GetString("comboBox4.Items3")});
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);

            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";

            resources.ApplyResources(this.comboBox6, "comboBox6");
            this.comboBox6.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] {
            resources.GetString("comboBox6.Items"),
            resources.GetString("comboBox6.Items1")});
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.comboBox6_SelectedIndexChanged);

            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";

            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";

            resources.ApplyResources(this.textBox34, "textBox34");
            this.textBox34.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox34.Name = "textBox34";

            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";

            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";

            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";

            resources.ApplyResources(this.textBox35, "textBox35");
            this.textBox35.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox35.Name = "textBox35";

            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";

            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";

            resources.ApplyResources(this.textBox36, "textBox36");
            this.textBox36.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox36.Name = "textBox36";

            resources.ApplyResources(this.textBox37, "textBox37");
            this.textBox37.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox37.Name = "textBox37";

            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";

            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";

            resources.ApplyResources(this.groupBox13, "groupBox13");
            this.groupBox13.BackColor = System.Drawing.Color.Black;
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabStop = false;

            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";

            resources.ApplyResources(this.label84, "label84");
            this.label84.Name = "label84";

            resources.ApplyResources(this.button18, "button18");
            this.button18.BackColor = System.Drawing.SystemColors.Control;
            this.button18.ForeColor = System.Drawing.Color.Black;
            this.button18.Name = "button18";
            this.button18.UseVisualStyleBackColor = false;
            this.button18.Click += new System.EventHandler(this.button18_Click);

            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);

            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Controls.Add(this.groupBox25);
            this.tabPage8.Controls.Add(this.label90);
            this.tabPage8.Controls.Add(this.comboBox1);
            this.tabPage8.Controls.Add(this.label91);
            this.tabPage8.Controls.Add(this.comboBox2);
            this.tabPage8.Controls.Add(this.label96);
            this.tabPage8.Controls.Add(this.label168);
            this.tabPage8.Controls.Add(this.textBox42);
            this.tabPage8.Controls.Add(this.label169);
            this.tabPage8.Controls.Add(this.label88);
            this.tabPage8.Controls.Add(this.label85);
            this.tabPage8.Controls.Add(this.textBox24);
            this.tabPage8.Controls.Add(this.label87);
            this.tabPage8.Controls.Add(this.label89);
            this.tabPage8.Controls.Add(this.textBox43);
            this.tabPage8.Controls.Add(this.textBox44);
            this.tabPage8.Controls.Add(this.label94);
            this.tabPage8.Controls.Add(this.label95);
            this.tabPage8.Controls.Add(this.groupBox15);
            this.tabPage8.Controls.Add(this.label97);
            this.tabPage8.Controls.Add(this.label100);
            this.tabPage8.Controls.Add(this.button19);
            this.tabPage8.Controls.Add(this.button8);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.groupBox25, "groupBox25");
            this.groupBox25.BackColor = System.Drawing.Color.Black;
            this.groupBox25.Controls.Add(this.groupBox26);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.TabStop = false;

            resources.ApplyResources(this.groupBox26, "groupBox26");
            this.groupBox26.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox26.ForeColor = System.Drawing.Color.White;
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.TabStop = false;

            resources.ApplyResources(this.label90, "label90");
            this.label90.Name = "label90";

            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox1.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1"),
            resources.GetString("comboBox1.Items2"),
            resources.GetString("comboBox1.Items3")});
            this.comboBox1.Name = "comboBox1";

            resources.ApplyResources(this.label91, "label91");
            this.label91.Name = "label91";

            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox2.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            resources.GetString("comboBox2.Items"),
            resources.GetString("comboBox2.Items1")});
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.SelectedIndexChanged +=
                new System.EventHandler(this.comboBox2_SelectedIndexChanged);

            resources.ApplyResources(this.label96, "label96");
            this.label96.Name = "label96";

            resources.ApplyResources(this.label168, "label168");
            this.label168.Name = "label168";

            resources.ApplyResources(this.textBox42, "textBox42");
            this.textBox42.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox42.Name = "textBox42";

            resources.ApplyResources(this.label169, "label169");
            this.label169.Name = "label169";

            resources.ApplyResources(this.label88, "label88");
            this.label88.Name = "label88";

            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";

            resources.ApplyResources(this.textBox24, "textBox24");
            this.textBox24.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox24.Name = "textBox24";

            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";

            resources.ApplyResources(this.label89, "label89");
            this.label89.Name = "label89";

            resources.ApplyResources(this.textBox43, "textBox43");
            this.textBox43.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox43.Name = "textBox43";

            resources.ApplyResources(this.textBox44, "textBox44");
            this.textBox44.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox44.Name = "textBox44";

            resources.ApplyResources(this.label94, "label94");
            this.label94.Name = "label94";

            resources.ApplyResources(this.label95, "label95");
            this.label95.Name = "label95";

            resources.ApplyResources(this.groupBox15, "groupBox15");
            this.groupBox15.BackColor = System.Drawing.Color.Black;
            this.groupBox15.Controls.Add(this.groupBox16);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.TabStop = false;

            resources.ApplyResources(this.groupBox16, "groupBox16");
            this.groupBox16.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox16.ForeColor = System.Drawing.Color.White;
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.TabStop = false;

            resources.ApplyResources(this.label97, "label97");
            this.label97.Name = "label97";

            resources.ApplyResources(this.label100, "label100");
            this.label100.Name = "label100";

            resources.ApplyResources(this.button19, "button19");
            this.button19.BackColor = System.Drawing.SystemColors.Control;
            this.button19.ForeColor = System.Drawing.Color.Black;
            this.button19.Name = "button19";
            this.button19.UseVisualStyleBackColor = false;
            this.button19.Click += new System.EventHandler(this.button19_Click);

            resources.ApplyResources(this.button8, "button8");
            this.button8.Name = "button8";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);

            resources.ApplyResources(this.tabPage10, "tabPage10");
            this.tabPage10.Controls.Add(this.label9);
            this.tabPage10.Controls.Add(this.textBox2);
            this.tabPage10.Controls.Add(this.label8);
            this.tabPage10.Controls.Add(this.label6);
            this.tabPage10.Controls.Add(this.textBox1);
            this.tabPage10.Controls.Add(this.label7);
            this.tabPage10.Controls.Add(this.groupBox23);
            this.tabPage10.Controls.Add(this.label114);
            this.tabPage10.Controls.Add(this.comboBox3);
            this.tabPage10.Controls.Add(this.label125);
            this.tabPage10.Controls.Add(this.comboBox5);
            this.tabPage10.Controls.Add(this.label126);
            this.tabPage10.Controls.Add(this.label172);
            this.tabPage10.Controls.Add(this.textBox60);
            this.tabPage10.Controls.Add(this.label173);
            this.tabPage10.Controls.Add(this.label124);
            this.tabPage10.Controls.Add(this.label123);
            this.tabPage10.Controls.Add(this.label122);
            this.tabPage10.Controls.Add(this.textBox57);
            this.tabPage10.Controls.Add(this.label121);
            this.tabPage10.Controls.Add(this.textBox56);
            this.tabPage10.Controls.Add(this.label120);
            this.tabPage10.Controls.Add(this.label106);
            this.tabPage10.Controls.Add(this.textBox49);
            this.tabPage10.Controls.Add(this.label107);
            this.tabPage10.Controls.Add(this.label109);
            this.tabPage10.Controls.Add(this.textBox50);
            this.tabPage10.Controls.Add(this.label110);
            this.tabPage10.Controls.Add(this.textBox51);
            this.tabPage10.Controls.Add(this.label111);
            this.tabPage10.Controls.Add(this.label112);
            this.tabPage10.Controls.Add(this.label115);
            this.tabPage10.Controls.Add(this.textBox54);
            this.tabPage10.Controls.Add(this.textBox55);
            this.tabPage10.Controls.Add(this.groupBox17);
            this.tabPage10.Controls.Add(this.label116);
            this.tabPage10.Controls.Add(this.label117);
            this.tabPage10.Controls.Add(this.label118);
            this.tabPage10.Controls.Add(this.label119);
            this.tabPage10.Controls.Add(this.button20);
            this.tabPage10.Controls.Add(this.button9);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.UseVisualStyleBackColor = true;
            this.tabPage10.Click += new System.EventHandler(this.tabPage10_Click);

            resources.ApplyResources(this.textBox60, "textBox60");
            this.textBox60.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox60.Name = "textBox60";

            resources.ApplyResources(this.label173, "label173");
            this.label173.Name = "label173";

            resources.ApplyResources(this.label124, "label124");
            this.label124.Name = "label124";

            resources.ApplyResources(this.label123, "label123");
            this.label123.Name = "label123";

            resources.ApplyResources(this.label122, "label122");
            this.label122.Name = "label122";

            resources.ApplyResources(this.textBox57, "textBox57");
            this.textBox57.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox57.Name = "textBox57";

            resources.ApplyResources(this.label121, "label121");
            this.label121.Name = "label121";

            resources.ApplyResources(this.textBox56, "textBox56");
            this.textBox56.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox56.Name = "textBox56";

            resources.ApplyResources(this.label120, "label120");
            this.label120.Name = "label120";

            resources.ApplyResources(this.label106, "label106");
            this.label106.Name = "label106";

            resources.ApplyResources(this.textBox49, "textBox49");
            this.textBox49.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox49.Name = "textBox49";

            resources.ApplyResources(this.label107, "label107");
            this.label107.Name = "label107";

            resources.ApplyResources(this.label109, "label109");
            this.label109.Name = "label109";

            resources.ApplyResources(this.textBox50, "textBox50");
            this.textBox50.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox50.Name = "textBox50";

            resources.ApplyResources(this.label110, "label110");
            this.label110.Name = "label110";

            resources.ApplyResources(this.textBox51, "textBox51");
            this.textBox51.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox51.Name = "textBox51";

            resources.ApplyResources(this.label111, "label111");
            this.label111.Name = "label111";

            resources.ApplyResources(this.label112, "label112");
            this.label112.Name = "label112";

            resources.ApplyResources(this.label115, "label115");
            this.label115.Name = "label115";

            resources.ApplyResources(this.textBox54, "textBox54");
            this.textBox54.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox54.Name = "textBox54";

            resources.ApplyResources(this.textBox55, "textBox55");
            this.textBox55.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox55.Name = "textBox55";

            resources.ApplyResources(this.groupBox17, "groupBox17");
            this.groupBox17.BackColor = System.Drawing.Color.Black;
            this.groupBox17.Controls.Add(this.groupBox18);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.TabStop = false;

            resources.ApplyResources(this.groupBox18, "groupBox18");
            this.groupBox18.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox18.ForeColor = System.Drawing.Color.White;
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.TabStop = false;

            resources.ApplyResources(this.label116, "label116");
            this.label116.Name = "label116";

            resources.ApplyResources(this.label117, "label117");
            this.label117.Name = "label117";

            resources.ApplyResources(this.label118, "label118");
            this.label118.Name = "label118";

            resources.ApplyResources(this.label119, "label119");
            this.label119.Name = "label119";

            resources.ApplyResources(this.button20, "button20");
            this.button20.BackColor = System.Drawing.SystemColors.Control;
            this.button20.ForeColor = System.Drawing.Color.Black;
            this.button20.Name = "button20";
            this.button20.UseVisualStyleBackColor = false;
            this.button20.Click += new System.EventHandler(this.button20_Click);

            resources.ApplyResources(this.button9, "button9");
            this.button9.Name = "button9";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);

            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tabControl1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;

            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox14.ForeColor = System.Drawing.Color.White;
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;

            resources.ApplyResources(this.zedGraphControl1, "zedGraphControl1");
            this.zedGraphControl1.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl1.EditModifierKeys =
                System.Windows.Forms.Keys.Alt;
            this.zedGraphControl1.IsAutoScrollRange = false;
            this.zedGraphControl1.IsEnableHEdit = false;
            this.zedGraphControl1.IsEnableHPan = true;
            this.zedGraphControl1.IsEnableHZoom = true;
            this.zedGraphControl1.IsEnableVEdit = false;
            this.zedGraphControl1.IsEnableVPan = true;
            this.zedGraphControl1.IsEnableVZoom = true;
            this.zedGraphControl1.IsPrintFillPage = true;
            this.zedGraphControl1.IsPrintKeepAspectRatio = true;
            this.zedGraphControl1.IsScrollY2 = false;
            this.zedGraphControl1.IsShowContextMenu = true;
            this.zedGraphControl1.IsShowCopyMessage = true;
            this.zedGraphControl1.IsShowCursorValues = false;
            this.zedGraphControl1.IsShowHScrollBar = false;
            this.zedGraphControl1.IsShowPointValues = false;
            this.zedGraphControl1.IsShowVScrollBar = false;
            this.zedGraphControl1.IsSynchronizeXAxes = false;
            this.zedGraphControl1.IsSynchronizeYAxes = false;
            this.zedGraphControl1.IsZoomOnMouseCenter = false;
            this.zedGraphControl1.LinkButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl1.LinkModifierKeys = System.Windows.Forms.Keys.Alt;
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.PanButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl1.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
            this.zedGraphControl1.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zedGraphControl1.PanModifierKeys2 = System.Windows.Forms.Keys.None;
            this.zedGraphControl1.PointDateFormat = "g";
            this.zedGraphControl1.PointValueFormat = "G";
            this.zedGraphControl1.ScrollMaxX = 0;
            this.zedGraphControl1.ScrollMaxY = 0;
            this.zedGraphControl1.ScrollMaxY2 = 0;
            this.zedGraphControl1.ScrollMinX = 0;
            this.zedGraphControl1.ScrollMinY = 0;
            this.zedGraphControl1.ScrollMinY2 = 0;
            this.zedGraphControl1.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl1.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
            this.zedGraphControl1.ZoomModifierKeys = System.Windows.Forms.Keys.None;
            this.zedGraphControl1.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
            this.zedGraphControl1.ZoomStepFraction = 0.1;

            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox9.ForeColor = System.Drawing.Color.White;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;

            resources.ApplyResources(this.groupBox22, "groupBox22");
            this.groupBox22.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox22.ForeColor = System.Drawing.Color.White;
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.TabStop = false;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.zedGraphControl1);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox22);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ISO16750Form";
            this.Load += new System.EventHandler(this.ISO16750Form_Load);
            this.groupBox23.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs once when the form is first shown, after the constructor and before any button can
        /// be clicked.
        /// </summary>
        private void ISO16750Form_Load(object sender, EventArgs e)
        {
            // Read first because the write handlers branch on it. The combo selections below do
            // not depend on it.
            this.Language = Settings.Default.DefaultLanguage;
            // Moving SelectedIndex from -1 to 0 raises SelectedIndexChanged, so each of these four
            // lines runs its handler. comboBox2, comboBox5 and comboBox6 refill the value combos
            // for the first system, and comboBox8 puts 16 into the read-only textBox32.
            this.comboBox2.SelectedIndex = 0;
            this.comboBox5.SelectedIndex = 0;
            this.comboBox6.SelectedIndex = 0;
            this.comboBox8.SelectedIndex = 0;
            // Chart setup comes last and runs once per form. A second call would add another curve
            // over list1 and another PointValueEvent subscription.
            this.ShowZedLine();
        }

        /// <summary>
        /// Keeps the read-only start voltage in textBox32 in step with the selected system: index 0
        /// gives 16 and index 1 gives 32. button6_Click and button17_Click read this box, and the
        /// project name written by button6_Click uses both comboBox8's text and this value.
        /// </summary>
        private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
        {
        if (this.comboBox8.SelectedIndex == 0)
        {
            this.textBox32.Text = "16";
        }
        else
        {
            if (this.comboBox8.SelectedIndex == 1)
                {
                    this.textBox32.Text = "32";
 
                }

        }
    }

        /// <summary>
        /// Refills comboBox4 with the start voltages for the chosen system: 6, 8, 9 and 10.5 for
        /// index 0, or 10, 16 and 22 for index 1. After Clear nothing is selected, so
        /// comboBox4.Text is empty until the user picks a value, and button7_Click and
        /// button18_Click fail in float.Parse until then.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
        if (this.comboBox6.SelectedIndex == 0)
        {
            this.comboBox4.Items.Clear();
            this.comboBox4.Items.Add("6");
            this.comboBox4.Items.Add("8");
            this.comboBox4.Items.Add("9");
            this.comboBox4.Items.Add("10.5");
        }
        else
        {
            if (this.comboBox6.SelectedIndex == 1)
            {
                this.comboBox4.Items.Clear();
                this.comboBox4.Items.Add("10");
                this.comboBox4.Items.Add("16");
                this.comboBox4.Items.Add("22");
            }
        }
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refills comboBox1, the dip-test start voltage, with the same two lists as comboBox6 uses
        /// for comboBox4. After the clear, button8_Click and button19_Click cannot parse comboBox1
        /// until a value is picked.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
        if (this.comboBox2.SelectedIndex == 0)
        {
            this.comboBox1.Items.Clear();
            this.comboBox1.Items.Add("6");
            this.comboBox1.Items.Add("8");
            this.comboBox1.Items.Add("9");
            this.comboBox1.Items.Add("10.5");
        }
        else
        {
            if (this.comboBox2.SelectedIndex == 1)
            {
                this.comboBox1.Items.Clear();
                this.comboBox1.Items.Add("10");
                this.comboBox1.Items.Add("16");
                this.comboBox1.Items.Add("22");
            }
        }
    }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.comboBox5.SelectedIndex == 0)
            {
                this.comboBox3.Items.Clear();
                this.comboBox3.Items.Add("I");
                this.comboBox3.Items.Add("II");
                this.comboBox3.Items.Add("III");
                this.comboBox3.Items.Add("IV");
            }
            else
            {
                if (this.comboBox5.SelectedIndex == 1)
                {
                    this.comboBox3.Items.Clear();
                    this.comboBox3.Items.Add("I");
                    this.comboBox3.Items.Add("II");
                    this.comboBox3.Items.Add("III");
                }
            }

        }

        /// <summary>
        /// Fills the start-profile fields with a preset chosen by system and class. In
        /// button9_Click's terms, textBox55 is the initial voltage, textBox54 the minimum,
        /// textBox50 the level Ua, textBox49 the fall time, textBox51 the hold at the minimum,
        /// textBox56 the rise time, textBox57 the total sine time, textBox1 the return time and
        /// textBox60 the current limit. The fields stay editable after a preset is applied.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The index-0 presets all start at 12 V with a 5 ms fall, 15 ms hold, 50 ms rise and a
            // 60 A limit. Only the minimum, Ua, the sine time and the return time change with the
            // class. Any other comboBox5 index takes the 24 V table below.
            if (this.comboBox5.SelectedIndex == 0)
            {
                if (this.comboBox3.SelectedIndex == 0)
                {
                    // Class I: minimum 8 V and Ua 9.5 V. The 1000 ms of sine becomes a loop count
                    // of 1000 / 500 − 1 = 1 in button9_Click.
                    this.textBox55.Text = "12";
                    this.textBox54.Text = "8";
                    this.textBox50.Text = "9.5";
                    this.textBox49.Text = "5";
                    this.textBox51.Text = "15";
                    this.textBox56.Text = "50";
                    this.textBox57.Text = "1000";
                    this.textBox1.Text = "40";
                    this.textBox60.Text = "60";
                }
                else
                {
                    if (this.comboBox3.SelectedIndex == 1)
                    {
                        // Class II: 10000 ms of sine gives a loop count of 10000 / 500 − 1 = 19,
                        // with a 100 ms return.
                        this.textBox55.Text = "12";
                        this.textBox54.Text = "4.5";
                        this.textBox50.Text = "6.5";
                        this.textBox49.Text = "5";
                        this.textBox51.Text = "15";
                        this.textBox56.Text = "50";
                        this.textBox57.Text = "10000";
                        this.textBox1.Text = "100";
                        this.textBox60.Text = "60";
                    }
                    else
                    {
                        if (this.comboBox3.SelectedIndex == 2)
                        {
                            // Class III falls lowest of the 12 V presets, to 3 V, with Ua at 5 V.
                            this.textBox55.Text = "12";
                            this.textBox54.Text = "3";
                            this.textBox50.Text = "5";
                            this.textBox49.Text = "5";
                            this.textBox51.Text = "15";
                            this.textBox56.Text = "50";
                            this.textBox57.Text = "1000";
                            this.textBox1.Text = "100";
                            this.textBox60.Text = "60";
                        }
                        else
                        {
                            if (this.comboBox3.SelectedIndex == 3)
                            {
                                // Class IV pairs a 6 V minimum with the long 10000 ms sine time,
                                // like class II.
                                this.textBox55.Text = "12";
                                this.textBox54.Text = "6";
                                this.textBox50.Text = "6.5";
                                this.textBox49.Text = "5";
                                this.textBox51.Text = "15";
                                this.textBox56.Text = "50";
                                this.textBox57.Text = "10000";
                                this.textBox1.Text = "100";
                                this.textBox60.Text = "60";
                            }
                        }
                    }
                }
            }
            else
            {
                if (this.comboBox3.SelectedIndex == 0)
                {
                    this.textBox55.Text = "24";
                    this.textBox54.Text = "10";
                    this.textBox50.Text = "20";
                    this.textBox49.Text = "10";
                    this.textBox51.Text = "50";
                    this.textBox56.Text = "50";
                    this.textBox57.Text = "1000";
                    this.textBox1.Text = "40";
                    this.textBox60.Text = "60";
                }
                else
                {
                    if (this.comboBox3.SelectedIndex == 1)
                    {
                        this.textBox55.Text = "24";
                        this.textBox54.Text = "8";
                        this.textBox50.Text = "15";
                        this.textBox49.Text = "10";
                        this.textBox51.Text = "50";
                        this.textBox56.Text = "50";
                        this.textBox57.Text = "10000";
                        this.textBox1.Text = "100";
                        this.textBox60.Text = "60";
                    }
                    else
                    {
                        if (this.comboBox3.SelectedIndex == 2)
                        {
                            this.textBox55.Text = "24";
                            this.textBox54.Text = "6";
                            this.textBox50.Text = "10";
                            this.textBox49.Text = "10";
                            this.textBox51.Text = "50";
                            this.textBox56.Text = "50";
                            this.textBox57.Text = "1000";
                            this.textBox1.Text = "40";
                            this.textBox60.Text = "60";
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Writes the slow drop-and-rise sequence as six steps. They are the current limit for 1
        /// ms, textBox32's voltage for 10000 ms, a slope, textBox33's voltage held for textBox30
        /// ms, the same slope again, and textBox32's voltage for 10000 ms. The project name carries
        /// the system and textBox32, so rewriting the same system replaces that project's steps
        /// rather than adding a new project.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {

            try
            {
                // All five parses run before any database call, so an empty or non-numeric field
                // throws into the catch below and leaves the project untouched. float.Parse
                // follows the current culture's decimal separator.
                float startVoltage = float.Parse(this.textBox32.Text);
                float lowVoltage = float.Parse(this.textBox33.Text);
                float ratePerMinute = float.Parse(this.textBox29.Text);
                float lowHoldMs = float.Parse(this.textBox30.Text);
                // The current limit from textBox28. It is written into the current step.
                float currentLimit = float.Parse(this.textBox28.Text);

                if (this.Language == "zh-CN")
                {
                    string projectName = string.Format("ISO16750_供电电压缓降和缓升_{0}_{1}", this.comboBox8.Text, this.textBox32.Text);
                    // A positive id is treated as an existing project. Its steps are deleted so
                    // that the new ones replace them instead of being appended.
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        // A new project is inserted and then looked up again by name to get its
                        // id, and its name goes to the top of the caller's list.
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
 
                    string item = "设置电流";///////先设置电流再设置电压
                    string attrib = string.Format("设置电流={0}A;延时=1ms", currentLimit);
                    // The last argument to InertTestList is the step type. Across this form 1 is a
                    // voltage step, 2 a current step, 3 a slope, 5 a loop jump, 6 a delay and 7 a
                    // DAC voltage, and LoadTestListByPid keeps it as each row's Tag.
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    // The start voltage goes in exactly as typed in textBox32, and its hold is a
                    // fixed 10000 ms rather than a form field.
                    attrib = string.Format("设置电压={0}V;延时={1}ms", this.textBox32.Text, 10000);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    // The rate is given per minute and stored per second. For example, textBox29 =
                    // 1 gives 1 / 60, about 0.0167 V/s, and the same value is reused for the rise
                    // back.
                    attrib = string.Format("电压斜率={0}V/s", (ratePerMinute / 60f).ToString());
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    // lowHoldMs is the parsed float, so a typed "500.0" is written as 500. The low
                    // voltage itself is written as typed.
                    attrib = string.Format("设置电压={0}V;延时={1}ms", this.textBox33.Text, lowHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    attrib = string.Format("电压斜率={0}V/s", (ratePerMinute / 60f).ToString());
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    attrib = string.Format("设置电压={0}V;延时={1}ms", this.textBox32.Text, 10000);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    // Refreshes the caller's list view from the database, so the rows shown are
                    // the steps as stored.
                    this.LoadTestListByPid(pId);
                    MessageBox.Show("设置成功！");
                }
                else if (this.Language == "zh-CHT")
                {
                    // Same six steps and the same order as the zh-CN branch, with this branch's
                    // delay key.
                    string projectName = string.Format("ISO16750_供电电压缓降和缓升_{0}_{1}", this.comboBox8.Text, this.textBox32.Text);
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = "设置电流";
                    string attrib = string.Format("设置电流={0}A;延時=1ms", currentLimit);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    attrib = string.Format("设置电压={0}V;延時={1}ms", this.textBox32.Text, 10000);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    attrib = string.Format("电压斜率={0}V/s", (ratePerMinute / 60f).ToString());
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    attrib = string.Format("设置电压={0}V;延時={1}ms", this.textBox33.Text, lowHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    attrib = string.Format("电压斜率={0}V/s", (ratePerMinute / 60f).ToString());
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    attrib = string.Format("设置电压={0}V;延時={1}ms", this.textBox32.Text, 10000);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show("设置成功！");
                }
                else if (this.Language == "en-US")
                {
                    // Same six steps. The names and keys come from the _US constants, so a step
                    // reads, for example, Volt=16V;Delayed=10000ms.
                    string projectName = string.Format("ISO16750_Slow drop and rise of power supply voltage_{0}_{1}", this.comboBox8.Text, this.textBox32.Text);
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = SET_CURRENT_STRING_US;
                    string attrib = string.Format("Current={0}A;{1}=1ms", currentLimit, SET_DELAYED_STRING_US);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = SET_VOLTT_STRING_US;
                    // Arguments 2 and 3 supply the key names, placed after the voltage and delay
                    // values in the argument list.
                    attrib = string.Format("{2}={0}V;{3}={1}ms", this.textBox32.Text, 10000, SET_VOLTT_STRING_US, SET_DELAYED_STRING_US);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = SET_VOLTT_SLOPE_STRING_US;
                    attrib = string.Format("{1}={0}V/s", (ratePerMinute / 60f).ToString(), SET_VOLTT_SLOPE_STRING_US);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = SET_VOLTT_STRING_US;
                    attrib = string.Format("{2}={0}V;{3}={1}ms", this.textBox33.Text, lowHoldMs, SET_VOLTT_STRING_US, SET_DELAYED_STRING_US);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = SET_VOLTT_SLOPE_STRING_US;
                    attrib = string.Format("{1}={0}V/s", (ratePerMinute / 60f).ToString(), SET_VOLTT_SLOPE_STRING_US);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = SET_VOLTT_STRING_US;
                    attrib = string.Format("{2}={0}V;Delayed={1}ms", this.textBox32.Text, 10000, SET_VOLTT_STRING_US);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show(" Successfully set ！");
                }


            }
            catch (Exception ex)
            {
                // Shows the first failure, such as a FormatException from an empty field. Nothing
                // here rolls back steps inserted before a later database call failed.
                MessageBox.Show(ex.Message);
            }
           
        }

        /// <summary>
        /// Refills the caller's list view with the project's steps in the order
        /// GeTestListByProjectId returns them, one row per step. Each row holds a running number
        /// from 1, the step name and its attribute text, with the step type kept in Tag. Row 7 in
        /// this numbering is the 10000 V/s slope that button9_Click's loop jump names.
        /// </summary>
        private void LoadTestListByPid(int pId)
        {
            int rowNumber = 1;
            this.doubleBufferListView1.Items.Clear();
            foreach (TestListEntry testListDB in TestProjectDBHelper.GeTestListByProjectId(pId))
            {
                ListViewItem listViewItem = new ListViewItem();
                // SubItems[0] is the item's own text, so the number fills the first column and the
                // two Adds fill the next two.
                listViewItem.SubItems[0].Text = rowNumber.ToString();
                listViewItem.SubItems.Add(testListDB.StepName);
                listViewItem.SubItems.Add(testListDB.StepAttrib);
                listViewItem.Tag = testListDB.ItemTag;
                this.doubleBufferListView1.Items.Add(listViewItem);
                ++rowNumber;
            }
        }

        /// <summary>
        /// Writes the instantaneous-drop sequence as seven steps: current limit, the start voltage
        /// in two parts, a 10000 V/s slope, the drop voltage in two parts, then the start voltage
        /// for textBox36 ms. Each level is split into n − 1 ms plus 1 ms, so textBox37 = 1000 keeps
        /// the start level for 999 + 1 = 1000 ms.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                // Comes from comboBox4, whose list depends on comboBox6. With no value picked the
                // Parse throws and nothing is written.
                float startVoltage = float.Parse(this.comboBox4.Text);
                // Stays 0 until a language branch sets it from the system choice.
                float dropVoltage = 0.0f;
                float startHoldMs = float.Parse(this.textBox37.Text);
                float dropTimeMs = float.Parse(this.textBox35.Text);
                float recoveryHoldMs = float.Parse(this.textBox36.Text);
                float currentLimit = float.Parse(this.textBox34.Text);
                if (this.Language == "zh-CN")
                {
                    string projectName = string.Format("ISO16750_供电电压瞬间下降_{0}_{1}", this.comboBox6.Text, this.comboBox4.Text);
                    // The drop level depends only on the system. Index 0, whose start list runs
                    // from 6 to 10.5 V, drops to 4.5 V, and any other index drops to 9 V.
                    if (this.comboBox6.SelectedIndex == 0)
                        dropVoltage = 4.5f;
                    else
                        dropVoltage = 9f;
                    // The name holds both the system and the start voltage, so each pair is its
                    // own project and rewriting a pair replaces its steps.
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = "设置电流";
                    string attrib = string.Format("设置电流={0}A;延时=1ms", currentLimit);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    // Formatted from the float, so 1000 gives 999. The 1 ms step after it
                    // completes the hold at the same voltage.
                    attrib = string.Format("设置电压={0}V;延时={1}ms", startVoltage, startHoldMs - 1f);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    attrib = string.Format("设置电压={0}V;延时={1}ms", startVoltage, 1);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    // The steep slope is placed after the two start-voltage steps and before the
                    // first drop step.
                    attrib = string.Format("电压斜率={0}V/s", 10000);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    // With textBox35 = 100 the drop is held for 99 ms here and 1 ms in the next
                    // step.
                    attrib = string.Format("设置电压={0}V;延时={1}ms", dropVoltage, dropTimeMs - 1f);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    attrib = string.Format("设置电压={0}V;延时={1}ms", dropVoltage, 1);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    // The return goes straight back to startVoltage in one step held for the whole
                    // textBox36 time.
                    attrib = string.Format("设置电压={0}V;延时={1}ms", startVoltage, recoveryHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show("设置成功！");
                }
                else if (this.Language == "zh-CHT")
                {
                    // Same seven steps with Traditional labels and a Traditional project name.
                    string projectName = string.Format("ISO16750_供電電壓瞬間下降_{0}_{1}", this.comboBox6.Text, this.comboBox4.Text);
                    if (this.comboBox6.SelectedIndex == 0)
                        dropVoltage = 4.5f;
                    else
                        dropVoltage = 9f;
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = "設定電流";
                    string attrib = string.Format("設定電流={0}A;延時=1ms", currentLimit);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", startVoltage, startHoldMs - 1f);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", startVoltage, 1);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓斜率";
                    attrib = string.Format("電壓斜率={0}V/s", 10000);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", dropVoltage, dropTimeMs - 1f);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", dropVoltage, 1);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", startVoltage, recoveryHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show("設定成功！");
                }
                else if (this.Language == "en-US")
                {
                    // Same seven steps. The voltage steps are named "Set Volt", while the keys
                    // inside the attribute text are Volt and Delayed.
                    string projectName = string.Format("ISO16750_Instantaneous drop in power supply voltage_{0}_{1}", this.comboBox6.Text, this.comboBox4.Text);
                    if (this.comboBox6.SelectedIndex == 0)
                        dropVoltage = 4.5f;
                    else
                        dropVoltage = 9f;
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = "Current";
                    string attrib = string.Format("Current={0}A;Delayed=1ms", currentLimit);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Set Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", startVoltage, startHoldMs - 1f);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Set Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", startVoltage, 1);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Voltage slope";
                    attrib = string.Format("Voltage slope={0}V/s", 10000);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Set Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", dropVoltage, dropTimeMs - 1f);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Set Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", dropVoltage, 1);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Set Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", startVoltage, recoveryHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show(" Successfully set！");
                }
            }
            catch (Exception ex)
            {
                // Any parse or database failure lands here. Steps already inserted before a
                // database failure are not removed here.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the dip sequence: nominal for textBox44 ms, then 20 dips. Each dip is
        /// startVoltage/20 deeper than the last, is held textBox43 ms and is followed by nominal
        /// for textBox24 ms.
        /// The sequence ends with nominal for textBox44 ms, 3 + 40 + 1 = 44 steps in all.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                // The voltage is parsed as Decimal, which keeps the scale of its operands, so the
                // dip levels print as 9.975, 9.450 and so on down to 0.000 for a 10.5 V start.
                Decimal startVoltage = Decimal.Parse(this.comboBox1.Text);
                // The three times are parsed as int before the cast, so a fractional entry such as
                // 2.5 throws instead of being rounded.
                float startHoldMs = (float)int.Parse(this.textBox44.Text);
                float dropHoldMs = (float)int.Parse(this.textBox43.Text);
                float recoveryHoldMs = (float)int.Parse(this.textBox24.Text);
                // The current limit is written with its float text, as in the other scenarios.
                float currentLimit = float.Parse(this.textBox42.Text);
                if (this.Language == "zh-CN")
                {
                    // The name holds the system and the start voltage from comboBox2 and
                    // comboBox1, so rewriting the same pair replaces that project's steps.
                    string projectName = string.Format("ISO16750_电压骤降的复位性能_{0}_{1}", this.comboBox2.Text, this.comboBox1.Text);
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = "设置电流";
                    string attrib = string.Format("设置电流={0}A;延时=1ms", currentLimit);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    attrib = string.Format("设置电压={0}V;延时={1}ms", startVoltage, startHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    // The 10000 V/s slope is written once, before the dips, and is not repeated
                    // between them.
                    attrib = string.Format("电压斜率={0}V/s", 10000);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    Decimal dipStep = startVoltage / new Decimal(20);
                    // index runs from 1 to 20, so the last dip reaches startVoltage − 20 ×
                    // startVoltage/20 = 0 V. For 10.5 V the steps are 0.525 V.
                    for (int index = 1; index <= 20; ++index)
                    {
                        // For 12 V the step is 0.6 V, so dip 1 is 11.4 V, dip 10 is 6.0 V and dip
                        // 20 is 0.0 V.
                        Decimal dipVoltage = startVoltage - dipStep * (Decimal)index;
                        item = "设置电压";
                        attrib = string.Format("设置电压={0}V;延时={1}ms", dipVoltage, dropHoldMs);
                        itemTag = 1;
                        TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                        // Every dip is followed by a return to startVoltage, so the sequence never
                        // steps from one dip straight into the next.
                        item = "设置电压";
                        attrib = string.Format("设置电压={0}V;延时={1}ms", startVoltage, recoveryHoldMs);
                        itemTag = 1;
                        TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    }
                    // The closing step repeats the opening hold of textBox44 ms at startVoltage.
                    item = "设置电压";
                    attrib = string.Format("设置电压={0}V;延时={1}ms", startVoltage, startHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show("设置成功！");
                }
                else if (this.Language == "zh-CHT")
                {
                    // Same 44 steps with Traditional labels. The dip arithmetic is the same
                    // Decimal calculation.
                    string projectName = string.Format("ISO16750_電壓驟降的復位效能_{0}_{1}", this.comboBox2.Text, this.comboBox1.Text);
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = "設定電流";
                    string attrib = string.Format("設定電流={0}A;延時=1ms", currentLimit);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", startVoltage, startHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "電壓斜率";
                    attrib = string.Format("電壓斜率={0}V/s", 10000);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    Decimal dipStep = startVoltage / new Decimal(20);
                    for (int index = 1; index <= 20; ++index)
                    {
                        Decimal dipVoltage = startVoltage - dipStep * (Decimal)index;
                        item = "設定電壓";
                        attrib = string.Format("設定電壓={0}V;延時={1}ms", dipVoltage, dropHoldMs);
                        itemTag = 1;
                        TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                        item = "設定電壓";
                        attrib = string.Format("設定電壓={0}V;延時={1}ms", startVoltage, recoveryHoldMs);
                        itemTag = 1;
                        TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    }
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", startVoltage, startHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show("設定成功！");
                }
                else if (this.Language == "en-US")
                {
                    // Same 44 steps. Voltage steps are named "Set Volt" with Volt and Delayed keys
                    // in the attribute text.
                    string projectName = string.Format("ISO16750_Reset efficiency of voltage dips_{0}_{1}", this.comboBox2.Text, this.comboBox1.Text);
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = "Current";
                    string attrib = string.Format("Current={0}A;Delayed=1ms", currentLimit);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Set Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", startVoltage, startHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Voltage slope";
                    attrib = string.Format("Voltage slope={0}V/s", 10000);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    Decimal dipStep = startVoltage / new Decimal(20);
                    for (int index = 1; index <= 20; ++index)
                    {
                        Decimal dipVoltage = startVoltage - dipStep * (Decimal)index;
                        item = "Set Volt";
                        attrib = string.Format("Volt={0}V;Delayed={1}ms", dipVoltage, dropHoldMs);
                        itemTag = 1;
                        TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                        item = "Set Volt";
                        attrib = string.Format("Volt={0}V;Delayed={1}ms", startVoltage, recoveryHoldMs);
                        itemTag = 1;
                        TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    }
                    item = "Set Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", startVoltage, startHoldMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show(" Successfully set ！");
                }
            }
            catch (Exception ex)
            {
                // Shows the failure message. Steps inserted before a database failure are not
                // removed here.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the engine-start profile for the selected system and class: current limit, hold
        /// initialVoltage for 1 s, fall to minVoltage, hold, rise to voltageUa + 1 V, then one sine
        /// period of 1 ms samples repeated by a loop jump. After that it rises back to
        /// initialVoltage, holds 1 s and ends with a final delay. With the fixed 2 Hz wave that is
        /// 7 + 500 + 4 = 511 steps.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            try
            {
                // Every numeric field is parsed before the first database call. textBox2 is only
                // copied as text into the final delay step and is not parsed here.
                float initialVoltage = float.Parse(this.textBox55.Text);
                float minVoltage = float.Parse(this.textBox54.Text);
                float voltageUa = float.Parse(this.textBox50.Text);
                // sinePeakToPeak is the sine's peak-to-peak swing in volts and sineFrequency its
                // frequency in hertz. Both are fixed here rather than read from the form, and
                // button20_Click draws its preview with the same pair.
                float sinePeakToPeak = 2f;
                float sineFrequency = 2f;
                float fallTimeMs = float.Parse(this.textBox49.Text);
                float holdTimeMs = float.Parse(this.textBox51.Text);
                float riseTimeMs = float.Parse(this.textBox56.Text);
                float durationMs = float.Parse(this.textBox57.Text);
                float returnTimeMs = float.Parse(this.textBox1.Text);
                float currentLimit = float.Parse(this.textBox60.Text);
                if (this.Language == "zh-CN")
                {
                    // The project is keyed by system and class, so rewriting the same preset
                    // replaces its steps.
                    string projectName = string.Format("ISO16750_启动特性_{0}_{1}", this.comboBox5.Text, this.comboBox3.Text);
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = "设置电流";
                    string attrib = string.Format("设置电流={0}A;延时=1ms", currentLimit);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    // The initial voltage is held for a fixed 1000 ms, not a form field.
                    attrib = string.Format("设置电压={0}V;延时={1}ms", initialVoltage, 1000);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    attrib = string.Format("电压斜率={0}V/s", (initialVoltage - minVoltage) / fallTimeMs * 1000f);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    // Held at minVoltage for textBox51 ms (15 in the 12 V presets).
                    attrib = string.Format("设置电压={0}V;延时={1}ms", minVoltage, holdTimeMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    // Rise from minVoltage to voltageUa + 1 V over textBox56 ms:
                    // (9.5 − 8 + 1) / 50 × 1000 = 50 V/s for 12 V class I.
                    attrib = string.Format("电压斜率={0}V/s", (voltageUa - minVoltage + 1f) / riseTimeMs * 1000f);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    // This 1 ms step at voltageUa + 1 V is the centre value of the sine that
                    // follows, so the wave starts from the level already reached.
                    attrib = string.Format("设置电压={0}V;延时={1}ms", voltageUa + 1f, 1);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    // This 10000 V/s slope is the seventh step written, the one the loop jump
                    // names as its target.
                    attrib = string.Format("电压斜率={0}V/s", 10000);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    double periodMs = 0.0;
                    // Below 10 Hz each sample is an ordinary 1 ms voltage step. The fixed 2 Hz
                    // always takes this branch.
                    if (sineFrequency < 10.0)
                    {
                        float samplesPerPeriod = 1000f / sineFrequency;
                        // One period at sineFrequency Hz is 1000 / sineFrequency samples of 1 ms,
                        // which is 500 at 2 Hz. This loop writes exactly one period; further
                        // periods come from the loop-jump step below. For a frequency that does not
                        // divide 1000, such as 3 Hz (333.3), the < test rounds the sample count up
                        // to 334.
                        for (int index = 0; index < (double)samplesPerPeriod; ++index)
                        {
                            item = "设置电压";
                            // Each sample is voltageUa + sinePeakToPeak/2 + sinePeakToPeak/2 ·
                            // sin(2π · sineFrequency/1000 · (index + 125) + π/2), held 1 ms. With
                            // sinePeakToPeak = 2 and sineFrequency = 2 the wave swings between
                            // voltageUa and voltageUa + 2 V, centred on voltageUa + 1 V. At 2 Hz the
                            // 125-sample offset adds π/2 of phase, so index 0 lands on sin(π) = 0.
                            // The first value therefore equals the voltageUa + 1 V step written just
                            // before, and the curve falls first. With textBox50 = 9.5 the samples
                            // run 10.5, 10.487 and so on, down to 9.5 and back.
                            attrib = string.Format("设置电压={0}V;延时={1}ms", (double)voltageUa + (double)sinePeakToPeak / 2.0 + (double)sinePeakToPeak / 2.0 * Math.Sin(6.28318530717959 * ((double)sineFrequency / 1000.0) * ((double)index + 125.0) + 1.57079632679489), 1);
                            itemTag = 1;
                            TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                        }
                        // periodMs holds the length of one written period in milliseconds (500
                        // for 2 Hz). It turns textBox57's total time into the repeat count.
                        periodMs = (double)samplesPerPeriod;
                    }
                    else
                    {
                        // From 10 Hz upward the samples are DAC steps (type 7) with no delay
                        // field, spaced 0.05 ms apart. That is 20000 / sineFrequency samples per
                        // period, for example 1000 at 20 Hz, giving a 50 ms period.
                        double samplesPerPeriod = 1000.0 / ((double)sineFrequency * 0.05);
                        for (int index = 0; index < samplesPerPeriod; ++index)
                        {
                            item = "打电压";
                            // Subtracting −π/2 adds π/2 with no sample offset, so this branch
                            // starts at the top of the wave, voltageUa + sinePeakToPeak.
                            attrib = string.Format("电压DAC={0}V", (double)voltageUa + (double)sinePeakToPeak / 2.0 + (double)sinePeakToPeak / 2.0 * Math.Sin(6.28318530717959 * ((double)sineFrequency / 20000.0) * (double)index - -1.57079632679489));
                            itemTag = 7;
                            TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                        }
                        // Converts the sample count back to milliseconds for the loop count: 1000
                        // × 0.05 = 50 ms at 20 Hz.
                        periodMs = samplesPerPeriod * 0.05;
                    }
                    item = "循环跳转";
                    attrib = string.Format("跳转工步={0};循环次数={1}", 7, (double)durationMs / periodMs - 1.0);
                    itemTag = 5;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    // The return slope uses initialVoltage − voltageUa + 1 over textBox1 ms:
                    // (12 − 9.5 + 1) / 40 × 1000 = 87.5 V/s for 12 V class I.
                    attrib = string.Format("电压斜率={0}V/s", (initialVoltage - voltageUa + 1f) / returnTimeMs * 1000f);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压";
                    // After the return slope the initial voltage is held for a fixed 1000 ms,
                    // matching the opening hold.
                    attrib = string.Format("设置电压={0}V;延时={1}ms", initialVoltage, 1000);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "延时";
                    // The final delay is in seconds and takes textBox2's text unchanged.
                    attrib = string.Format("延时={0}s", this.textBox2.Text);
                    itemTag = 6;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show("写入成功！");
                }
                else if (this.Language == "zh-CHT")
                {
                    // Same 511 steps as the zh-CN branch, with Traditional project name and
                    // labels.
                    string projectName = string.Format("ISO16750_啟動特性_{0}_{1}", this.comboBox5.Text, this.comboBox3.Text);
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = "設定電流";
                    string attrib = string.Format("設定電流={0}A;延時=1ms", currentLimit);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", initialVoltage, 1000);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "電壓斜率";
                    attrib = string.Format("電壓斜率={0}V/s", (initialVoltage - minVoltage) / fallTimeMs * 1000f);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", minVoltage, holdTimeMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "设置电压斜率";
                    attrib = string.Format("电压斜率={0}V/s", (voltageUa - minVoltage + 1f) / riseTimeMs * 1000f);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", voltageUa + 1f, 1);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "電壓斜率";
                    attrib = string.Format("電壓斜率={0}V/s", 10000);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    double periodMs = 0.0;
                    if (sineFrequency < 10.0)
                    {
                        float samplesPerPeriod = 1000f / sineFrequency;
                        for (int index = 0; index < (double)samplesPerPeriod; ++index)
                        {
                            item = "設定電壓";
                            attrib = string.Format("設定電壓={0}V;延時={1}ms", (double)voltageUa + (double)sinePeakToPeak / 2.0 + (double)sinePeakToPeak / 2.0 * Math.Sin(6.28318530717959 * ((double)sineFrequency / 1000.0) * ((double)index + 125.0) + 1.57079632679489), 1);
                            itemTag = 1;
                            TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                        }
                        periodMs = (double)samplesPerPeriod;
                    }
                    else
                    {
                        double samplesPerPeriod = 1000.0 / ((double)sineFrequency * 0.05);
                        for (int index = 0; index < samplesPerPeriod; ++index)
                        {
                            item = "電壓DAC";
                            attrib = string.Format("電壓DAC={0}V", (double)voltageUa + (double)sinePeakToPeak / 2.0 + (double)sinePeakToPeak / 2.0 * Math.Sin(6.28318530717959 * ((double)sineFrequency / 20000.0) * (double)index - -1.57079632679489));
                            itemTag = 7;
                            TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                        }
                        periodMs = samplesPerPeriod * 0.05;
                    }
                    item = "迴圈跳轉";
                    // Jump target 7 and the count formula match the zh-CN branch, so the sine
                    // repeats for the same time.
                    attrib = string.Format("跳轉工步={0};迴圈次數={1}", 7, (double)durationMs / periodMs - 1.0);
                    itemTag = 5;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "電壓斜率";
                    attrib = string.Format("電壓斜率={0}V/s", (initialVoltage - voltageUa + 1f) / returnTimeMs * 1000f);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "設定電壓";
                    attrib = string.Format("設定電壓={0}V;延時={1}ms", initialVoltage, 1000);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "延時";
                    attrib = string.Format("延時={0}s", this.textBox2.Text);
                    itemTag = 6;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show("寫入成功！");
                }
                else if (this.Language == "en-US")
                {
                    // Same 511 steps. The voltage steps are named Volt and the keys are Volt,
                    // Delayed and Voltage slope.
                    string projectName = string.Format("ISO16750_Start Characteristics_{0}_{1}", this.comboBox5.Text, this.comboBox3.Text);
                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(projectName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(projectName);
                        this.listBox2.Items.Insert(0, projectName);
                    }
                    string item = "Current";
                    string attrib = string.Format("Current={0}A;Delayed=1ms", currentLimit);
                    int itemTag = 2;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", initialVoltage, 1000);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Voltage slope";
                    attrib = string.Format("Voltage slope={0}V/s", (initialVoltage - minVoltage) / fallTimeMs * 1000f);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", minVoltage, holdTimeMs);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Voltage slope";
                    attrib = string.Format("Voltage slope={0}V/s", (voltageUa - minVoltage + 1f) / riseTimeMs * 1000f);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", voltageUa + 1f, 1);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Voltage slope";
                    attrib = string.Format("Voltage slope={0}V/s", 10000);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    double periodMs = 0.0;
                    if (sineFrequency < 10.0)
                    {
                        float samplesPerPeriod = 1000f / sineFrequency;
                        for (int index = 0; index < (double)samplesPerPeriod; ++index)
                        {
                            item = "Volt";
                            attrib = string.Format("Volt={0}V;Delayed={1}ms", (double)voltageUa + (double)sinePeakToPeak / 2.0 + (double)sinePeakToPeak / 2.0 * Math.Sin(6.28318530717959 * ((double)sineFrequency / 1000.0) * ((double)index + 125.0) + 1.57079632679489), 1);
                            itemTag = 1;
                            TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                        }
                        periodMs = (double)samplesPerPeriod;
                    }
                    else
                    {
                        double samplesPerPeriod = 1000.0 / ((double)sineFrequency * 0.05);
                        for (int index = 0; index < samplesPerPeriod; ++index)
                        {
                            item = "VoltDAC";
                            attrib = string.Format("VoltDAC={0}V", (double)voltageUa + (double)sinePeakToPeak / 2.0 + (double)sinePeakToPeak / 2.0 * Math.Sin(6.28318530717959 * ((double)sineFrequency / 20000.0) * (double)index - -1.57079632679489));
                            itemTag = 7;
                            TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                        }
                        periodMs = samplesPerPeriod * 0.05;
                    }
                    item = "Jumo Loop";
                    // Same jump target of 7 and the same loop-count formula as the other branches.
                    attrib = string.Format("Jump to={0};Loop={1}", 7, (double)durationMs / periodMs - 1.0);
                    itemTag = 5;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Voltage slope";
                    attrib = string.Format("Voltage slope={0}V/s", (initialVoltage - voltageUa + 1f) / returnTimeMs * 1000f);
                    itemTag = 3;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Volt";
                    attrib = string.Format("Volt={0}V;Delayed={1}ms", initialVoltage, 1000);
                    itemTag = 1;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    item = "Delayed";
                    attrib = string.Format("Delayed={0}s", this.textBox2.Text);
                    itemTag = 6;
                    TestProjectDBHelper.InertTestList(pId, item, attrib, itemTag);
                    this.LoadTestListByPid(pId);
                    MessageBox.Show(" Write successful ！");
                }
            }
            catch (Exception ex)
            {
                // Reports the first failure. Steps already inserted before a database failure
                // remain.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets up the preview chart once. It adds curve1 over list1 with a 2.5-pixel red line,
        /// white backgrounds, a 0 to 10 range with grids on both axes and point tooltips handled by
        /// MyPointValueHandler. Any exception is swallowed silently.
        /// </summary>
        private void ShowZedLine()
        {
            try
            {
                GraphPane pane = this.zedGraphControl1.GraphPane;
                // The curve keeps list1 itself, so points later added to list1 appear on the next
                // redraw without adding the curve again.
                this.curve1 = pane.AddCurve("", (IPointList)this.list1, Color.Red, SymbolType.Default);
                this.curve1.Line.Width = 2.5f;
                pane.IsPenWidthScaled = true;
                pane.Fill = new Fill(Color.White);
                this.zedGraphControl1.MasterPane.Fill.IsVisible = false;
                this.zedGraphControl1.GraphPane.Chart.Fill.IsVisible = false;
                pane.Title.Text = " Wave ";
                pane.Title.IsVisible = false;
                pane.YAxis.Title.Text = " Volt(V)";
                pane.Chart.Fill = new Fill(Color.White, Color.White, 45f);
                pane.YAxis.IsVisible = true;
                pane.YAxis.CrossAuto = true;
                pane.YAxis.Scale.FontSpec.Size = 9f;
                pane.YAxis.Scale.MajorStep = 1.0;
                // This 10 V top is the starting point that LineAutoFromSystem raises as higher
                // voltages are previewed. Nothing here or in the preview handlers lowers it again.
                pane.YAxis.Scale.Min = 0.0;
                pane.YAxis.Scale.Max = 10.0;
                pane.YAxis.Scale.MinorStepAuto = true;
                pane.YAxis.Scale.MinorStep = 100.0;
                pane.YAxis.MajorTic.IsOpposite = false;
                pane.XAxis.Title.Text = "秒(S) ";
                pane.Y2Axis.MinorGrid.IsVisible = false;
                pane.XAxis.Scale.Min = 0.0;
                pane.XAxis.Scale.Max = 10.0;
                pane.XAxis.MajorGrid.IsVisible = true;
                pane.XAxis.MajorGrid.Color = Color.Black;
                pane.YAxis.MajorGrid.IsVisible = true;
                pane.YAxis.MajorGrid.Color = Color.Black;
                pane.YAxis.MajorGrid.DashOff = 3f;
                XDate xdate = new XDate(DateTime.Now);
                // AxisChange recomputes the axis layout from the settings above before the first
                // paint.
                this.zedGraphControl1.AxisChange();
                this.zedGraphControl1.IsShowPointValues = true;
                // Hovering a point calls MyPointValueHandler for its tooltip text.
                this.zedGraphControl1.PointValueEvent +=
                    new ZedGraphControl.PointValueHandler(this.MyPointValueHandler);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Raises the Y-axis range when t_volt would sit above 90 % of the current maximum.
        /// Otherwise the chart is left alone, so repeated calls with similar voltages are cheap.
        /// Parse and layout failures are swallowed.
        /// </summary>
        private void LineAutoFromSystem(double t_volt)
        {
            try
            {
                string[] ratingParts = ISO16750Form.fthType.Split('/');
                // Drops the trailing unit character before converting, which leaves 1000 from
                // "1000V".
                double upperVoltage = Convert.ToDouble(ratingParts[0].Substring(0, ratingParts[0].Length - 1));
                this.zedGraphControl1.GraphPane.YAxis.Title.Text = " Vol(V)";
                // With the starting 10 V top, 9 V returns here because 10 × 0.9 = 9 ≥ 9, while 12
                // V goes on to rescale.
                if (this.zedGraphControl1.GraphPane.YAxis.Scale.Max * 0.9 >= t_volt)
                    return;
                if (upperVoltage > t_volt * 1.1)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0.0;
                    // For 12 V: 12 × 1.1 = 13.2, and GetNearInt(13.2) gives 20, so the axis runs 0
                    // to 20 with a major step of 2. Later 12 V calls return early, since 20 × 0.9
                    // = 18 ≥ 12.
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = (double)this.GetNearInt(t_volt * 1.1);
                    this.zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (double)(this.GetNearInt(t_volt * 1.1) / 10);
                }
                else
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0.0;
                    // Levels within 10 % of the 1000 V rating get a fixed top of 1010 V with a
                    // major step of 101.
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = upperVoltage + 10.0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.MajorStep = (upperVoltage + 10.0) / 10.0;
                }
                this.zedGraphControl1.GraphPane.YAxis.Title.Text = " Vol(V)";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scales by 1.2, truncates, then rounds up to the next multiple of ten: 13.2 becomes
        /// 15.84, then 15, then 20, and 40 becomes 48, then 50. A truncated value already on a
        /// multiple of ten is kept. Any ten consecutive integers contain a multiple of ten, so the
        /// loop always finds one.
        /// </summary>
        private int GetNearInt(double number)
        {
            // The truncated double passes through ToString and int.Parse. A value outside the int
            // range throws, and the catch in LineAutoFromSystem absorbs it.
            int truncated = int.Parse(Math.Truncate(number * 1.2).ToString());
            int roundedUp = 0;
            for (int index = 0; index < 10; ++index)
            {
                if ((truncated + index) % 10 == 0)
                {
                    roundedUp = truncated + index;
                    break;
                }
            }
            return roundedUp;
        }

        /// <summary>
        /// Tooltip text for a hovered point. A point tagged V, in either case, reads "at
        /// &lt;x&gt;s,Vol=&lt;y with three decimals&gt;V", and any other tag gives null. Every
        /// point this form adds is tagged "V".
        /// </summary>
        private string MyPointValueHandler(
          ZedGraphControl control,
          GraphPane pane,
          CurveItem curve,
          int iPt)
        {
            PointPair pointPair = curve[iPt];
            return pointPair.Tag.ToString().ToUpper() == "V" ? "at " + pointPair.X.ToString() + "s,Vol=" + pointPair.Y.ToString("f3") + pointPair.Tag.ToString() : (string)null;
        }

        /// <summary>
        /// Previews the slow drop and rise with one point per second: a flat 10 s at the start
        /// voltage, a linear fall, a hold at the low voltage, a linear rise and a final flat 10 s.
        /// The X maximum is reset to 10 first and doubled whenever a point passes it.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            try
            {
            this.list1.Clear();
            this.zedGraphControl1.GraphPane.XAxis.Scale.Max = 10.0;
            float startVoltage = float.Parse(this.textBox32.Text);
            float lowVoltage = float.Parse(this.textBox33.Text);
            float ratePerMinute = float.Parse(this.textBox29.Text);
            float lowHoldSeconds = 1f;
            // Ramp length in whole seconds. A 16 V start, a 10 V low and 1 V/min give (16 − 10) /
            // 1 × 60 = 360 s.
            int rampSeconds = (int)(((double)startVoltage - (double)lowVoltage) / (double)ratePerMinute * 60.0);
            // Hold entries of 1000 ms or less are drawn as 1 s; larger ones are converted to
            // seconds.
            if (float.Parse(this.textBox30.Text) > 1000.0)
                lowHoldSeconds = float.Parse(this.textBox30.Text) / 1000f;
            float currentLimit = float.Parse(this.textBox28.Text);
            this.LineAutoFromSystem(startVoltage);
            this.list1.Add(0.0, startVoltage, "V");
            this.LineAutoFromSystem(startVoltage);
            // The start level is drawn flat for 10 s, from x = 0 to x = 10.
            this.list1.Add(10.0, startVoltage, "V");
            int lastX = 0;
            float fallingVoltage = startVoltage;
            // One point per second from x = 10 to 10 + rampSeconds, each rate / 60 V lower than
            // the last. The first of these shares x = 10 with the end of the flat segment.
            for (int index = 10; index <= rampSeconds + 10; ++index)
            {
                // Doubling whenever a point reaches max + 1 keeps every point on screen: 10, then
                // 20, then 40 and so on.
                if (index >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                fallingVoltage -= ratePerMinute / 60f;
                this.list1.Add(index, fallingVoltage, "V");
                lastX = index;
            }
            int holdEndX = (int)((double)lastX + (double)lowHoldSeconds);
            // The hold is drawn as a single point at the low voltage, lowHoldSeconds after the
            // last ramp point.
            this.list1.Add((double)lastX + (double)lowHoldSeconds, lowVoltage, "V");
            float risingVoltage = lowVoltage;
            // The rise reuses the ramp length, counted from the whole-second end of the hold.
            for (int index = holdEndX + 1; index <= ((double)startVoltage - (double)lowVoltage) / (double)ratePerMinute * 60.0 + (double)holdEndX; ++index)
            {
                if (index >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    this.zedGraphControl1.GraphPane.XAxis.Scale.Max = this.zedGraphControl1.GraphPane.XAxis.Scale.Max * 2.0;
                risingVoltage += ratePerMinute / 60f;
                this.list1.Add(index, risingVoltage, "V");
                lastX = index;
            }
            // Ends with a flat 10 s at the start voltage after the last rising point.
            this.list1.Add((double)lastX + 10.0, startVoltage, "V");
            this.zedGraphControl1.AxisChange();
            this.zedGraphControl1.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Previews the instantaneous drop as five points joined by straight lines. The X range is
        /// reset to 10 and widened to 1.2 times any point that passes it.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            try
            {
                this.zedGraphControl1.GraphPane.XAxis.Scale.Max = 10.0;
                this.list1.Clear();
                float startVoltage = float.Parse(this.comboBox4.Text);
                // The preview draws the drop at 0 V for either system.
                float dropVoltage = 0.0f;
                float startHoldSeconds = 1f;
                // Times of 1000 ms or less are drawn as 1 s; larger ones are converted to seconds.
                // The same rule applies to all three fields.
                if (float.Parse(this.textBox37.Text) > 1000.0)
                    startHoldSeconds = float.Parse(this.textBox37.Text) / 1000f;
                float dropTimeSeconds = 1f;
                if (float.Parse(this.textBox35.Text) > 1000.0)
                    dropTimeSeconds = float.Parse(this.textBox35.Text) / 1000f;
                float recoveryHoldSeconds = 1f;
                if (float.Parse(this.textBox36.Text) > 1000.0)
                    recoveryHoldSeconds = float.Parse(this.textBox36.Text) / 1000f;
                this.LineAutoFromSystem(startVoltage);
                this.list1.Add(0.0, startVoltage, "V");
                if (startHoldSeconds >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    this.zedGraphControl1.GraphPane.XAxis.Scale.Max = (double)startHoldSeconds * 1.2;
                this.LineAutoFromSystem(startVoltage);
                this.list1.Add(startHoldSeconds, startVoltage, "V");
                this.LineAutoFromSystem(dropVoltage);
                // With 2000, 3000 and 2000 ms the points fall at x = 0 and 2 at the start voltage,
                // 3 and 4 at 0 V, and 6 back at the start voltage.
                this.list1.Add((double)startHoldSeconds + 1f, dropVoltage, "V");
                if ((double)startHoldSeconds + (double)dropTimeSeconds >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    this.zedGraphControl1.GraphPane.XAxis.Scale.Max = ((double)startHoldSeconds + (double)dropTimeSeconds) * 1.2;
                this.LineAutoFromSystem(dropVoltage);
                this.list1.Add((double)startHoldSeconds + (double)dropTimeSeconds - 1f, dropVoltage, "V");
                if ((double)startHoldSeconds + (double)dropTimeSeconds + (double)recoveryHoldSeconds >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    this.zedGraphControl1.GraphPane.XAxis.Scale.Max = ((double)startHoldSeconds + (double)dropTimeSeconds + (double)recoveryHoldSeconds) * 1.2;
                this.LineAutoFromSystem(dropVoltage);
                this.list1.Add((double)startHoldSeconds + (double)dropTimeSeconds - 1f + (double)recoveryHoldSeconds, startVoltage, "V");
                this.zedGraphControl1.AxisChange();
                this.zedGraphControl1.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Previews the dip sequence: a start hold, then twenty dips, each followed by a return to
        /// the start voltage, and a closing point.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            try
            {
                this.zedGraphControl1.GraphPane.XAxis.Scale.Max = 10.0;
                this.list1.Clear();
                float startVoltage = float.Parse(this.comboBox1.Text);
                // int.Parse(...) / 1000 is integer division before the cast, so 1500 ms becomes 1
                // s and 500 ms becomes 0 s.
                float startHoldSeconds = (float)(int.Parse(this.textBox44.Text) / 1000);
                float dropHoldSeconds = (float)(int.Parse(this.textBox43.Text) / 1000);
                float recoveryHoldSeconds = (float)(int.Parse(this.textBox24.Text) / 1000);
                this.LineAutoFromSystem(startVoltage);
                this.list1.Add(0.0, startVoltage, "V");
                this.LineAutoFromSystem(startVoltage);
                this.list1.Add(startHoldSeconds, startVoltage, "V");
                if (dropHoldSeconds >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    this.zedGraphControl1.GraphPane.XAxis.Scale.Max = (double)startHoldSeconds * 1.2;
                // Float step for the preview. 10.5 V gives 0.525 V per dip, the same depth as the
                // Decimal steps that button8_Click writes.
                float dipStep = startVoltage / 20f;
                int afterLastReturnX = 0;
                for (int index = 1; index <= 20; ++index)
                {
                    float dipVoltage = startVoltage - dipStep * (float)index;
                    this.LineAutoFromSystem(dipVoltage);
                    // Dip i is drawn at startHoldSeconds + i·dropHoldSeconds +
                    // (i − 1)·recoveryHoldSeconds and its return at startHoldSeconds +
                    // i·(dropHoldSeconds + recoveryHoldSeconds). With 1, 1 and 2 s, dip 1 falls at
                    // 2 s and returns at 4 s, and dip 2 falls at 5 s.
                    this.list1.Add((double)startHoldSeconds + (double)dropHoldSeconds * (double)index + (double)recoveryHoldSeconds * (double)(index - 1), dipVoltage, "V");
                    if ((double)startHoldSeconds + (double)dropHoldSeconds * (double)index + (double)recoveryHoldSeconds * (double)(index - 1) >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = ((double)startHoldSeconds + (double)dropHoldSeconds * (double)index + (double)recoveryHoldSeconds * (double)(index - 1)) * 1.2;
                    this.LineAutoFromSystem(startVoltage);
                    this.list1.Add((double)startHoldSeconds + (double)dropHoldSeconds * (double)index + (double)recoveryHoldSeconds * (double)index, startVoltage, "V");
                    if ((double)startHoldSeconds + (double)dropHoldSeconds * (double)index + (double)recoveryHoldSeconds * (double)index >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                        this.zedGraphControl1.GraphPane.XAxis.Scale.Max = ((double)startHoldSeconds + (double)dropHoldSeconds * (double)index + (double)recoveryHoldSeconds * (double)index) * 1.2;
                    // The closing point lands startHoldSeconds seconds after the last return plus
                    // 1 s, truncated to whole seconds.
                    afterLastReturnX = (int)((double)startHoldSeconds + (double)dropHoldSeconds * (double)index + (double)recoveryHoldSeconds * (double)index + 1.0);
                }
                // The closing point at the start voltage marks the final hold.
                this.LineAutoFromSystem(startVoltage);
                this.list1.Add((double)afterLastReturnX + (double)startHoldSeconds, startVoltage, "V");
                if ((double)afterLastReturnX + (double)startHoldSeconds >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                    this.zedGraphControl1.GraphPane.XAxis.Scale.Max = ((double)afterLastReturnX + (double)startHoldSeconds) * 1.2;
                this.zedGraphControl1.AxisChange();
                this.zedGraphControl1.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Previews the start profile. It draws the initial hold, the fall to the minimum, the step
        /// to Ua + 1 V, the sine passes with one point per 1 ms sample, and a closing point back at
        /// the initial voltage.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            try
            {
                this.zedGraphControl1.GraphPane.XAxis.Scale.Max = 10.0;
                this.list1.Clear();
                float initialVoltage = float.Parse(this.textBox55.Text);
                float minVoltage = float.Parse(this.textBox54.Text);
                float voltageUa = float.Parse(this.textBox50.Text);
                float sinePeakToPeak = 2f;
                float sineFrequency = 2f;
                float fallTimeMs = float.Parse(this.textBox49.Text);
                float holdTimeMs = float.Parse(this.textBox51.Text);
                float riseTimeMs = float.Parse(this.textBox56.Text);
                float durationMs = float.Parse(this.textBox57.Text);
                float returnTimeMs = float.Parse(this.textBox1.Text);
                this.LineAutoFromSystem(initialVoltage);
                this.list1.Add(0.0, initialVoltage, "V");
                this.LineAutoFromSystem(initialVoltage);
                this.list1.Add(1.0, initialVoltage, "V");
                this.LineAutoFromSystem(minVoltage);
                this.list1.Add((double)holdTimeMs + 1.0, minVoltage, "V");
                this.LineAutoFromSystem((double)voltageUa + 1f);
                this.list1.Add((double)holdTimeMs + 2.0, (double)voltageUa + 1f, "V");
                float passStartX = holdTimeMs + 2f;
                float lastX = passStartX;
                if (sineFrequency < 10.0)
                {
                    float samplesPerPeriod = 1000f / sineFrequency;
                    // passCount equals the loop count that button9_Click stores: 1000 / 500 − 1 =
                    // 1, so one pass is drawn.
                    double passCount = (double)(durationMs / samplesPerPeriod - 1f);
                    // A pass count of zero or less draws no sine at all, and the chart goes
                    // straight to the closing point.
                    for (int pass = 1; pass <= passCount; ++pass)
                    {
                        // Each pass starts at the previous pass's last x, so consecutive passes
                        // share that x. For 12 V class I, pass 1 runs from x = 17 to 516.
                        passStartX = lastX;
                        for (int sample = 0; sample < (double)samplesPerPeriod; ++sample)
                        {
                            if (passStartX + (float)sample >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                                this.zedGraphControl1.GraphPane.XAxis.Scale.Max = (double)(passStartX + (float)sample) * 1.2;
                            // Same sample formula as the one button9_Click writes, so the preview
                            // follows the stored voltages point for point.
                            double sineVoltage = (double)(voltageUa + sinePeakToPeak / 2f) + (double)(sinePeakToPeak / 2f) * Math.Sin(6.283185307179586 * (double)sineFrequency / 1000.0 * (double)(sample + 125) + 1.5707963267948966);
                            this.LineAutoFromSystem(sineVoltage);
                            this.list1.Add(passStartX + (float)sample, sineVoltage, "V");
                            lastX = passStartX + (float)sample;
                        }
                    }
                }
                else
                {
                    // From 10 Hz upward the same 20000 / sineFrequency sample count as the DAC
                    // steps is drawn once, one x unit per sample.
                    double samplesPerPeriod = 1000.0 / ((double)sineFrequency * 0.05);
                    for (int index = 0; index < samplesPerPeriod; ++index)
                    {
                        if (holdTimeMs + 2f + (float)index >= this.zedGraphControl1.GraphPane.XAxis.Scale.Max + 1.0)
                            this.zedGraphControl1.GraphPane.XAxis.Scale.Max = (double)(holdTimeMs + 2f + (float)index) * 1.2;
                        double sineVoltage = (double)(voltageUa + sinePeakToPeak / 2f) + (double)(sinePeakToPeak / 2f) * Math.Sin(6.283185307179586 * (double)sineFrequency / 20000.0 * (double)index - -1.5707963267948966);
                        this.LineAutoFromSystem(sineVoltage);
                        this.list1.Add(holdTimeMs + 2f + (float)index, sineVoltage, "V");
                        lastX = holdTimeMs + 2f + (float)index;
                    }
                }
                this.LineAutoFromSystem(initialVoltage);
                // The closing point lies 2 plus textBox2 units after the last sample, at the
                // initial voltage. textBox2 is parsed as int, so a fractional delay throws here.
                this.list1.Add(lastX + 2f + (float)int.Parse(this.textBox2.Text), initialVoltage, "V");
                this.zedGraphControl1.AxisChange();
                this.zedGraphControl1.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tabPage10_Click(object sender, EventArgs e)
        {
        }
    }
}
