/*
 * Builds stored test step lists for two voltage test sequences from values typed into the form,
 * and shows the result in a list view supplied by the caller. Each button handler parses its text
 * boxes first. It then looks up or creates a named test project through TestProjectDBHelper,
 * clears any steps the project already has, and inserts a fixed sequence of current, voltage and
 * slope steps. Finally it reloads the list view from the database through LoadTestListByPid. The
 * project name and step texts come from the Language field, which Load reads from the application
 * settings, so the handlers rely on Load having run first. Parse and database errors are caught
 * and shown through FormSysMessage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class VWCar8000_300From : Form
    {
        /// <summary>
        /// Point list created with the form; ShowZedLine is called on load, and this field is not
        /// read by the handlers below.
        /// </summary>
        ZedGraph.PointPairList list1 = new ZedGraph.PointPairList();
        /// <summary>
        /// Current written into the first step of every sequence both handlers build. With the
        /// default culture, string.Format renders 1f as "1", so the attribute reads, for example,
        /// "Current=1A;Delayed=100ms".
        /// </summary>
        private float setCurrent = 1f;
        /// <summary>
        /// Empty until Load copies the settings value. Any value other than "zh-CN", "zh-CHT" or
        /// "en-US" matches no branch in the handlers, so a click then writes nothing and shows no
        /// message.
        /// </summary>
        private string Language = string.Empty;
        /// <summary>
        /// The caller passes in the list box of project names and the list view of steps. Both are
        /// assigned over the designer fields after InitializeComponent, so later inserts and
        /// reloads in this form update the caller's controls.
        /// </summary>
        public VWCar8000_300From(ListBox lBox, DoubleBufferListView dbListView1)
        {
            InitializeComponent();
            this.listBox2 = lBox;

            this.doubleBufferListView1 = dbListView1;
        }

        /// <summary>
        /// Load reads the language before anything else, because both button handlers branch on it.
        /// </summary>
        private void VWCar8000_300From_Load(object sender, EventArgs e)
        {
            // The language is read once here. A settings change made after the form opens has no
            // effect until the form is loaded again.
            this.Language = Properties.Settings.Default.DefaultLanguage;
            this.ShowZedLine();

        }
        /// <summary>
        /// Rebuilds the step list view from the database for one project id. It is called after all
        /// steps are inserted, so the view shows what was stored rather than what was formatted
        /// locally.
        /// </summary>
        private void LoadTestListByPid(int pId)
        {
            // Row numbers shown in the first column start at 1 and follow the order in which
            // GeTestListByProjectId returns the rows.
            int index = 1;
            // Clearing first makes each call a full replacement, so calling it twice for the same
            // project does not duplicate rows.
            this.doubleBufferListView1.Items.Clear();
            List<TestListEntry> listData = TestProjectDBHelper.GeTestListByProjectId(pId);
            foreach (TestListEntry row in listData)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.SubItems[0].Text = index.ToString();
                lvi.SubItems.Add(row.StepName);
                lvi.SubItems.Add(row.StepAttrib);
                // The entry's ItemTag is kept on the row, for code elsewhere that reads Tag from a
                // selected item.
                lvi.Tag = row.ItemTag;
                this.doubleBufferListView1.Items.Add(lvi);
                index++;
            }
        }
        /// <summary>
        /// Writes the HV voltage cycling sequence. Every field is parsed before any database call,
        /// so a bad entry throws and reaches the catch before the existing steps are deleted. The
        /// sequence is: the current step, then v4 held for V4HoldTime, then pairs of slope and
        /// voltage steps stepping through v1, whVolt, 0, whVolt, v1, v3, v2, v3 and finally v4.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                // The voltages use float.Parse, so decimals are accepted; the decimal separator
                // follows the current culture.
                float v4 = float.Parse(this.textBox36.Text);
                float v3 = float.Parse(this.textBox34.Text);
                float v2 = float.Parse(this.textBox24.Text);
                float v1 = float.Parse(this.textBox21.Text);
                float whVolt = float.Parse(this.textBox13.Text);
                // The times are parsed as int and then widened to float. A value such as "1.5"
                // therefore throws FormatException even though it is stored in a float.
                float V4HoldTime = (int.Parse(this.textBox35.Text));
                float t7099_h = (int.Parse(this.textBox38.Text));
                float t7013_h = (int.Parse(this.textBox23.Text));
                float t70_0_17v = (int.Parse(this.textBox22.Text));
                float h3v34 = (int.Parse(this.textBox20.Text));
                float h4v23 = (int.Parse(this.textBox50.Text));
                float h2v4v = (int.Parse(this.textBox51.Text));
                float h1v2 = (int.Parse(this.textBox37.Text));
                // The three branches write the same sequence with the same formulas. Only the
                // project name, the step names and the attribute wording differ, so a change to
                // one sequence must be repeated in all three.
                if (this.Language == "zh-CN")
                {

                    // The project is identified by this formatted name alone. The zh-CN, zh-CHT
                    // and en-US branches produce different names and so keep separate projects.
                    string testItemName = string.Format("WM80300_{0}", "HV电压循环测试");

                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                    // A positive id means the project exists: its old steps are deleted and new
                    // ones are written under the same id. Repeated clicks therefore replace the
                    // list instead of appending to it.
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        // The id is read back by name after the insert, because
                        // InertTestProjectName returns no id here. The new name goes to the top of
                        // the caller's list box.
                        TestProjectDBHelper.InertTestProjectName(testItemName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                        this.listBox2.Items.Insert(0, testItemName);
                    }
                    string stepName = "设置电流";
                    // Each step stores a name, an attribute string of "key=value" pairs separated
                    // by ";", and a sort number. In this sequence the current step uses 2, voltage
                    // steps use 1 and slope steps use 3.
                    string stepAttrib = string.Format("设置电流={0}A;延时=100ms", this.setCurrent);
                    int sortNum = 2;
                    // Steps are inserted one call at a time. If one call throws, the steps already
                    // written stay in the database and the catch shows the error; the list view is
                    // not reloaded.
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    // Only this first voltage step uses V4HoldTime as its delay. Every later
                    // voltage step uses h1v2.
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", v4, V4HoldTime);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    // Slope in V/s is the voltage difference divided by the time converted from ms
                    // to s. For example, v4=60, v1=48 and t7099_h=200 give 12/0.2 = 60 V/s. A time
                    // of 0 makes the float division yield infinity or NaN instead of throwing, and
                    // that text is stored.
                    stepAttrib = string.Format("电压斜率={0}V/s", (v4 - v1) / (t7099_h / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", v1, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    // The sign follows the operand order written. With v1=48 and whVolt=40 over
                    // t7013_h=100 this gives 8/0.1 = 80 V/s, and with v1 below whVolt the stored
                    // slope is negative.
                    stepAttrib = string.Format("电压斜率={0}V/s", (v1 - whVolt) / (t7013_h / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", whVolt, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    // The ramp down to 0 V and the ramp back up to whVolt both use
                    // whVolt/(t70_0_17v/1000). For example, whVolt=40 and t70_0_17v=400 give 100
                    // V/s each way.
                    stepAttrib = string.Format("电压斜率={0}V/s", (whVolt - 0) / (t70_0_17v / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    // The literal 0 is an int and is formatted as "0", so the attribute reads
                    // "设置电压=0V;延时=…ms" whatever the culture.
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", 0, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    stepAttrib = string.Format("电压斜率={0}V/s", (whVolt - 0) / (t70_0_17v / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", whVolt, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    stepAttrib = string.Format("电压斜率={0}V/s", (v1 - whVolt) / (t7013_h / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", v1, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    // This ramp leads up to v3 from v1. With v1=48, v3=54 and h3v34=300 it stores
                    // 6/0.3 = 20 V/s.
                    stepAttrib = string.Format("电压斜率={0}V/s", (v3 - v1) / (h3v34 / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", v3, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    // The same v2-v3 over h4v23 value is written for the ramp to v2 and for the
                    // ramp back to v3.
                    stepAttrib = string.Format("电压斜率={0}V/s", (v2 - v3) / (h4v23 / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", v2, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    stepAttrib = string.Format("电压斜率={0}V/s", (v2 - v3) / (h4v23 / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", v3, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    // The final ramp back to v4 uses h2v4v. With v3=54, v4=60 and h2v4v=600 it
                    // stores -6/0.6 = -10 V/s.
                    stepAttrib = string.Format("电压斜率={0}V/s", (v3 - v4) / (h2v4v / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", v4, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);
                    // The list view is refreshed from the database only after every insert has
                    // succeeded, so the success message is shown only when the whole sequence was
                    // written.
                    LoadTestListByPid(pId);
                    MessageBox.Show("写入成功！");
                }
                else if (this.Language == "zh-CHT")
                {
                    // Same sequence and formulas as the zh-CN branch, with Traditional Chinese
                    // names. This name differs from the zh-CN one, so it is stored as a separate
                    // project.
                    string testItemName = string.Format("WM80300_{0}", "HV電壓迴圈測試");

                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(testItemName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                        this.listBox2.Items.Insert(0, testItemName);
                    }
                    // The step names here differ from the zh-CN ones, for example "電壓斜率" instead
                    // of "设置电压斜率". Anything that matches on step name must handle both spellings.
                    string stepName = "設定電流";
                    string stepAttrib = string.Format("設定電流={0}A;延時=100ms", this.setCurrent);
                    int sortNum = 2;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "設定電壓";
                    stepAttrib = string.Format("設定電壓={0}V;延時={1}ms", v4, V4HoldTime);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "電壓斜率";
                    stepAttrib = string.Format("電壓斜率={0}V/s", (v4 - v1) / (t7099_h / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "設定電壓";
                    stepAttrib = string.Format("設定電壓={0}V;延時={1}ms", v1, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "電壓斜率";
                    stepAttrib = string.Format("電壓斜率={0}V/s", (v1 - whVolt) / (t7013_h / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "設定電壓";
                    stepAttrib = string.Format("設定電壓={0}V;延時={1}ms", whVolt, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "電壓斜率";
                    stepAttrib = string.Format("電壓斜率={0}V/s", (whVolt - 0) / (t70_0_17v / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "設定電壓";
                    stepAttrib = string.Format("設定電壓={0}V;延時={1}ms", 0, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "電壓斜率";
                    stepAttrib = string.Format("電壓斜率={0}V/s", (whVolt - 0) / (t70_0_17v / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "設定電壓";
                    stepAttrib = string.Format("設定電壓={0}V;延時={1}ms", whVolt, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "電壓斜率";
                    stepAttrib = string.Format("電壓斜率={0}V/s", (v1 - whVolt) / (t7013_h / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "設定電壓";
                    stepAttrib = string.Format("設定電壓={0}V;延時={1}ms", v1, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "電壓斜率";
                    stepAttrib = string.Format("電壓斜率={0}V/s", (v3 - v1) / (h3v34 / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "設定電壓";
                    stepAttrib = string.Format("設定電壓={0}V;延時={1}ms", v3, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "電壓斜率";
                    stepAttrib = string.Format("電壓斜率={0}V/s", (v2 - v3) / (h4v23 / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "設定電壓";
                    stepAttrib = string.Format("設定電壓={0}V;延時={1}ms", v2, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "電壓斜率";
                    stepAttrib = string.Format("電壓斜率={0}V/s", (v2 - v3) / (h4v23 / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "設定電壓";
                    stepAttrib = string.Format("設定電壓={0}V;延時={1}ms", v3, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "電壓斜率";
                    stepAttrib = string.Format("電壓斜率={0}V/s", (v3 - v4) / (h2v4v / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "設定電壓";
                    stepAttrib = string.Format("設定電壓={0}V;延時={1}ms", v4, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);
                    LoadTestListByPid(pId);
                    MessageBox.Show("寫入成功！");
                }
                else if (this.Language == "en-US")
                {
                    // The English project name keeps its trailing space inside the formatted
                    // string, so lookups by name must include it.
                    string testItemName = string.Format("WM80300_{0}", "HV Voltage cycling test ");

                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(testItemName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                        this.listBox2.Items.Insert(0, testItemName);
                    }
                    // The English attribute keys are "Current", "Volt", "Voltage slope" and
                    // "Delayed", in place of the Chinese keys, with the same units and separators.
                    string stepName = "Current";
                    string stepAttrib = string.Format("Current={0}A;Delayed=100ms", this.setCurrent);
                    int sortNum = 2;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", v4, V4HoldTime);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (v4 - v1) / (t7099_h / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", v1, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (v1 - whVolt) / (t7013_h / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", whVolt, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (whVolt - 0) / (t70_0_17v / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", 0, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (whVolt - 0) / (t70_0_17v / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", whVolt, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (v1 - whVolt) / (t7013_h / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", v1, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (v3 - v1) / (h3v34 / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", v3, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (v2 - v3) / (h4v23 / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", v2, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (v2 - v3) / (h4v23 / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", v3, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (v3 - v4) / (h2v4v / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", v4, h1v2);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);
                    LoadTestListByPid(pId);
                    // The message text carries a leading space and a full-width exclamation mark
                    // as written.
                    MessageBox.Show(" Write successful ！");
                }
            }
            catch (Exception ex)
            {

                // Parse errors from any text box and exceptions from the database helper both end
                // here. No partial rollback is done, and the list view keeps whatever it showed
                // before.
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// Writes the EVH01 operating voltage sequence. The sequence is the current step, V_Off
        /// held for Th1, a rise to V1_V2_T, a fall to V2_V1_T, and a return to V_Off, each level
        /// held for Th2. As in the other handler, all parsing happens before the project is
        /// touched.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            try
            {
                // txtTh1 to txtTh4 must hold whole numbers. A bad entry throws here before any
                // database work, although the voltage steps below write the raw box text rather
                // than these parsed values.
                int th1 = int.Parse(this.txtTh1.Text);
                int th2 = int.Parse(this.txtTh2.Text);
                int th3 = int.Parse(this.txtTh3.Text);
                int th4 = int.Parse(this.txtTh4.Text);
                // The rise and fall times are parsed as int and widened to float so that the slope
                // divisions below are done in floating point.
                float tr = int.Parse(this.txtTr1.Text);
                float tf = int.Parse(this.txtTf1.Text);
                float V3_V4_T = int.Parse(this.textBox85.Text);
                // The three voltages are parsed as float. The voltage steps write the text of the
                // same boxes, so the stored value is exactly what was typed once it has parsed
                // successfully.
                float V_Off = float.Parse(this.textBox81.Text);
                float V1_V2_T = float.Parse(this.textBox83.Text);
                float V2_V1_T = float.Parse(this.textBox84.Text);
                // As in the other handler, each language branch repeats the same steps and
                // formulas with different wording, and an unknown language writes nothing.
                if (this.Language == "zh-CN")
                {
                    // The project name decides which stored project is replaced. A click on this
                    // button never touches the HV cycling project written by the other button.
                    string testItemName = string.Format("WM80300_{0}", "EVH01常规工作电压操作");

                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(testItemName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                        this.listBox2.Items.Insert(0, testItemName);
                    }
                    string stepName = "设置电流";
                    string stepAttrib = string.Format("设置电流={0}A;延时=100ms", this.setCurrent);
                    int sortNum = 2;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    // The voltage and delay are inserted as the box text, not as the parsed
                    // values. For example, typing "12.0" stores "设置电压=12.0V", where formatting the
                    // float would give "12".
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", this.textBox81.Text, this.txtTh1.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    // Rise slope: for example, V_Off=0, V1_V2_T=16 and tr=160 give 16/0.16 = 100
                    // V/s.
                    stepAttrib = string.Format("电压斜率={0}V/s", (V1_V2_T - V_Off) / (tr / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", this.textBox83.Text, txtTh2.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    // Fall slope uses tf. With V1_V2_T=16, V2_V1_T=9 and tf=70 it stores 7/0.07 =
                    // 100 V/s, rounded as float arithmetic gives it.
                    stepAttrib = string.Format("电压斜率={0}V/s", (V1_V2_T - V2_V1_T) / (tf / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", this.textBox84.Text, txtTh2.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    // Return slope to V_Off over the time from textBox85. With V_Off=0, V2_V1_T=9
                    // and 90 ms it stores -100 V/s, because the operands are written as V_Off
                    // minus V2_V1_T.
                    stepAttrib = string.Format("电压斜率={0}V/s", (V_Off - V2_V1_T) / (V3_V4_T / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    // The final level is V_Off again, held for Th2 like the two levels before it.
                    stepAttrib = string.Format("设置电压={0}V;延时={1}ms", this.textBox81.Text, txtTh2.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);
                    LoadTestListByPid(pId);
                    MessageBox.Show("写入成功！");
                }
                else if (this.Language == "zh-CHT")
                {
                    // This branch formats the same project name and step names as the zh-CN
                    // branch, so under either language the same stored project is found and
                    // replaced. Only the delay key, "延時", differs in the attribute text.
                    string testItemName = string.Format("WM80300_{0}", "EVH01常规工作电压操作");

                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(testItemName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                        this.listBox2.Items.Insert(0, testItemName);
                    }
                    // The current step and the attribute layout match the zh-CN branch character
                    // for character, apart from the delay key.
                    string stepName = "设置电流";
                    string stepAttrib = string.Format("设置电流={0}A;延時=100ms", this.setCurrent);
                    int sortNum = 2;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延時={1}ms", this.textBox81.Text, this.txtTh1.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    stepAttrib = string.Format("电压斜率={0}V/s", (V1_V2_T - V_Off) / (tr / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延時={1}ms", this.textBox83.Text, txtTh2.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    stepAttrib = string.Format("电压斜率={0}V/s", (V1_V2_T - V2_V1_T) / (tf / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延時={1}ms", this.textBox84.Text, txtTh2.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压斜率";
                    stepAttrib = string.Format("电压斜率={0}V/s", (V_Off - V2_V1_T) / (V3_V4_T / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "设置电压";
                    stepAttrib = string.Format("设置电压={0}V;延時={1}ms", this.textBox81.Text, txtTh2.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);
                    LoadTestListByPid(pId);
                    MessageBox.Show("写入成功！");
                }
                else if (this.Language == "en-US")
                {
                    // The English project name ends with a space inside the literal. A lookup by
                    // name has to include that space to find this project.
                    string testItemName = string.Format("WM80300_{0}", "EVH01 Conventional operating voltage operation ");

                    int pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                    if (pId > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pId);
                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(testItemName);
                        pId = TestProjectDBHelper.GetProjectIdByProjectName(testItemName);
                        this.listBox2.Items.Insert(0, testItemName);
                    }
                    string stepName = "Current";
                    string stepAttrib = string.Format("Current={0}A;Delayed=100ms", this.setCurrent);
                    int sortNum = 2;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    // The English branch also stores the raw box text for voltages and delays,
                    // with "Volt" and "Delayed" as keys.
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", this.textBox81.Text, this.txtTh1.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (V1_V2_T - V_Off) / (tr / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", this.textBox83.Text, txtTh2.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (V1_V2_T - V2_V1_T) / (tf / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", this.textBox84.Text, txtTh2.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Voltage slope";
                    stepAttrib = string.Format("Voltage slope={0}V/s", (V_Off - V2_V1_T) / (V3_V4_T / 1000.0f));
                    sortNum = 3;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);

                    stepName = "Volt";
                    stepAttrib = string.Format("Volt={0}V;Delayed={1}ms", this.textBox81.Text, txtTh2.Text);
                    sortNum = 1;
                    TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, sortNum);
                    LoadTestListByPid(pId);
                    MessageBox.Show(" Write successful ！");
                }
            }
            catch (Exception ex)
            {

                // Any failure in parsing, inserting or reloading is reported here. Steps inserted
                // before the failure stay stored, and no success message is shown.
                FormSysMessage.ShowException(ex);
            }
        }
    }
}
