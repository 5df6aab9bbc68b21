/*
 * Two button handlers turn values typed into text boxes into ordered lists of test steps and store
 * them in a named test project through TestProjectDBHelper. Each handler first resolves the
 * project by name. An existing project has its step rows cleared so that the new rows replace
 * them; a missing project is created, its id is read back, and its name is added to the top of
 * listBox2. The rows are then inserted one call at a time, so the order of the calls is the order
 * that LoadTestListByPid shows at the end. The Language value picks the label text on each row,
 * both handlers read the form's setCurrent value for their first row, and any exception is caught
 * and reported instead of the success message.
 */
using System;
using System.Windows.Forms;
namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class VWCar8000_300From : Form
    {
        /// <summary>
        /// Builds the EHV05 step list. It writes one current row, one slope row at 15000 V/s, and
        /// then sixteen voltage rows, all with the delay from textBox39. The voltage rows jump
        /// between the low value, the high value and levels at whole tenths of the span between
        /// them. With low 200 and high 400 the step is 20, and the voltages run 200, 400, 200, 240,
        /// 360, 240, 280, 400, 280, 360, 280, 320, 200, 280, 240, 200.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            // All three inputs are parsed before any branch reaches the database. Text that
            // float.Parse rejects therefore throws straight into the catch below, and the stored
            // project and its rows stay as they were.
            try
            {
                //动态供电 EHV05

                //低电压
                float vl = float.Parse(textBox43.Text);
                //高电压
                float vH = float.Parse(textBox42.Text);
                //电压步进值
                float vStep = (vH - vl) / 10;
                //延时值
                float delay = float.Parse(textBox39.Text);
                // Only these three Language values write anything. Any other value skips every
                // branch, so nothing is stored, the list is not reloaded and no message appears.
                if (Language == "zh-CN")
                {
                    // The zh-CHT branch below uses this same project name, so both Chinese
                    // settings rewrite one shared project. The en-US branch stores under a
                    // different name and therefore uses its own project.
                    string item = "WM80300_" + "EHV05HV动态电压生成";
                    // The code treats an id above zero as an existing project. Any other value
                    // sends it down the create path in the else branch.
                    int nginxsc = TestProjectDBHelper.GetProjectIdByProjectName(item);
                    if (nginxsc > 0)
                    {
                        // The old rows are deleted first so that a repeat click replaces the step
                        // list. Without this, a second copy of all eighteen rows would be appended
                        // after the first.
                        TestProjectDBHelper.DeleteTestListByProjectId(nginxsc);

                    }

                    else
                    {
                        // Creating the name does not return an id here, so the next line looks the
                        // id up again by name before any row is attached to it.
                        TestProjectDBHelper.InertTestProjectName(item);
                        nginxsc = TestProjectDBHelper.GetProjectIdByProjectName(item);
                        // Index 0 puts the new name at the top of listBox2. This insert happens
                        // only on the create path, so a repeat click does not add the name a
                        // second time.
                        this.listBox2.Items.Insert(0, item);
                    }


                    // The first row sets the current from the form's setCurrent value with a fixed
                    // 100 ms delay. Each row is stored as a label, a content text of key=value
                    // pairs separated by semicolons, and a type number; current rows use type 2.
                    string testName = "设置电流";
                    string testContent = string.Format("设置电流={0}A;延时=100ms", this.setCurrent);
                    int TestType = 2;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // Slope rows use type 3. This handler writes a single slope row of 15000 V/s
                    // ahead of all voltage rows, whereas the EHV06 handler repeats a slope row
                    // before each of its voltage steps.
                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 15000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);


                    // Voltage rows use type 1. The sequence opens with a full swing from low to
                    // high and back to low before the stepped levels begin.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // The row uses vH directly, not vl + 10 * vStep. It therefore carries the
                    // typed high value exactly, even where float rounding would make the computed
                    // top level differ in its last digits.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vH, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // From here the levels hop through tenths of the span: 2, 8 and 2 tenths above
                    // low, then 4, 10 and 4 tenths. With low 200 and high 400 that gives 240, 360,
                    // 240, 280, 400, 280.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 2 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 8 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 2 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    // Ten tenths above low is the computed top level, which equals vH apart from
                    // float rounding. With low 100 and high 300 the step is 20, and this row gives
                    // 300.
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 10 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // Next come 8, 4 and 6 tenths, which are 360, 280 and 320 in the 200 to 400
                    // example, before the drop back to the low value.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 8 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 6 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // The tail drops to low, rises to 4 and then 2 tenths, and ends on low. The
                    // list therefore both starts and ends its voltage rows at vl.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl + 2 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // Reloads the rows stored under this id, so the display shows what the
                    // database now holds for the project rather than anything built in memory
                    // here.
                    LoadTestListByPid(nginxsc);
                    // The message is reached only after every insert call in the branch has
                    // returned. If one throws part way through, this handler does not roll back
                    // the rows already inserted.
                    MessageBox.Show("写入成功！");
                }
                else if (Language == "zh-CHT")
                {

                    // The traditional-Chinese branch writes the same rows, in the same order and
                    // with the same types, to the same project as zh-CN. Only the delay key
                    // character in the content text differs.
                    string item = "WM80300_" + "EHV05HV动态电压生成";
                    int nginxsc = TestProjectDBHelper.GetProjectIdByProjectName(item);
                    // Same rule as the zh-CN branch: an id above zero means the project exists and
                    // its rows are cleared before the new ones are written.
                    if (nginxsc > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(nginxsc);

                    }

                    else
                    {
                        // On the create path the project is added, its id is read back by name,
                        // and it is listed first in listBox2 before any row is attached.
                        TestProjectDBHelper.InertTestProjectName(item);
                        nginxsc = TestProjectDBHelper.GetProjectIdByProjectName(item);
                        this.listBox2.Items.Insert(0, item);
                    }


                    // The current row comes first, then the single 15000 V/s slope row, matching
                    // the zh-CN order.
                    string testName = "设置电流";
                    string testContent = string.Format("设置电流={0}A;延時=100ms", this.setCurrent);
                    int TestType = 2;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 15000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);


                    // The sixteen voltage rows follow in the zh-CN order. A change to the sequence
                    // has to be repeated in all three language branches to keep them producing the
                    // same steps.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vH, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // This is the 2, 8, 2, 4, 10, 4 tenths stretch. With low 100 and high 300 it
                    // gives 140, 260, 140, 180, 300, 180.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 2 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 8 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 2 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 10 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // Then 8, 4 and 6 tenths, which are 260, 180 and 220 for low 100 and high 300.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 8 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 6 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // This is the closing low, 4 tenths, 2 tenths, low run, so this branch also
                    // ends on vl.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl + 2 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // Refreshes the step view for this project before the confirmation.
                    LoadTestListByPid(nginxsc);
                    MessageBox.Show("写入成功！");
                }
                else if (Language == "en-US")
                {

                    // The English project name differs from the Chinese one and ends with a space.
                    // It is looked up and stored with that exact text as a project of its own.
                    string vv1 = "WM80300_" + "EHV05HV Dynamic voltage generation ";
                    // pid1 plays the same role as the id in the Chinese branches. Above zero, the
                    // rows are deleted; otherwise the project is created and its id is read again.
                    int pid1 = TestProjectDBHelper.GetProjectIdByProjectName(vv1);
                    if (pid1 > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(pid1);

                    }
                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(vv1);
                        pid1 = TestProjectDBHelper.GetProjectIdByProjectName(vv1);
                        // The new English name is placed at the top of listBox2, as in the other
                        // create paths.
                        this.listBox2.Items.Insert(0, vv1);
                    }


                    // English labels and keys mirror the Chinese rows one for one, with the same
                    // type numbers: 2 for current, 3 for slope and 1 for voltage.
                    string testName = "Current";
                    string testContent = string.Format("Current={0}A;Delayed=100ms", this.setCurrent);
                    int TestType = 2;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    // As in the Chinese branches, one slope row at 15000 V/s is written before all
                    // the voltage rows.
                    testName = "Voltage slope";
                    testContent = string.Format("Voltage slope={0}V/s", 15000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);


                    // The voltage rows again open with a low, high, low swing, each row using the
                    // delay from textBox39.
                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vH, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    // The stepped levels follow at 2, 8, 2, 4, 10, 4, 8, 4 and 6 tenths above low,
                    // in the same order as the Chinese branches.
                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 2 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 8 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 2 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 10 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 8 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 6 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    // The tail returns to low, rises to 4 and then 2 tenths, and ends on low.
                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 4 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl + 2 * vStep, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", vl, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(pid1, testName, testContent, TestType);

                    // Refreshes the list and then confirms. Reaching this line means every insert
                    // call above has returned without an exception.
                    LoadTestListByPid(pid1);
                    MessageBox.Show(" Write successful ！");

                }


            }
            catch (Exception ex)
            {
                // Parse and database errors from any branch end here and are passed whole to
                // FormSysMessage.ShowException, so no success message is shown. Rows inserted
                // before the failure are not removed by this handler.
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// Builds the EHV06 step list: one current row, then nine voltage rows, with a 20000 V/s
        /// slope row written before every voltage row after the first, which makes eighteen rows.
        /// The voltages go high, dis, start, dis, high, runningDown, high, end, high. The list
        /// therefore returns to the high value between excursions and finishes on it, and every
        /// voltage row uses the delay from textBox32.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                // The values are used as typed, with no derived levels. For example, high 400, dis
                // 250, start 300, runningDown 350 and end 320 produce the voltages 400, 250, 300,
                // 250, 400, 350, 400, 320, 400.
                float high = float.Parse(textBox33.Text);
                float start = float.Parse(textBox31.Text);
                float end = float.Parse(textBox30.Text);
                float dis = float.Parse(textBox6.Text);

                float runningDown = float.Parse(textBox87.Text);
                // The delay text goes through int.Parse, so a value such as 12.5 throws a
                // FormatException into the catch, while the voltage fields accept decimals. The
                // whole number is then held as a float and formats without a fraction, for example
                // 50.
                float delay = int.Parse(textBox32.Text);
                // As in the EHV05 handler, all parsing is finished before any branch runs. A
                // Language value outside these three writes nothing and shows nothing.
                if (Language == "zh-CN")
                {
                    // The zh-CN and zh-CHT branches share this name, so both rewrite the same
                    // project record.
                    string item = "WM80300_" + "EHV06系统HV电压动态";
                    int nginxsc = TestProjectDBHelper.GetProjectIdByProjectName(item);
                    if (nginxsc > 0)
                    {
                        // Deleting the existing rows first makes the eighteen rows below replace
                        // the old list instead of following it.
                        TestProjectDBHelper.DeleteTestListByProjectId(nginxsc);

                    }

                    else
                    {
                        // A missing project is created, its id is read back by name, and its name
                        // is shown first in listBox2.
                        TestProjectDBHelper.InertTestProjectName(item);
                        nginxsc = TestProjectDBHelper.GetProjectIdByProjectName(item);
                        this.listBox2.Items.Insert(0, item);
                    }

                    // The current row uses the form's setCurrent value with a fixed 100 ms delay,
                    // and it is always the first row stored.
                    string testName = "设置电流";
                    string testContent = string.Format("设置电流={0}A;延时=100ms", this.setCurrent);
                    int TestType = 2;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // The first voltage row goes straight to the high value. It is the only
                    // voltage row without a slope row in front of it.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", high, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // Each 20000 V/s slope row sits directly before the voltage row it belongs to.
                    // If a voltage step is added or removed, its slope row has to move with it to
                    // keep the alternating pattern.
                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // This is the first excursion: the list drops from high to dis.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", dis, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    // After dis the level rises to start and then goes back to dis, so this
                    // excursion runs high, dis, start, dis, high.
                    testContent = string.Format("设置电压={0}V;延时={1}ms", start, delay);  //step down 1
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", dis, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    // Back at high, this closes the first excursion. Each excursion in this list
                    // begins and ends at the high value.
                    testContent = string.Format("设置电压={0}V;延时={1}ms", high, delay);  //step up 1
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    // This is the runningDown excursion, which runs high, runningDown, high.
                    testContent = string.Format("设置电压={0}V;延时={1}ms", runningDown, delay);  //step running down
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", high, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    // This is the end excursion. The list still finishes on the high value two
                    // rows later, not on end.
                    testContent = string.Format("设置电压={0}V;延时={1}ms", end, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延时={1}ms", high, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // Shows the eighteen rows now stored for this project id, then confirms.
                    LoadTestListByPid(nginxsc);
                    MessageBox.Show("写入成功！");

                }
                else if (Language == "zh-CHT")
                {

                    // The zh-CHT rows match the zh-CN rows in order, values and types; only the
                    // delay key character in the content text differs.
                    string item = "WM80300_" + "EHV06系统HV电压动态";
                    int nginxsc = TestProjectDBHelper.GetProjectIdByProjectName(item);
                    // Same lookup rule: an id above zero means existing rows are cleared, and
                    // anything else creates the project.
                    if (nginxsc > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(nginxsc);

                    }

                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(item);
                        nginxsc = TestProjectDBHelper.GetProjectIdByProjectName(item);
                        this.listBox2.Items.Insert(0, item);
                    }

                    // The current row comes first, then high, the only voltage row without a slope
                    // row before it.
                    string testName = "设置电流";
                    string testContent = string.Format("设置电流={0}A;延時=100ms", this.setCurrent);
                    int TestType = 2;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", high, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // This is the dis, start, dis excursion away from high, each step preceded by
                    // its 20000 V/s slope row.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", dis, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", start, delay);  //step down 1
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", dis, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", high, delay);  //step up 1
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // This is the runningDown excursion, followed by the return to high.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", runningDown, delay);  //step running down
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", high, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // The end excursion comes last, and the list finishes back on high.
                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", end, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压斜率";
                    testContent = string.Format("电压斜率={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "设置电压";
                    testContent = string.Format("设置电压={0}V;延時={1}ms", high, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // Refreshes the list for this project and then confirms.
                    LoadTestListByPid(nginxsc);
                    MessageBox.Show("写入成功！");
                }
                else if (Language == "en-US")
                {

                    // The English name differs from the Chinese one and has a trailing space, so
                    // it resolves to its own project record.
                    string item = "WM80300_" + "EHV06 System HV voltage dynamics ";
                    int nginxsc = TestProjectDBHelper.GetProjectIdByProjectName(item);
                    if (nginxsc > 0)
                    {
                        TestProjectDBHelper.DeleteTestListByProjectId(nginxsc);

                    }

                    else
                    {
                        TestProjectDBHelper.InertTestProjectName(item);
                        nginxsc = TestProjectDBHelper.GetProjectIdByProjectName(item);
                        this.listBox2.Items.Insert(0, item);
                    }

                    // English rows mirror the Chinese ones with the same type numbers and the same
                    // eighteen-row order.
                    string testName = "Current";
                    string testContent = string.Format("Current={0}A;Delayed=100ms", this.setCurrent);
                    int TestType = 2;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // The high value comes first, then slope and voltage pairs for each excursion.
                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed ={1}ms", high, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Voltage slope";
                    testContent = string.Format("Voltage slope={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", dis, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Voltage slope";
                    testContent = string.Format("Voltage slope={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // This is the dis, start, dis excursion, the same as in the Chinese branches.
                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", start, delay);  //step down 1
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Voltage slope";
                    testContent = string.Format("Voltage slope={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", dis, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Voltage slope";
                    testContent = string.Format("Voltage slope={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", high, delay);  //step up 1
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Voltage slope";
                    testContent = string.Format("Voltage slope={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Volt";
                    // This is the runningDown excursion, returning to high after it.
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", runningDown, delay);  //step running down
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Voltage slope";
                    testContent = string.Format("Voltage slope={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", high, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Voltage slope";
                    testContent = string.Format("Voltage slope={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Volt";
                    // This is the end excursion; the final voltage row below brings the list back
                    // to high.
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", end, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Voltage slope";
                    testContent = string.Format("Voltage slope={0}V/s", 20000);
                    TestType = 3;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    testName = "Volt";
                    testContent = string.Format("Volt={0}V;Delayed={1}ms", high, delay);
                    TestType = 1;
                    TestProjectDBHelper.InertTestList(nginxsc, testName, testContent, TestType);

                    // Refreshes the list for this project id before the English confirmation.
                    LoadTestListByPid(nginxsc);
                    MessageBox.Show(" Write successful ！");
                }
            }
            catch (Exception ex)
            {
                // This handler passes only ex.Message to FormSysMessage.ShowMessage, whereas the
                // EHV05 handler passes the whole exception. In both cases no success message
                // appears, and rows already inserted are not removed here.
                FormSysMessage.ShowMessage(ex.Message);
            }
        }
    }
}
