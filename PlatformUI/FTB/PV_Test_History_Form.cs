/*
 * Loads every stored PV test record into a detail list view, one row per test, and turns the
 * regulation, fill-factor and irradiance codes into display text. Each row's Tag packs the
 * regulation code, the fill-factor code, the linked test file name and the irradiance ID. The
 * double-click and report handlers unpack that Tag and parse the visible numeric columns back into
 * numbers. Double-click passes these values to TestReportHelper.DataTableToExcel, and the report
 * button opens PV_Test_Report_Form modally. Rows only come from Load, so both handlers do nothing
 * until it has run.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;


using System.Data.SqlClient;

using ZedGraph;

using PV_TestingLibrary;
using System.Drawing.Printing;
namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    public partial class PV_Test_History_Form : Form
    {
  
        /// <summary>
        /// Filled from the DefaultLanguage setting during Load and compared with "zh-CN", "zh-CHT"
        /// and "en-US" to pick the regulation column text.
        /// </summary>
        string Language = string.Empty;
        public PV_Test_History_Form()
        {
            InitializeComponent();
           
        }
  
        /// <summary>
        /// Names of the built-in irradiance profiles, indexed by IRR_ID minus 900000; filled in
        /// Load, so every slot is null before then.
        /// </summary>
        string[] IRR_Name = new string[10];

     
        private void PV_Test_History_Form_Load(object sender, EventArgs e)
        {
            // Any exception ends the loop silently, so the view keeps the rows that were added
            // before the failure.
            try
            {
                IRR_Name[0] = "Cloudy day";
                IRR_Name[1] = "Cold day";
                IRR_Name[2] = "Fast ramp";
                IRR_Name[3] = "G1000_T25";
                IRR_Name[4] = "G1000_T50";
                IRR_Name[5] = "Heavy clouds day";
                IRR_Name[6] = "Hot day";
                IRR_Name[7] = "Slow ramp";
                IRR_Name[8] = "Sunny day";
                IRR_Name[9] = "Triangle ramp";

                Language = Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties.Settings.Default.DefaultLanguage;
                // Each record becomes one row; an empty list leaves the view empty.
                List<PV_TestItem> PV_TestList = PV_TestListDBHelper.GetPVTestListItem();
                ListViewItem listTemp1;

                IRR_List_Object IRR_List_Item;

                
                foreach (PV_TestItem PV_TestListItemTemp in PV_TestList)
                {
                    listTemp1 = new ListViewItem();
                    // Row layout by sub-item: 0 Id, 1 TestName, 2 regulation text, 3 VMP, 4 IMP, 5
                    // PMP, 6 VOC, 7 ISC, 8 fill-factor text, 9 TestFileLen, 10 irradiance name.
                    // The handlers below read positions 1, 3 to 7 and 9 by number.
                    listTemp1.SubItems[0].Text = PV_TestListItemTemp.Id.ToString();
                    listTemp1.SubItems.Add(PV_TestListItemTemp.TestName);
                    // Both Chinese settings add the same text. A language outside the three
                    // listed, or a TestRegul other than 0 to 2, adds nothing here, and every later
                    // sub-item then sits one position earlier.
                    if (Language == "zh-CN")
                    {
                        if (PV_TestListItemTemp.TestRegul == 0)
                        {
                            listTemp1.SubItems.Add("SANDIA标准法规");
                        }
                        else if (PV_TestListItemTemp.TestRegul == 1)
                        {
                            listTemp1.SubItems.Add("EN50530标准法规");
                        }
                        else if (PV_TestListItemTemp.TestRegul == 2)
                        {
                            listTemp1.SubItems.Add("用户自定义法规");
                        }
                    }

                    else if (Language == "zh-CHT")
                    {
                        if (PV_TestListItemTemp.TestRegul == 0)
                        {
                            listTemp1.SubItems.Add("SANDIA标准法规");
                        }
                        else if (PV_TestListItemTemp.TestRegul == 1)
                        {
                            listTemp1.SubItems.Add("EN50530标准法规");
                        }
                        else if (PV_TestListItemTemp.TestRegul == 2)
                        {
                            listTemp1.SubItems.Add("用户自定义法规");
                        }
                    }
                    else if (Language == "en-US")
                    {
                        if (PV_TestListItemTemp.TestRegul == 0)
                        {
                            listTemp1.SubItems.Add("SANDIA Standards");
                        }
                        else if (PV_TestListItemTemp.TestRegul == 1)
                        {
                            listTemp1.SubItems.Add("EN50530 Standards");
                        }
                        else if (PV_TestListItemTemp.TestRegul == 2)
                        {
                            listTemp1.SubItems.Add(" User defined regulations");
                        }
                    }
                    // Values are written with ToString in the current culture and read back with
                    // double.Parse, so the same culture must be active when a row is read.
                    listTemp1.SubItems.Add(PV_TestListItemTemp.VMP.ToString());
                    listTemp1.SubItems.Add(PV_TestListItemTemp.IMP.ToString());
                    listTemp1.SubItems.Add(PV_TestListItemTemp.PMP.ToString());
                    listTemp1.SubItems.Add(PV_TestListItemTemp.VOC.ToString());
                    listTemp1.SubItems.Add(PV_TestListItemTemp.ISC.ToString());
                    // The fill-factor label depends on the regulation. Regulation 0 maps 0 to TF,
                    // 1 to SCMC and 2 to HEC; regulation 1 maps 0 to TF and 1 to CSI; regulation 2
                    // shows dashes whatever FillFctor holds.
                    if (PV_TestListItemTemp.TestRegul == 0)
                    {
                        if (PV_TestListItemTemp.FillFctor == 0)
                        {
                            listTemp1.SubItems.Add("TF");
                        }
                        else if (PV_TestListItemTemp.FillFctor == 1)
                        {
                            listTemp1.SubItems.Add("SCMC");
                        }
                        else if (PV_TestListItemTemp.FillFctor == 2)
                        {
                            listTemp1.SubItems.Add("HEC");
                        }
                    }
                    else if (PV_TestListItemTemp.TestRegul == 1)
                    {
                        if (PV_TestListItemTemp.FillFctor == 0)
                        {
                            listTemp1.SubItems.Add("TF");
                        }
                        else if (PV_TestListItemTemp.FillFctor == 1)
                        {
                            listTemp1.SubItems.Add("CSI");
                        }
                    }
                    else if (PV_TestListItemTemp.TestRegul == 2)
                    {
                        listTemp1.SubItems.Add("--------");
                    }
                    listTemp1.SubItems.Add(PV_TestListItemTemp.TestFileLen.ToString());


                    // IRR_ID 0 shows as static. IDs from 900000 up index the built-in names, so
                    // 900003 gives index 3, "G1000_T25". Any other ID is looked up through
                    // PV_IRR_DBHelper, and its Irr_Name is shown.
                    if (PV_TestListItemTemp.IRR_ID == 0)
                    {
                        listTemp1.SubItems.Add("static ");
                    }
                    else if (PV_TestListItemTemp.IRR_ID >= 900000)
                    {
                        listTemp1.SubItems.Add(IRR_Name[PV_TestListItemTemp.IRR_ID - 900000]);
                    }
                    else
                    {
                        IRR_List_Item = PV_IRR_DBHelper.GetAll_IRR_ByIRR_ID(PV_TestListItemTemp.IRR_ID); 
                        listTemp1.SubItems.Add(IRR_List_Item.Irr_Name);
                    }

                    // The two codes and the file name are joined with no separator before the bar.
                    // For example, TestRegul 1, FillFctor 0, link "a.dat" and IRR_ID 900002 give
                    // "10a.dat|900002". Readers take one character for each code, so both codes
                    // must be single digits.
                    listTemp1.Tag = string.Format("{0}{1}{2}|{3}", PV_TestListItemTemp.TestRegul, PV_TestListItemTemp.FillFctor,
                                                                   PV_TestListItemTemp.LinkTestFileName, PV_TestListItemTemp.IRR_ID);
                    doubleBufferListView1.Items.Add(listTemp1);
                }
            }
            catch
            {

            }
        }
  
 

        private void button17_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Exports only the first selected row; parse failures are swallowed, so nothing is
        /// exported and no message is shown.
        /// </summary>
        private void doubleBufferListView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            { 
                        if (doubleBufferListView1.SelectedItems.Count > 0)
                        {
                            string TestFileName = doubleBufferListView1.SelectedItems[0].SubItems[1].Text;
                            // Character 0 of the part before the bar is the regulation digit, as
                            // written by Load.
                            int TestRegul = int.Parse(doubleBufferListView1.SelectedItems[0].Tag.ToString().Split('|')[0].Substring(0,1));
                            double VMP = double.Parse(doubleBufferListView1.SelectedItems[0].SubItems[3].Text);
                            double IMP = double.Parse(doubleBufferListView1.SelectedItems[0].SubItems[4].Text);
                            double PMP = double.Parse(doubleBufferListView1.SelectedItems[0].SubItems[5].Text);
                            double VOC = double.Parse(doubleBufferListView1.SelectedItems[0].SubItems[6].Text);
                            double ISC = double.Parse(doubleBufferListView1.SelectedItems[0].SubItems[7].Text);
                            // Character 1 is the fill-factor digit, passed on as TestTypeIndex.
                            // Everything from character 2 up to the bar is the linked file name,
                            // and the text after the bar is IRR_ID.
                            int TestTypeIndex = int.Parse(doubleBufferListView1.SelectedItems[0].Tag.ToString().Split('|')[0].Substring(1, 1));
                            string LinkTestFileName = doubleBufferListView1.SelectedItems[0].Tag.ToString().Split('|')[0].Substring(2);
                            int TestFileLen = int.Parse(doubleBufferListView1.SelectedItems[0].SubItems[9].Text);

                            int IRR_ID = int.Parse(doubleBufferListView1.SelectedItems[0].Tag.ToString().Split('|')[1]);

                            TestReportHelper.DataTableToExcel(TestFileName, TestRegul, VMP, IMP, PMP, VOC, ISC, TestTypeIndex,
                                                              LinkTestFileName, TestFileLen, IRR_ID);
                        }
            }
            catch
            {
 
            }
        }

        // 报表：the picked test's report (values parsed as the double-click export parses them)
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (doubleBufferListView1.SelectedItems.Count > 0)
                {
                    // Reads the same Tag and column positions as the double-click export, but does
                    // not pass IRR_ID.
                    ListViewItem item = doubleBufferListView1.SelectedItems[0];
                    string tag = item.Tag.ToString().Split('|')[0];
                    // ShowDialog blocks this form until the report form closes.
                    new PV_Test_Report_Form(item.SubItems[1].Text, int.Parse(tag.Substring(0, 1)), double.Parse(item.SubItems[3].Text), double.Parse(item.SubItems[4].Text),
                        double.Parse(item.SubItems[5].Text), double.Parse(item.SubItems[6].Text), double.Parse(item.SubItems[7].Text),
                        int.Parse(tag.Substring(1, 1)), tag.Substring(2), int.Parse(item.SubItems[9].Text)).ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Unlike the export, a failed parse or report is shown to the user instead of
                // being swallowed.
                FormSysMessage.ShowException(ex);
            }
        }

        /// <summary>
        /// Wired to the list's selection event; nothing is needed here because both handlers read
        /// SelectedItems when they run.
        /// </summary>
        private void doubleBufferListView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired in the designer but does nothing; the list is filled with ordinary items in Load
        /// rather than virtual ones.
        /// </summary>
        private void doubleBufferListView1_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
        {

        }

    }
}
