/*
 * Lets the user keep named test projects, each an ordered list of waveform steps, edit those steps
 * through dialogs chosen by step type, store them in the project database and download them to a G
 * or B power device. The project list (listBox2) chooses which steps are shown, and the step
 * catalogue (listBox1) appends new steps. Each step row holds a number, a name, an attribute
 * string in the current language and an integer Tag from 1 to 8 that selects the step type. The
 * attribute strings are both what the user sees and the only place step values are kept, so the
 * editing dialogs, the save path and WriteWaveData all parse the same text formats back. Device
 * limits read in the Load handler bound the editing dialogs, and Language must not change between
 * building a string and parsing it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CommEnumClass;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class CreateNowTestProject : Form
    {

        #region 私有变量

        /// <summary>旧项目名称</summary>
        private string _oldProjectName = string.Empty;

        /// <summary>选中项目名称</summary>
        private string SELECT_ProjectName = string.Empty;

        /// <summary>是否为修改</summary>
        private bool IF_EDIT = false;

        /// <summary>被选索引</summary>
        private int SELECT_INDEX = 0;

        /// <summary>工步计数</summary>
        private int _subCount = 1;

        /// <summary>语言</summary>
        private string Language = string.Empty;

        /// <summary>FTH产品型号</summary>
        private string fthType = string.Empty;

        /// <summary>当前选中项</summary>
        private int CuurrentSelectItem;

        #endregion

        #region 设备参数

        /// <summary>
        /// The device whose G or B object supplies the limits read on load and receives the wave
        /// data and save commands; PowerDeviceType picks which of the two objects is used.
        /// </summary>
        private DeviceObject devObject;

        /// <summary>
        /// FTH maximum current, parsed from the second slash-separated field of the specification
        /// string in the Load handler; it stays 0 if that string is empty or parsing fails, and it
        /// is passed as the limit to the current dialog.
        /// </summary>
        private float maxCurrent = 0f;

        /// <summary>FTH最大功率</summary>
        private float maxPower = 0f;

        /// <summary>FTH最大电压</summary>
        private float maxVolt = 0f;

        /// <summary>FTH最大电流斜率</summary>
        private float maxCurrent_slope = 0f;

        /// <summary>FTH最大电压斜率</summary>
        private float maxVolt_slope = 0f;

        #endregion

        /// <summary>
        /// Stores the device for later use; nothing is read from it until the Load event fires.
        /// </summary>
        public CreateNowTestProject(DeviceObject devObj)
        {
            InitializeComponent();
            this.devObject = devObj;
        }

        /// <summary>
        /// Fills the project list from the database, reads the UI language and, for a G or B
        /// device, reads the specification string and the upper slope limits. Any exception is
        /// swallowed, so on failure each limit keeps whatever it held when the failure happened,
        /// starting from 0.
        /// </summary>
        private void CreateNowTestProject_Load(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                // Step numbering restarts at 1; listBox1_DoubleClick and LoadTestListByPid use
                // this counter as the number of the next row.
                _subCount = 1;
                listBox2.Items.Clear();

                List<TestProjectNameEntry> tempList = TestProjectDBHelper.GeTestProjectName();
                foreach (TestProjectNameEntry var in tempList)
                {
                    listBox2.Items.Add(var.TestName);
                }

                // Language selects which of the three string sets is built and parsed throughout
                // the form; a value other than zh-CN, zh-CHT or en-US matches none of the
                // branches.
                Language = Settings.Default.DefaultLanguage;

                if (devObject.PowerDeviceType == PowerDeviceType.G)
                {
                    fthType = devObject.FTGObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
                    // Index 1 of the returned range is taken as the upper slope limit and is later
                    // passed to the slope dialog.
                    maxVolt_slope = devObject.FTGObject.GET_VI_VOLT_UPSLOPE_RANGER()[1];
                    maxCurrent_slope = devObject.FTGObject.GET_VI_CURRENT_UPSLOPE_RANGER()[1];

                    string machineVersion = devObject.FTGObject.GET_MACHINE_VERSION();
                    // A version containing the letter C, in either case, shows the three preset
                    // buttons; any other version hides them.
                    if (machineVersion.ToUpper().Contains("C"))
                    {
                        button13.Visible = true;
                        button16.Visible = true;
                        button17.Visible = true;
                    }
                    else
                    {
                        button13.Visible = false;
                        button16.Visible = false;
                        button17.Visible = false;
                    }
                }
                else if (devObject.PowerDeviceType == PowerDeviceType.B)
                {
                    // B devices never show the preset buttons.
                    button13.Visible = false;
                    button16.Visible = false;
                    button17.Visible = false;
                    fthType = devObject.FTBObject.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS();
                    maxVolt_slope = devObject.FTBObject.GET_VI_VOLT_UPSLOPE_RANGER()[1];
                    maxCurrent_slope = devObject.FTBObject.GET_VI_CURRENT_UPSLOPE_RANGER()[1];
                }

                #region 支持常规设备
                if (!string.IsNullOrEmpty(this.fthType))
                {
                    // The specification string is split on '/' into volt, current and power
                    // fields, and the last character of each field (its unit) is cut off before
                    // parsing; for example "60V/50A/1000W" gives maxVolt 60, maxCurrent 50 and
                    // maxPower 1000. With fewer than three fields the indexing throws, and the
                    // catch swallows it.
                    string[] temp = this.fthType.Split('/');
                    maxCurrent = float.Parse(temp[1].Substring(0, temp[1].Length - 1));
                    maxPower = float.Parse(temp[2].Substring(0, temp[2].Length - 1));
                    maxVolt = float.Parse(temp[0].Substring(0, temp[0].Length - 1));
                }

                #endregion
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the name dialog in create mode; clearing IF_EDIT first makes the shared callback
        /// insert a new project rather than rename the selected one.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            IF_EDIT = false;
            AddProjectNameForm temp = new AddProjectNameForm();
            temp.ChangeNowProjectNameEvent += new AddProjectNameForm.ChangeNowProjectNameDelegate(addName_ChangeNowProjectNameEvent);
            temp.ShowDialog();
        }

        /// <summary>
        /// Callback shared by the create and rename dialogs; IF_EDIT, set by the button that opened
        /// the dialog, decides which branch runs.
        /// </summary>
        private void addName_ChangeNowProjectNameEvent(string projectName)
        {
            if (IF_EDIT == true)
            {
                //先根据旧名称找到对应的ID
                int tempPid = TestProjectDBHelper.GetProjectIdByProjectName(this.SELECT_ProjectName);
                //根据ID修改为新的名称
                TestProjectDBHelper.UpdateProjectNameByProjectId(tempPid, projectName);

                //刷新显示
                listBox2.Items.Insert(this.SELECT_INDEX, projectName);
                // Inserting the new name at SELECT_INDEX pushes the old entry to SELECT_INDEX + 1,
                // so removing that index replaces the row in place without reordering the list;
                // renaming row 2 of five leaves the renamed entry at row 2.
                listBox2.Items.RemoveAt(this.SELECT_INDEX + 1);
                // The rename must not fall through to the insert branch, which would add a second
                // project.
                return;
            }

            //刷新显示
            listBox2.Items.Insert(0, projectName);

            //调用操作数据库的方法
            TestProjectDBHelper.InertTestProjectName(projectName);
        }

        /// <summary>
        /// Opens the name dialog in rename mode, prefilled with the selected name; the index and
        /// the edit flag are stored first because the callback runs from inside the dialog and
        /// reads them.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selection the method stops after the prompt, leaving IF_EDIT as it was.
                if (listBox2.SelectedIndex < 0)
                {
                    if (this.Language == "zh-CN")
                    {
                        MessageBox.Show("请选择项目名称");
                    }
                    else if (this.Language == "zh-CHT")
                    {
                        MessageBox.Show("請選擇項目名稱");
                    }
                    else if (this.Language == "en-US")
                    {
                        MessageBox.Show(" Please select a project name ");
                    }

                    return;
                }

                // SELECT_INDEX must be set before ShowDialog because the rename callback uses it
                // to replace the row.
                SELECT_INDEX = listBox2.SelectedIndex;
                IF_EDIT = true;
                _oldProjectName = listBox2.Text;
                AddProjectNameForm tempFrm = new AddProjectNameForm(listBox2.Text);
                tempFrm.ChangeNowProjectNameEvent += new AddProjectNameForm.ChangeNowProjectNameDelegate(addName_ChangeNowProjectNameEvent);
                tempFrm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes a project's name record and its step records, then its row in the list.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole body is skipped when the list holds one entry or none, so the last
                // remaining project is not deleted.
                if (listBox2.Items.Count > 1)
                {
                    SELECT_INDEX = listBox2.SelectedIndex;
                    // The id comes from SELECT_ProjectName, the name stored by
                    // listBox2_SelectedIndexChanged, and both the name row and its step rows are
                    // removed with that id.
                    int tempPId = TestProjectDBHelper.GetProjectIdByProjectName(SELECT_ProjectName);
                    TestProjectDBHelper.DeleteTestProjectNameByProjectId(tempPId);
                    TestProjectDBHelper.DeleteTestListByProjectId(tempPId);
                    // With no selection SelectedIndex is -1 and RemoveAt throws; the catch shows
                    // the exception message.
                    listBox2.Items.RemoveAt(SELECT_INDEX);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends a new step row for the catalogue entry that was double-clicked: column 0 is the
        /// running number from _subCount, column 1 the entry's text, column 2 a default attribute
        /// string in the current language, and Tag the catalogue index plus one.
        /// </summary>
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            ListViewItem temp = new ListViewItem();
            temp.SubItems[0].Text = _subCount.ToString();
            temp.SubItems.Add(listBox1.Text);

            // Each catalogue index maps to a fixed Tag, from index 0 to Tag 1 up to index 7 to Tag
            // 8; the editing dialogs, the database rows and WriteWaveData all branch on this Tag,
            // so catalogue order and Tag numbers must stay aligned.
            if (listBox1.SelectedIndex == 0)
            {
                if (this.Language == "zh-CN")
                {
                    // The default text follows the pattern the edit handler and WriteWaveData
                    // parse: splitting on '=' gives the label, the value followed by the "V;延时"
                    // separator, and the delay ending in "ms".
                    temp.SubItems.Add("设置电压=0.0V;延时=0ms");
                }
                else if (this.Language == "zh-CHT")
                {
                    temp.SubItems.Add("設定電壓=0.0V;延時=0ms");
                }
                else if (this.Language == "en-US")
                {
                    temp.SubItems.Add("Volt=0.0V;Delayed=0ms");
                }

                temp.Tag = 1;
            }
            else if (listBox1.SelectedIndex == 1)
            {
                if (this.Language == "zh-CN")
                {
                    temp.SubItems.Add("设置电流=0.0A;延时=0ms");
                }
                else if (this.Language == "zh-CHT")
                {
                    temp.SubItems.Add("設定電流=0.0A;延時=0ms");
                }
                else if (this.Language == "en-US")
                {
                    temp.SubItems.Add("Current=0.0A;Delayed=0ms");
                }

                temp.Tag = 2;
            }
            else if (listBox1.SelectedIndex == 2)
            {
                if (this.Language == "zh-CN")
                {
                    temp.SubItems.Add("电压斜率=0.0V/s");
                }
                else if (this.Language == "zh-CHT")
                {
                    temp.SubItems.Add("電壓斜率=0.0V/s");
                }
                else if (this.Language == "en-US")
                {
                    temp.SubItems.Add("Voltage slope=0.0V/s");
                }

                temp.Tag = 3;
            }
            else if (listBox1.SelectedIndex == 3)
            {
                if (this.Language == "zh-CN")
                {
                    temp.SubItems.Add("电流斜率=0.0A/s");
                }
                else if (this.Language == "zh-CHT")
                {
                    temp.SubItems.Add("電流斜率=0.0A/s");
                }
                else if (this.Language == "en-US")
                {
                    temp.SubItems.Add("Current slope=0.0A/s");
                }

                temp.Tag = 4;
            }
            else if (listBox1.SelectedIndex == 4)
            {
                if (this.Language == "zh-CN")
                {
                    // Jump steps are split on ';' rather than '=' when parsed, giving a target
                    // step and a loop count, both defaulting to 1.
                    temp.SubItems.Add("跳转工步=1;循环次数=1");
                }
                else if (this.Language == "zh-CHT")
                {
                    temp.SubItems.Add("跳轉工步=1;迴圈次數=1");
                }
                else if (this.Language == "en-US")
                {
                    temp.SubItems.Add("Jump to=1;Loop=1");
                }

                temp.Tag = 5;
            }
            else if (listBox1.SelectedIndex == 5)
            {
                if (this.Language == "zh-CN")
                {
                    temp.SubItems.Add("延时=0s");
                }
                else if (this.Language == "zh-CHT")
                {
                    temp.SubItems.Add("延時=0s");
                }
                else if (this.Language == "en-US")
                {
                    temp.SubItems.Add("Delayed=0s");
                }

                temp.Tag = 6;
            }
            else if (listBox1.SelectedIndex == 6)
            {
                if (this.Language == "zh-CN")
                {
                    temp.SubItems.Add("电压DAC=0.0V");
                }
                else if (this.Language == "zh-CHT")
                {
                    temp.SubItems.Add("電壓DAC=0.0V");
                }
                else if (this.Language == "en-US")
                {
                    temp.SubItems.Add("VoltDAC=0.0V");
                }

                temp.Tag = 7;
            }
            else if (listBox1.SelectedIndex == 7)
            {
                if (this.Language == "zh-CN")
                {
                    temp.SubItems.Add("电流DAC=0.0A");
                }
                else if (this.Language == "zh-CHT")
                {
                    temp.SubItems.Add("電流DAC=0.0A");
                }
                else if (this.Language == "en-US")
                {
                    temp.SubItems.Add("CurrentDAC=0.0A");
                }

                temp.Tag = 8;
            }
            // If Language matched no branch the row has only two sub-items; the edit handler then
            // ignores it, because it needs at least three.
            doubleBufferListView1.Items.Add(temp);
            // The counter advances only after the row is added, so it holds the number the next
            // new row will get.
            _subCount++;
        }

        /// <summary>
        /// Opens the editing dialog that matches the selected step's Tag, prefilled with values
        /// parsed back out of its attribute text; the dialog's callback then rewrites that text.
        /// </summary>
        private void doubleBufferListView1_DoubleClick(object sender, EventArgs e)
        {
            if (doubleBufferListView1.SelectedItems.Count <= 0)
            {
                if (Language == "zh-CN")
                {
                    MessageBox.Show("请选择需要设置的项");
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("請選擇項目名稱");
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" Please select a project name ");
                }

                return;
            }

            // The row index is kept in a field because the callbacks fire later and have no other
            // way to know which row to update; each dialog is shown modally, so the user cannot
            // change the list while it is open.
            CuurrentSelectItem = doubleBufferListView1.SelectedItems[0].Index;
            // Rows without a Tag or with fewer than three sub-items have nothing to parse, so no
            // dialog opens.
            if (doubleBufferListView1.SelectedItems[0].Tag == null || doubleBufferListView1.SelectedItems[0].SubItems.Count < 3)
            {
                return;
            }
            int tempTag = int.Parse(doubleBufferListView1.SelectedItems[0].Tag.ToString());
            string tempAttrAndVlue = doubleBufferListView1.SelectedItems[0].SubItems[2].Text.ToString();

            //设置电压
            if (tempTag == 1)
            {
                string tempTimes = string.Empty;
                string tempPower = string.Empty;
                // Example in en-US: "Volt=12.5V;Delayed=100ms" splits on '=' into "Volt",
                // "12.5V;Delayed" and "100ms"; removing "V;Delayed" leaves "12.5" and removing
                // "ms" leaves "100".
                string[] str1 = tempAttrAndVlue.Split('=');
                if (this.Language == "zh-CN")
                {
                    tempPower = str1[1].Replace("V;延时", "");
                }
                else if (this.Language == "zh-CHT")
                {
                    tempPower = str1[1].Replace("V;延時", "");
                }
                else if (this.Language == "en-US")
                {
                    tempPower = str1[1].Replace("V;Delayed", "");
                }

                tempTimes = str1[2].Replace("ms", "");

                // The device's maximum voltage from the Load handler is passed as the dialog's
                // limit.
                Wave_Volt_SettingFrom wave_volt_Frm = new Wave_Volt_SettingFrom(tempPower, tempTimes, maxVolt);
                wave_volt_Frm.ChangeWaveVoltEvent += new Wave_Volt_SettingFrom.ChangeWaveVoltDelegate(wave_volt_Frm_ChangeWaveVoltEvent);
                wave_volt_Frm.ShowDialog();
            }

            //设置电流
            if (tempTag == 2)
            {
                string tempTimes = string.Empty;
                string tempCurrent = string.Empty;

                string[] str1 = tempAttrAndVlue.Split('=');

                if (this.Language == "zh-CN")
                {
                    tempCurrent = str1[1].Replace("A;延时", "");
                }
                else if (this.Language == "zh-CHT")
                {
                    tempCurrent = str1[1].Replace("A;延時", "");
                }
                else if (this.Language == "en-US")
                {
                    tempCurrent = str1[1].Replace("A;Delayed", "");
                }

                tempTimes = str1[2].Replace("ms", "");

                // maxCurrent bounds the current dialog; it is 0 if the specification string was
                // not read.
                Wave_Current_SettingFrom wave_current_Frm = new Wave_Current_SettingFrom(tempCurrent, tempTimes, this.maxCurrent);
                wave_current_Frm.ChangeWaveCurrentEvent += new Wave_Current_SettingFrom.ChangeWaveCurrentDelegate(wave_current_Frm_ChangeWaveCurrentEvent);
                wave_current_Frm.ShowDialog();
            }

            //设置电压斜率
            if (tempTag == 3)
            {
                string tempVoltSlope = string.Empty;

                string[] str1 = tempAttrAndVlue.Split('=');
                tempVoltSlope = str1[1].Replace("V/s", "");
                // The upper volt-slope value read on load is the dialog's limit.
                Wave_Volt_Slop_SettingFrom wave_voltSlope_Frm = new Wave_Volt_Slop_SettingFrom(tempVoltSlope, this.maxVolt_slope);
                wave_voltSlope_Frm.ChangeWaveVoltSlopeEvent += new Wave_Volt_Slop_SettingFrom.ChangeWaveVoltSlopeDelegate(wave_voltSlope_Frm_ChangeWaveVoltSlopeEvent);
                wave_voltSlope_Frm.ShowDialog();
            }

            //设置电流斜率
            if (tempTag == 4)
            {
                string tempCurrentSlope = string.Empty;
                string[] str1 = tempAttrAndVlue.Split('=');
                tempCurrentSlope = str1[1].Replace("A/s", "");
                Wave_Current_Slop_SettingFrom wave_currentSlope_Frm = new Wave_Current_Slop_SettingFrom(tempCurrentSlope, this.maxCurrent_slope);
                wave_currentSlope_Frm.ChangeWaveCurrentSlopeEvent += new Wave_Current_Slop_SettingFrom.ChangeWaveCurrentSlopeDelegate(wave_currentSlope_Frm_ChangeWaveCurrentSlopeEvent);
                wave_currentSlope_Frm.ShowDialog();
            }

            //跳转
            if (tempTag == 5)
            {
                string tempStep = string.Empty;
                string tempTiems = string.Empty;
                // Jump text is split on ';' and the localized "label=" prefixes are removed; for
                // example "Jump to=3;Loop=10" gives step "3" and loop count "10".
                string[] str1 = tempAttrAndVlue.Split(';');
                if (this.Language == "zh-CN")
                {
                    tempStep = str1[0].Replace("跳转工步=", "");
                    tempTiems = str1[1].Replace("循环次数=", "");
                }
                else if (this.Language == "zh-CHT")
                {
                    tempStep = str1[0].Replace("跳轉工步=", "");
                    tempTiems = str1[1].Replace("迴圈次數=", "");
                }
                else if (this.Language == "en-US")
                {
                    tempStep = str1[0].Replace("Jump to=", "");
                    tempTiems = str1[1].Replace("Loop=", "");
                }

                Wave_Jump_SettingFrom wave_jump_Frm = new Wave_Jump_SettingFrom(tempStep, tempTiems);
                wave_jump_Frm.ChangeWaveJumpEvent += new Wave_Jump_SettingFrom.ChangeWaveJumpDelegate(wave_jump_Frm_ChangeWaveJumpEvent);
                wave_jump_Frm.ShowDialog();
            }

            //设置延时
            if (tempTag == 6)
            {
                string tempDelay = string.Empty;
                string[] str1 = tempAttrAndVlue.Split('=');
                // Replace removes every 's', so "Delayed=5s" split on '=' gives "5s" and then "5".
                tempDelay = str1[1].Replace("s", "");
                Wave_Delay_SettingFrom wave_delay_Frm = new Wave_Delay_SettingFrom(tempDelay);
                wave_delay_Frm.ChangeWaveDelayEvent += new Wave_Delay_SettingFrom.ChangeWaveDelayDelegate(wave_delay_Frm_ChangeWaveDelayEvent);
                wave_delay_Frm.ShowDialog();
            }

            //设置电压DAC
            if (tempTag == 7)
            {
                string tempVoltDAC = string.Empty;
                string[] str1 = tempAttrAndVlue.Split('=');
                // Removing every 'V' leaves only the number, for example "VoltDAC=2.5V" gives
                // "2.5".
                tempVoltDAC = str1[1].Replace("V", "");
                Wave_Volt_ADC_SettingFrom wave_volt_dac_Frm = new Wave_Volt_ADC_SettingFrom(tempVoltDAC);
                wave_volt_dac_Frm.ChangeWaveVoltDACEvent += new Wave_Volt_ADC_SettingFrom.
                    ChangeWaveVoltDACDelegate(waveVoltDAC_Frm_ChangeWaveVoltDACEvent);
                wave_volt_dac_Frm.ShowDialog();
            }

            //设置电流DAC
            if (tempTag == 8)
            {
                string tempCurrentDAC = string.Empty;
                string[] str1 = tempAttrAndVlue.Split('=');
                tempCurrentDAC = str1[1].Replace("A", "");
                Wave_Current_ADC_SettingFrom wave_current_dac_Frm = new Wave_Current_ADC_SettingFrom(tempCurrentDAC);
                wave_current_dac_Frm.ChangeWaveCurrentDACEvent += new Wave_Current_ADC_SettingFrom.ChangeWaveCurrentDACDelegate(waveCurrentDAC_Frm_ChangeWaveCurrentDACEvent);
                wave_current_dac_Frm.ShowDialog();
            }
        }

        /// <summary>
        /// This and the callbacks below rebuild the attribute text of the row remembered in
        /// CuurrentSelectItem, in the exact format the edit handler and WriteWaveData parse back;
        /// any change to a format here must be mirrored in both parsers.
        /// </summary>
        private void waveCurrentDAC_Frm_ChangeWaveCurrentDACEvent(string curentDAC)
        {
            if (this.Language == "zh-CN")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("电流DAC={0}A", curentDAC);
            }
            else if (this.Language == "zh-CHT")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("電流DAC={0}A", curentDAC);
            }
            else if (this.Language == "en-US")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("CurrentDAC={0}A", curentDAC);
            }
        }

        private void waveVoltDAC_Frm_ChangeWaveVoltDACEvent(string voltDAC)
        {
            if (this.Language == "zh-CN")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("电压DAC={0}V", voltDAC);
            }
            else if (this.Language == "zh-CHT")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("電壓DAC={0}V", voltDAC);
            }
            else if (this.Language == "en-US")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("VoltDAC={0}V", voltDAC);
            }
        }

        /// <summary>
        /// Delay steps are written in seconds, unlike the millisecond delays inside voltage and
        /// current steps.
        /// </summary>
        private void wave_delay_Frm_ChangeWaveDelayEvent(string delayTime)
        {
            if (this.Language == "zh-CN")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("延时={0}s", delayTime);
            }
            else if (this.Language == "zh-CHT")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("延時={0}s", delayTime);
            }
            else if (this.Language == "en-US")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("Delayed={0}s", delayTime);
            }
        }

        /// <summary>
        /// The jump text keeps ';' between the two values, since that is the separator both parsers
        /// split on.
        /// </summary>
        private void wave_jump_Frm_ChangeWaveJumpEvent(string startStep, string loopTimes)
        {
            if (this.Language == "zh-CN")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("跳转工步={0};循环次数={1}", startStep, loopTimes);
            }
            else if (this.Language == "zh-CHT")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("跳轉工步={0};迴圈次數={1}", startStep, loopTimes);
            }
            else if (this.Language == "en-US")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("Jump to={0};Loop={1}", startStep, loopTimes);
            }
        }

        private void wave_currentSlope_Frm_ChangeWaveCurrentSlopeEvent(string currentSlope)
        {
            if (this.Language == "zh-CN")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("电流斜率={0}A/s", currentSlope);
            }
            else if (this.Language == "zh-CHT")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("電流斜率={0}A/s", currentSlope);
            }
            else if (this.Language == "en-US")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("Current slope={0}A/s", currentSlope);
            }
        }

        private void wave_voltSlope_Frm_ChangeWaveVoltSlopeEvent(string voltSlope)
        {
            if (this.Language == "zh-CN")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("电压斜率={0}V/s", voltSlope);
            }
            else if (this.Language == "zh-CHT")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("電壓斜率={0}V/s", voltSlope);
            }
            else if (this.Language == "en-US")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("Voltage slope={0}V/s", voltSlope);
            }
        }

        private void wave_current_Frm_ChangeWaveCurrentEvent(string current, string delayTime)
        {
            if (this.Language == "zh-CN")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("设置电流={0}A;延时={1}ms", current, delayTime);
            }
            else if (this.Language == "zh-CHT")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("設定電流={0}A;延時={1}ms", current, delayTime);
            }
            else if (this.Language == "en-US")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("Current={0}A;Delayed={1}ms", current, delayTime);
            }
        }

        /// <summary>
        /// The delay keeps its "ms" suffix after the second '=', matching the Tag 1 branches of the
        /// edit handler and WriteWaveData.
        /// </summary>
        private void wave_volt_Frm_ChangeWaveVoltEvent(string volt, string delayTime)
        {
            if (this.Language == "zh-CN")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("设置电压={0}V;延时={1}ms", volt, delayTime);
            }
            else if (this.Language == "zh-CHT")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("設定電壓={0}V;延時={1}ms", volt, delayTime);
            }
            else if (this.Language == "en-US")
            {
                doubleBufferListView1.Items[CuurrentSelectItem].SubItems[2].Text = string.Format("Volt={0}V;Delayed={1}ms", volt, delayTime);
            }
        }

        /// <summary>
        /// Closes the form without saving; step edits not yet saved with button11 are not stored.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves the shown steps as the selected project's step list: the loop count and step count
        /// are updated, the project's old steps are deleted, then every row is inserted again in
        /// display order.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            try
            {
                #region 工步设置更新
                int temp = TestProjectDBHelper.GetProjectIdByProjectName(SELECT_ProjectName);
                // An id below 1 is treated as no project selected.
                if (temp < 1)
                {
                    if (Language == "zh-CN")
                    {
                        MessageBox.Show("请选择项目名称");
                    }
                    else if (Language == "zh-CHT")
                    {
                        MessageBox.Show("請選擇項目名稱");
                    }
                    else if (Language == "en-US")
                    {
                        MessageBox.Show(" Please select a project name ");
                    }
                    return;
                }

                // The designer limits numericUpDown2 to 1..60000, so the stored loop count lies in
                // that range.
                TestProjectDBHelper.UpdateLoopStepCountByProjectId(temp, Convert.ToInt32(numericUpDown2.Value), this.doubleBufferListView1.Items.Count);
                // Deleting before inserting again makes each save a full replacement; without it
                // every save would append another copy of the list.
                TestProjectDBHelper.DeleteTestListByProjectId(temp);

                AddTestListByProjectId(temp);
                #endregion
                if (Language == "zh-CN")
                {
                    MessageBox.Show("设置成功");
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("設定成功");
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show("  Set successfully  ");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Imports steps from an Excel file into the list view, then stores them for the selected
        /// project the same way button11 does.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = true;
                // _subCount is passed by reference so the helper can update the numbering; panel1
                // holds the progress bar and label the helper receives, and it is shown only
                // during the import.
                ExcelHelper.ReadExcelToDataTable(this.doubleBufferListView1, this.progressBar1, this.label7, ref _subCount);
                panel1.Visible = false;

                #region 工步设置更新
                // The project check runs after the import, so with no project selected the
                // imported rows stay in the view but are not stored.
                int temp = TestProjectDBHelper.GetProjectIdByProjectName(SELECT_ProjectName);
                if (temp < 1)
                {
                    if (Language == "zh-CN")
                    {
                        MessageBox.Show("请选择项目名称");
                    }
                    else if (Language == "zh-CHT")
                    {
                        MessageBox.Show("請選擇項目名稱");
                    }
                    else if (Language == "en-US")
                    {
                        MessageBox.Show(" Please select a project name ");
                    }
                    return;
                }

                TestProjectDBHelper.UpdateLoopStepCountByProjectId(temp, Convert.ToInt32(numericUpDown2.Value), this.doubleBufferListView1.Items.Count);
                TestProjectDBHelper.DeleteTestListByProjectId(temp);

                AddTestListByProjectId(temp);
                #endregion

                if (Language == "zh-CN")
                {
                    MessageBox.Show("导入成功");
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("導入成功");
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" Import succeeded ");
                }
            }
            catch (Exception ex)
            {
                // The progress panel is hidden here too, since an exception during the import
                // skips the line that hides it.
                panel1.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes one database row per view row, in display order, with the row's name, attribute
        /// text and Tag; every row needs a Tag, as ToString on a null Tag throws.
        /// </summary>
        private void AddTestListByProjectId(int pId)
        {
            for (int i = 0; i < this.doubleBufferListView1.Items.Count; i++)
            {
                string stepName = this.doubleBufferListView1.Items[i].SubItems[1].Text;
                string stepAttrib = this.doubleBufferListView1.Items[i].SubItems[2].Text;
                int stepTag = int.Parse(this.doubleBufferListView1.Items[i].Tag.ToString());
                TestProjectDBHelper.InertTestList(pId, stepName, stepAttrib, stepTag);
            }
        }

        /// <summary>
        /// Sends the save command to the device's G or B object and reports the result.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            // Because the result starts as SUCCESS, for a device type other than G or B no command
            // is sent and the success message is shown.
            ModBusReturnResult tempResult = ModBusReturnResult.SUCCESS;
            if (devObject.PowerDeviceType == PowerDeviceType.G)
            {
                tempResult = devObject.FTGObject.Set_Save_WaveFile();
            }
            else if (devObject.PowerDeviceType == PowerDeviceType.B)
            {
                tempResult = devObject.FTBObject.Set_Save_WaveFile();
            }

            if (tempResult == ModBusReturnResult.SUCCESS)
            {
                #region 语言
                if (Language == "zh-CN")
                {
                    MessageBox.Show("保存成功");
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("保存成功");
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" Saved successfully ");
                }
                #endregion
            }
            else
            {
                #region 语言
                if (Language == "zh-CN")
                {
                    MessageBox.Show("保存失败");
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("保存失敗");
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" Save failed ");
                }
                #endregion
            }
        }

        /// <summary>
        /// Builds the wave data for the project named in listBox2 and downloads it to the device.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            #region 数据判断
            // An empty selection text stops here, before any database read.
            if (string.IsNullOrEmpty(listBox2.Text))
            {
                #region 语言
                if (Language == "zh-CN")
                {
                    MessageBox.Show("请选择需要下载到下位机的波形文件！");
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("请选择需要下载到下位机的波形文件！");
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" Please select the waveform file that needs to be downloaded to the lower computer ！");
                }
                #endregion
                return;
            }
            #endregion


            int totalStepCount = 0;
            //得到该项目名称基本数据
            string tempProjectName = listBox2.Text;
            // Every entry returned for the name gets its step list loaded, and totalStepCount sums
            // all their steps because WriteWaveData sizes its buffer from that sum.
            List<TestProjectNameEntry> tempWaveFileList = TestProjectDBHelper.GeTestProjectNameByName(tempProjectName);

            //获取项目名称的具体信息
            foreach (TestProjectNameEntry temp in tempWaveFileList)
            {
                temp.StepList = TestProjectDBHelper.GeTestListByProjectId(temp.ProjectId);
                totalStepCount += temp.StepList.Count;
            }

            // On failure nothing is shown here; WriteWaveData shows an exception message itself
            // when one occurs.
            if (WriteWaveData(tempWaveFileList, totalStepCount))
            {
                #region 语言
                if (Language == "zh-CN")
                {
                    MessageBox.Show("下载完成");
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("下载完成");
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" download success ");
                }
                #endregion
            }
        }

        /// <summary>
        /// Packs all wave files into one byte buffer and sends it to the device, with multi-byte
        /// fields stored low byte first. The file count is at offset 0 and the total length at 4,
        /// each file has a 24-byte directory slot from offset 8, and the file bodies start at
        /// offset 776, each body being an 8-byte header followed by 12 bytes per step.
        /// </summary>
        private bool WriteWaveData(List<TestProjectNameEntry> waveFileList, int stepCount)
        {
            try
            {

                // arr is the offset of the current file's body, counted from offset 776; it grows
                // by each body's length, so bodies are packed back to back.
                int arr = 0;
                int file_count = waveFileList.Count;
                // Example: two files with 3 and 2 steps give stepCount 5 and a length of 776 + 60
                // + 16 = 852; the first body sits at relative address 0 with size 44 and the
                // second at 44 with size 32.
                int file_length = 776 + stepCount * 12 + waveFileList.Count * 8;
                // The buffer has exactly file_length bytes, and any byte no branch writes stays
                // zero.
                byte[] data = new byte[776 + stepCount * 12 + waveFileList.Count * 8];

                //文件数量
                data[0 + 3] = (byte)((file_count >> 24));
                data[0 + 2] = (byte)((file_count >> 16));
                data[0 + 1] = (byte)((file_count >> 8));
                // The count is stored low byte first at offsets 0 to 3, the same order every other
                // multi-byte field uses.
                data[0 + 0] = (byte)((file_count >> 0));

                //总长度
                data[4 + 3] = (byte)((file_length >> 24));
                data[4 + 2] = (byte)((file_length >> 16));
                data[4 + 1] = (byte)((file_length >> 8));
                data[4 + 0] = (byte)((file_length >> 0));

                for (int i = 0; i < file_count; i++)
                {
                    //文件名
                    byte[] name = System.Text.Encoding.ASCII.GetBytes(waveFileList[i].TestName);
                    // The name is written as ASCII from offset 8 + 24*i; Encoding.ASCII turns each
                    // character outside ASCII into a '?' byte.
                    for (int j = 0; j < name.Length; j++)
                    {
                        data[8 + j + 24 * i] = name[j];
                    }

                    //文件内容地址
                    int WaveBody_addr = arr;
                    // The directory slot stores the body's address counted from the start of the
                    // body area, not an absolute offset in the buffer.
                    data[24 + 3 + 24 * i] = (byte)((WaveBody_addr >> 24));
                    data[24 + 2 + 24 * i] = (byte)((WaveBody_addr >> 16));
                    data[24 + 1 + 24 * i] = (byte)((WaveBody_addr >> 8));
                    data[24 + 0 + 24 * i] = (byte)((WaveBody_addr >> 0));

                    //文件大小
                    int WaveBody_length = waveFileList[i].StepList.Count * 12 + 8;
                    // The size covers the 8-byte body header plus 12 bytes per step, so 3 steps
                    // give 44.
                    data[28 + 3 + 24 * i] = (byte)((WaveBody_length >> 24));
                    data[28 + 2 + 24 * i] = (byte)((WaveBody_length >> 16));
                    data[28 + 1 + 24 * i] = (byte)((WaveBody_length >> 8));
                    data[28 + 0 + 24 * i] = (byte)((WaveBody_length >> 0));

                    //步数
                    data[776 + 1 + arr] = (byte)((waveFileList[i].StepList.Count >> 8));
                    // Body header: the step count as two bytes at 776+arr, two bytes left zero,
                    // then the loop count as four bytes at 780+arr.
                    data[776 + 0 + arr] = (byte)((waveFileList[i].StepList.Count >> 0));

                    //循环次数
                    data[783 + arr] = (byte)((waveFileList[i].LoopTimes >> 24));
                    data[782 + arr] = (byte)((waveFileList[i].LoopTimes >> 16));
                    data[781 + arr] = (byte)((waveFileList[i].LoopTimes >> 8));
                    data[780 + arr] = (byte)((waveFileList[i].LoopTimes >> 0));

                    // Step j occupies bytes 784+arr+12*j through 795+arr+12*j: a 4-byte type, a
                    // 4-byte delay that only voltage and current steps fill, and a 4-byte value.
                    for (int j = 0; j < waveFileList[i].StepList.Count; j++)
                    {
                        //类型
                        data[787 + arr + j * 12] = (byte)((waveFileList[i].StepList[j].ItemTag - 1) >> 24);
                        // The stored type is Tag minus one, so Tags 1 to 8 become 0 to 7.
                        data[786 + arr + j * 12] = (byte)((waveFileList[i].StepList[j].ItemTag - 1) >> 16);
                        data[785 + arr + j * 12] = (byte)((waveFileList[i].StepList[j].ItemTag - 1) >> 8);
                        data[784 + arr + j * 12] = (byte)((waveFileList[i].StepList[j].ItemTag - 1) >> 0);
                        // The text must be in the current Language's format; otherwise the Replace
                        // leaves the label in place, the parse throws, and the catch reports it
                        // and returns false.
                        string tempStepAttrti = waveFileList[i].StepList[j].StepAttrib;
                        //类型值判断(判断是否等于第一种)
                        if (waveFileList[i].StepList[j].ItemTag == 1)
                        {
                            //得到电压值和时间值(两个参数)
                            int tempDelayTime = 0;
                            float tempPower = 0f;

                            string[] str1 = tempStepAttrti.Split('=');
                            if (this.Language == "zh-CN")
                            {
                                tempPower = float.Parse(str1[1].Replace("V;延时", ""));
                            }
                            else if (this.Language == "zh-CHT")
                            {
                                tempPower = float.Parse(str1[1].Replace("V;延時", ""));
                            }
                            else if (this.Language == "en-US")
                            {
                                tempPower = float.Parse(str1[1].Replace("V;Delayed", ""));
                            }

                            // The delay in milliseconds is stored as a 32-bit integer in bytes 788
                            // to 791 of the step.
                            tempDelayTime = int.Parse(str1[2].Replace("ms", ""));

                            //设置延时
                            data[791 + arr + j * 12] = (byte)((tempDelayTime >> 24));
                            data[790 + arr + j * 12] = (byte)((tempDelayTime >> 16));
                            data[789 + arr + j * 12] = (byte)((tempDelayTime >> 8));
                            data[788 + arr + j * 12] = (byte)((tempDelayTime >> 0));

                            //设置电压
                            byte[] byteCurrent = strToToHexByte(FloatToIntString(tempPower));
                            // Example: 1.0f has IEEE 754 bits 0x3F800000; FloatToIntString gives
                            // "3F800000", strToToHexByte gives 3F 80 00 00, and writing these from
                            // 795 down to 792 stores them low byte first, like the other fields.
                            data[795 + arr + j * 12] = byteCurrent[0];
                            data[794 + arr + j * 12] = byteCurrent[1];
                            data[793 + arr + j * 12] = byteCurrent[2];
                            data[792 + arr + j * 12] = byteCurrent[3];
                        }

                        //设置电流
                        if (waveFileList[i].StepList[j].ItemTag == 2)
                        {
                            //得到电流值和时间值(两个参数)
                            int tempDelayTime = 0;
                            float tempCurrent = 0f;
                            string[] str1 = tempStepAttrti.Split('=');
                            if (this.Language == "zh-CN")
                            {
                                tempCurrent = float.Parse(str1[1].Replace("A;延时", ""));
                            }
                            else if (this.Language == "zh-CHT")
                            {
                                tempCurrent = float.Parse(str1[1].Replace("A;延時", ""));
                            }
                            else if (this.Language == "en-US")
                            {
                                tempCurrent = float.Parse(str1[1].Replace("A;Delayed", ""));
                            }
                            tempDelayTime = int.Parse(str1[2].Replace("ms", ""));

                            //设置延时
                            data[791 + arr + j * 12] = (byte)((tempDelayTime >> 24));
                            data[790 + arr + j * 12] = (byte)((tempDelayTime >> 16));
                            data[789 + arr + j * 12] = (byte)((tempDelayTime >> 8));
                            data[788 + arr + j * 12] = (byte)((tempDelayTime >> 0));

                            //设置电流
                            byte[] byteCurrent = strToToHexByte(FloatToIntString(tempCurrent));
                            data[795 + arr + j * 12] = byteCurrent[0];
                            data[794 + arr + j * 12] = byteCurrent[1];
                            data[793 + arr + j * 12] = byteCurrent[2];
                            data[792 + arr + j * 12] = byteCurrent[3];
                        }

                        //设置电压斜率
                        if (waveFileList[i].StepList[j].ItemTag == 3)
                        {
                            //得到电压斜率值
                            float tempVoltSlope = 0f;

                            string[] str1 = tempStepAttrti.Split('=');
                            // Slope steps have no delay, so bytes 788 to 791 of the step stay
                            // zero.
                            tempVoltSlope = float.Parse(str1[1].Replace("V/s", ""));

                            //设置电压斜率
                            byte[] byteCurrentSlope = strToToHexByte(FloatToIntString(tempVoltSlope));
                            data[795 + arr + j * 12] = byteCurrentSlope[0];
                            data[794 + arr + j * 12] = byteCurrentSlope[1];
                            data[793 + arr + j * 12] = byteCurrentSlope[2];
                            data[792 + arr + j * 12] = byteCurrentSlope[3];
                        }

                        //设置电流斜率
                        if (waveFileList[i].StepList[j].ItemTag == 4)
                        {
                            //得到电流斜率值
                            float tempCurrentSlope = 0f;

                            string[] str1 = tempStepAttrti.Split('=');
                            tempCurrentSlope = float.Parse(str1[1].Replace("A/s", ""));

                            //设置电流斜率
                            byte[] byteCurrentSlope = strToToHexByte(FloatToIntString(tempCurrentSlope));
                            data[795 + arr + j * 12] = byteCurrentSlope[0];
                            data[794 + arr + j * 12] = byteCurrentSlope[1];
                            data[793 + arr + j * 12] = byteCurrentSlope[2];
                            data[792 + arr + j * 12] = byteCurrentSlope[3];
                        }

                        //设置跳转
                        if (waveFileList[i].StepList[j].ItemTag == 5)
                        {
                            //得到跳转步数和循环次数
                            int tempStep = 0;
                            int tempLoopTimes = 0;

                            string[] str1 = tempStepAttrti.Split(';');
                            if (this.Language == "zh-CN")
                            {
                                tempStep = int.Parse(str1[0].Replace("跳转工步=", ""));
                                tempLoopTimes = int.Parse(str1[1].Replace("循环次数=", ""));
                            }
                            else if (this.Language == "zh-CHT")
                            {
                                tempStep = int.Parse(str1[0].Replace("跳轉工步=", ""));
                                tempLoopTimes = int.Parse(str1[1].Replace("迴圈次數=", ""));
                            }
                            else if (this.Language == "en-US")
                            {
                                tempStep = int.Parse(str1[0].Replace("Jump to=", ""));
                                tempLoopTimes = int.Parse(str1[1].Replace("Loop=", ""));
                            }

                            //设置跳转工步
                            data[793 + arr + j * 12] = (byte)((tempStep >> 8));
                            // The jump target and the loop count take 16 bits each, the target in
                            // bytes 792 to 793 and the loop count in 794 to 795, so only their low
                            // 16 bits are kept.
                            data[792 + arr + j * 12] = (byte)((tempStep >> 0));

                            //设置循环次数
                            data[795 + arr + j * 12] = (byte)((tempLoopTimes >> 8));
                            data[794 + arr + j * 12] = (byte)((tempLoopTimes >> 0));
                        }

                        //设置延时
                        if (waveFileList[i].StepList[j].ItemTag == 6)
                        {
                            //得到延时值
                            int tempDelayTime = 0;
                            string[] str1 = tempStepAttrti.Split('=');
                            // Delay steps store their seconds as a 32-bit integer in the value
                            // field, not as float bits, and int.Parse throws on a fractional
                            // value.
                            tempDelayTime = int.Parse(str1[1].Replace("s", ""));


                            //设置延时
                            data[795 + arr + j * 12] = (byte)((tempDelayTime >> 24));
                            data[794 + arr + j * 12] = (byte)((tempDelayTime >> 16));
                            data[793 + arr + j * 12] = (byte)((tempDelayTime >> 8));
                            data[792 + arr + j * 12] = (byte)((tempDelayTime >> 0));
                        }

                        //设置电压DAC
                        if (waveFileList[i].StepList[j].ItemTag == 7)
                        {
                            //得到电压DAC值
                            float tempVoltDAC = 0f;
                            string[] str1 = tempStepAttrti.Split('=');
                            tempVoltDAC = float.Parse(str1[1].Replace("V", ""));

                            //设置电压DAC
                            byte[] byteVoltDAC = strToToHexByte(FloatToIntString(tempVoltDAC));
                            // DAC values use the same float-bit encoding as voltage values.
                            data[795 + arr + j * 12] = byteVoltDAC[0];
                            data[794 + arr + j * 12] = byteVoltDAC[1];
                            data[793 + arr + j * 12] = byteVoltDAC[2];
                            data[792 + arr + j * 12] = byteVoltDAC[3];
                        }

                        //设置电流DAC
                        if (waveFileList[i].StepList[j].ItemTag == 8)
                        {
                            //得到电流DAC值
                            float tempCurrentDAC = 0f;
                            string[] str1 = tempStepAttrti.Split('=');
                            tempCurrentDAC = float.Parse(str1[1].Replace("A", ""));

                            //设置电流DAC
                            byte[] byteCurrentDAC = strToToHexByte(FloatToIntString(tempCurrentDAC));
                            data[795 + arr + j * 12] = byteCurrentDAC[0];
                            data[794 + arr + j * 12] = byteCurrentDAC[1];
                            data[793 + arr + j * 12] = byteCurrentDAC[2];
                            data[792 + arr + j * 12] = byteCurrentDAC[3];
                        }
                    }

                    // Moves to the next body; after a three-step file arr goes from 0 to 44.
                    arr += WaveBody_length;
                }

                bool tempFlag = false;
                if (devObject.PowerDeviceType == PowerDeviceType.G)
                {
                    // The device object performs the actual transfer and its bool result is
                    // returned; for any other device type the method returns false without
                    // sending.
                    tempFlag = devObject.FTGObject.WriteWaveData(data);
                }
                else if (devObject.PowerDeviceType == PowerDeviceType.B)
                {
                    tempFlag = devObject.FTBObject.WriteWaveData(data);
                }

                return tempFlag;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Any parse or transfer exception ends here with its message shown and false
                // returned, so the caller shows no success message.
                return false;
            }
        }

        /// <summary>
        /// Turns a hex string into bytes two characters at a time, most significant pair first;
        /// spaces are dropped and an odd length gets a trailing space before pairing.
        /// FloatToIntString's output is always 8 hex digits, so it yields 4 bytes here.
        /// </summary>
        public byte[] strToToHexByte(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }

        /// <summary>
        /// Returns the float's four IEEE 754 bytes as 8 uppercase hex digits; each byte from
        /// BitConverter is inserted at the front, so on a little-endian machine the digits come out
        /// most significant byte first, for example 1.0f gives "3F800000".
        /// </summary>
        public string FloatToIntString(float data)
        {
            byte[] tt = BitConverter.GetBytes(data);
            System.Text.StringBuilder sb = new System.Text.StringBuilder(0);
            for (int i = 0; i < tt.Length; i++)
            {
                sb.Insert(0, toHexString((tt[i] & 0xFF), 2));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Formats a non-negative value as uppercase hex left-padded with zeros to the given
        /// length; zero gives an empty string that the padding turns into "00", 10 gives "0A", and
        /// values wider than length are not truncated.
        /// </summary>
        public string toHexString(int data, int length)
        {
            string temp = "";
            if (data > 0)
            {
                temp = Convert.ToString(data, 16).ToUpper();
            }
            if (temp.Length < length)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(0);
                sb.Length = 0;
                sb.Append(temp);
                while (sb.Length < length)
                {
                    sb.Insert(0, "0");
                }
                temp = sb.ToString();
            }
            return temp;
        }

        /// <summary>
        /// Clears the steps from the view only; the stored project is unchanged until a save.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            doubleBufferListView1.Items.Clear();
            _subCount = 1;
        }

        /// <summary>
        /// Remembers the selected name for the delete, rename and save paths and shows that
        /// project's steps; any exception, such as from a null SelectedItem, is ignored.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SELECT_ProjectName = listBox2.SelectedItem.ToString();
                int tempPid = TestProjectDBHelper.GetProjectIdByProjectName(SELECT_ProjectName);
                LoadTestListByPid(tempPid);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the view from the database rows in the order they are returned, numbering from
        /// 1 and leaving _subCount one past the last number.
        /// </summary>
        private void LoadTestListByPid(int pId)
        {
            _subCount = 1;
            doubleBufferListView1.Items.Clear();
            List<TestListEntry> tempList = TestProjectDBHelper.GeTestListByProjectId(pId);
            ListViewItem temp = null;
            foreach (TestListEntry var in tempList)
            {
                temp = new ListViewItem();
                temp.SubItems[0].Text = _subCount.ToString();
                temp.SubItems.Add(var.StepName);
                temp.SubItems.Add(var.StepAttrib);
                temp.Tag = var.ItemTag;
                doubleBufferListView1.Items.Add(temp);
                _subCount++;
            }
        }

        /// <summary>
        /// Moves the selected step up by swapping its name, attribute text and Tag with the row
        /// above; the number column is not swapped, so the numbers keep their order.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected SelectedItems[0] throws and the catch shows the exception
                // message.
                int select_index = doubleBufferListView1.SelectedItems[0].Index;
                if (select_index > 0)//未到达顶部
                {
                    object selTag = doubleBufferListView1.SelectedItems[0].Tag;
                    string selText = doubleBufferListView1.SelectedItems[0].SubItems[1].Text;
                    string selValve = doubleBufferListView1.SelectedItems[0].SubItems[2].Text;

                    string nextText = doubleBufferListView1.Items[select_index - 1].SubItems[1].Text;
                    string nextValve = doubleBufferListView1.Items[select_index - 1].SubItems[2].Text;

                    doubleBufferListView1.SelectedItems[0].SubItems[1].Text = nextText;
                    doubleBufferListView1.SelectedItems[0].SubItems[2].Text = nextValve;
                    doubleBufferListView1.SelectedItems[0].Tag = doubleBufferListView1.Items[select_index - 1].Tag;

                    doubleBufferListView1.Items[select_index - 1].Tag = selTag;
                    doubleBufferListView1.Items[select_index - 1].SubItems[1].Text = selText;
                    doubleBufferListView1.Items[select_index - 1].SubItems[2].Text = selValve;

                    // The selection follows the moved step, so repeated clicks keep moving the
                    // same step.
                    doubleBufferListView1.Items[select_index].Selected = false;
                    doubleBufferListView1.Items[select_index - 1].Selected = true;
                    doubleBufferListView1.Focus();
                    doubleBufferListView1.Select();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same swap as button4 but with the row below; the last row is left where it is.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                int select_index = doubleBufferListView1.SelectedItems[0].Index;
                if (select_index < doubleBufferListView1.Items.Count - 1)
                {
                    string selText = doubleBufferListView1.SelectedItems[0].SubItems[1].Text;
                    string selValve = doubleBufferListView1.SelectedItems[0].SubItems[2].Text;
                    object selTag = doubleBufferListView1.SelectedItems[0].Tag;

                    string nextName = doubleBufferListView1.Items[select_index + 1].SubItems[1].Text;
                    string nextValve = doubleBufferListView1.Items[select_index + 1].SubItems[2].Text;

                    doubleBufferListView1.SelectedItems[0].SubItems[1].Text = nextName;
                    doubleBufferListView1.SelectedItems[0].SubItems[2].Text = nextValve;
                    doubleBufferListView1.SelectedItems[0].Tag = doubleBufferListView1.Items[select_index + 1].Tag;

                    doubleBufferListView1.Items[select_index + 1].Tag = selTag;
                    doubleBufferListView1.Items[select_index + 1].SubItems[1].Text = selText;
                    doubleBufferListView1.Items[select_index + 1].SubItems[2].Text = selValve;

                    doubleBufferListView1.Items[select_index + 1].Selected = true;
                    doubleBufferListView1.Items[select_index].Selected = false;
                    doubleBufferListView1.Focus();
                    doubleBufferListView1.Select();
                }
            }
            catch
            {
                // Any exception, including one caused by having no selection, is reported as a
                // prompt to select a step.
                if (Language == "zh-CN")
                {
                    MessageBox.Show("请选择移动的工步");
                }
                else if (Language == "zh-CHT")
                {
                    MessageBox.Show("請選擇移動的工步");
                }
                else if (Language == "en-US")
                {
                    MessageBox.Show(" Please select a step to move ");
                }
            }
        }

        /// <summary>
        /// Removes the selected step and renumbers the rows after it; deleting step 3 of 5 turns
        /// steps 4 and 5 into 3 and 4 and moves _subCount from 6 to 5.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                if (doubleBufferListView1.Items.Count > 0)
                {
                    int tempIndex = doubleBufferListView1.SelectedItems[0].Index;
                    doubleBufferListView1.Items.Remove(doubleBufferListView1.SelectedItems[0]);

                    for (int i = tempIndex; i < doubleBufferListView1.Items.Count; i++)
                    {
                        // Each later row's number is decremented rather than recomputed from its
                        // index, so this relies on the numbers having been consecutive.
                        doubleBufferListView1.Items[i].SubItems[0].Text = (int.Parse(doubleBufferListView1.Items[i].SubItems[0].Text) - 1).ToString();

                    }
                    _subCount--;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // Reuses the double-click handler, which never reads its arguments, to edit the
            // selected step.
            doubleBufferListView1_DoubleClick(null, null);
        }

        private void button6_Click(object sender, EventArgs e)
        {

        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void button13_Click(object sender, EventArgs e)
        {
            // Opens the preset dialog, handing it references to the project list and the step
            // view.
            VWCar8000_300From vwCarFrm = new VWCar8000_300From(this.listBox2, this.doubleBufferListView1);
            vwCarFrm.ShowDialog();
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // Opens the ISO16750 dialog with the same two controls passed by reference.
            ISO16750Form iso16750Frm = new ISO16750Form(this.listBox2, this.doubleBufferListView1);
            iso16750Frm.ShowDialog();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            // Opens the same dialog type that button13 opens.
            VWCar8000_300From vwCar8000_300From = new VWCar8000_300From(this.listBox2, this.doubleBufferListView1);
            vwCar8000_300From.ShowDialog();
        }

        private void doubleBufferListView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
