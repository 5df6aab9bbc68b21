/*
 * Exports photovoltaic test results to a spreadsheet file chosen in a save dialog, using NPOI's
 * HSSF workbook. DataTableToExcel builds a header sheet through CreateExcelSheetNow. It then reads
 * fixed-layout binary records from a .cap capture file, decodes 4-byte floats into one row per
 * record, and opens a new sheet when a sheet's row limit is reached. Init_DynamicsSaveFile writes
 * only the title block and column header for a dynamic test, and keeps its workbook in a static
 * field. Both methods pick their regulation and material labels from the stored language setting
 * and the caller's codes, through the shared static Language field.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;
using PV_TestingLibrary;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.SS;
using NPOI;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    #region

    /// <summary>
    /// 报告帮助器
    /// </summary>
    public class TestReportHelper
    {
        #region

        #region

        /// <summary>
        /// Shared by both export methods. Each call reloads it from the DefaultLanguage setting
        /// before choosing labels, so between calls it holds only the last language read.
        /// </summary>
        private static string Language = string.Empty;
        /// <summary>
        /// Builds and saves a static test report with labels from the regulation and material
        /// codes, header rows from CreateExcelSheetNow and data rows from the capture file named by
        /// LinkTestFileName. Decoding errors stop the read, but the rows written so far are still
        /// saved. Errors in header building or file writing skip the save and end in the failure
        /// message. On success the saved file is opened with the shell's default program.
        /// </summary>
        public static void DataTableToExcel(string projectName, int _TestRegul, double VMP, double IMP, double PMP, double VOC, double ISC
            , int _FillFctor, string LinkTestFileName, int fileLen, int IRR_Id)
        {
            //散射辐照度
            double Irradiance = 1000;

            //散射温度
            double Temperature = 25;

            // Reads the capture file record by record; it is opened further down only if the save
            // dialog returns a rooted path.
            PVFILE_IO_BaseClass pv_io = new PVFILE_IO_BaseClass();

            string strSpecif = string.Empty;
            string FillFctorName = string.Empty;
            Language = Properties.Settings.Default.DefaultLanguage;
            // A code outside 0–2, or a language other than the three checked, leaves strSpecif and
            // FillFctorName empty, so the Regulation cell then shows only the separator spaces.
            if (_TestRegul == 0)
            {
                if (Language == "zh-CN")
                    strSpecif = "SANDIA标准法规";
                else if (Language == "zh-CHT")
                    strSpecif = "SANDIA标准法规";
                else if (Language == "en-US")
                    strSpecif = "SANDIA Basic";

                // Material code 2 is named only under SANDIA; under EN50530 only codes 0 and 1 get
                // a name.
                if (_FillFctor == 0)
                    FillFctorName = "Material: TF";
                else if (_FillFctor == 1)
                    FillFctorName = "Material: SCMC";
                else if (_FillFctor == 2)
                    FillFctorName = "Material: HEC";

                // Only code 0 changes the header temperature. EN50530 keeps the initial 25, and
                // user-defined sets 25 again.
                Temperature = 50;
            }
            else if (_TestRegul == 1)
            {
                if (Language == "zh-CN")
                    strSpecif = "EN50530标准法规";
                else if (Language == "zh-CHT")
                    strSpecif = "EN50530标准法规";
                else if (Language == "en-US")
                    strSpecif = "EN50530 Basic";
                if (_FillFctor == 0)
                    FillFctorName = "Material: TF";
                else if (_FillFctor == 1)
                    FillFctorName = "Material: CSI";
            }
            // Codes 0 and 1 can never equal 2, so this separate if acts like an else-if.
            // User-defined never sets a material name, so FillFctorName stays empty.
            if (_TestRegul == 2)
            {
                if (Language == "zh-CN")
                    strSpecif = "用户自定义法规";
                else if (Language == "zh-CHT")
                    strSpecif = "用户自定义法规";
                else if (Language == "en-US")
                    strSpecif = " User defined regulations";

                Temperature = 25;
            }

            // Set true only after the workbook bytes reach disk; together with a File.Exists check
            // it decides which final message is shown.
            bool success = false;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "csv";
            sfd.Filter = "Csv Files|*.csv";
            // The suggested name is the yyyyMMdd date, a dash, then PV_TestReport; the dialog adds
            // the csv extension.
            sfd.FileName = string.Format(DateTime.Now.ToString("yyyyMMdd") + "-" + "PV_TestReport");
            // The dialog result is ignored; cancellation is detected from the returned path
            // instead.
            sfd.ShowDialog();
            string strPath = sfd.FileName;
            // A cancelled dialog leaves the file name relative (no drive or root), which ends
            // the export silently with no message.
            if (!System.IO.Path.IsPathRooted(strPath)) return; //被点了取消
            if (strPath != "")
            {
                try
                {
                    string fileExt = Path.GetExtension(strPath).ToLower();
                    IWorkbook workbook = null;
                    // HSSFWorkbook writes the binary Excel 97–2003 format, so the saved .csv holds
                    // workbook bytes, not comma-separated text. Any other extension returns at
                    // once. Because return leaves the whole method, neither final message is
                    // shown.
                    if (fileExt == ".csv") { workbook = new HSSFWorkbook(); }
                    else { return; }

                    #region   test
                    // Appended to projectName for each sheet's name, for example Test1 then Test2,
                    // which keeps sheet names unique within the workbook.
                    int sheet_i = 1;
                    // These locals are passed to CreateExcelSheetNow by value only; it does not
                    // change them, and the loop below assigns them itself.
                    IRow row = null;
                    ICell cell = null;
                    ISheet sheet = null;
                    sheet = CreateExcelSheetNow(workbook, projectName, strSpecif, FillFctorName, fileLen, Irradiance, Temperature,
                        VMP, IMP, PMP, VOC, ISC, sheet_i, row, cell);

                    #region

                    //根据数据之后重新生成表格样式和数据

                    int indexStr = 8;
                    // Read errors are caught here so the partly filled workbook is still written
                    // below. A capture file that cannot be opened gives a report with only the
                    // header rows, and that still counts as success.
                    try
                    {
                        // The path is relative to the process's current directory, so a changed
                        // working directory changes where the capture file is looked for.
                        String strCapFilePath = Environment.CurrentDirectory + "\\PV_TEST_Data\\" + LinkTestFileName + ".cap";
                        if (pv_io.InitFIFO_Read_FILE_Stream(strCapFilePath))
                        {
                            // Exits only when Read_FIFO_DATA returns null or an empty array, or
                            // when an exception leaves the try.
                            while (true)
                            {
                                //sheet写满后重新new sheet继续写
                                if (indexStr >= 65535)
                                {
                                    // HSSF row indexes run from 0 to 65535. Data rows 9 through
                                    // 65535 fill a sheet, which is 65527 records. After row 65535
                                    // is written, the next pass opens a new sheet with its own
                                    // header rows 0–8.
                                    sheet_i++;
                                    sheet = CreateExcelSheetNow(workbook, projectName, strSpecif, FillFctorName, fileLen, Irradiance, Temperature,
                                        VMP, IMP, PMP, VOC, ISC, sheet_i, row, cell);
                                    // Reset to the header row index. The increment below then puts
                                    // the first data row of every sheet at index 9, so IDs restart
                                    // at 1 on each new sheet.
                                    indexStr = 8;
                                }

                                // Incremented before reading, so the final end-of-data pass also
                                // increments; no row is created on that pass.
                                indexStr++;
                                // Each record is decoded as 4-byte fields at offsets 0 through 24
                                // and 32 through 40; bytes 28–31 are not read. A record shorter
                                // than 44 bytes throws IndexOutOfRangeException, which the inner
                                // handler catches.
                                byte[] results = pv_io.Read_FIFO_DATA();
                                if (results == null)
                                {
                                    pv_io.CloseFile();
                                    break;
                                }
                                else if (results.Length == 0)
                                {
                                    pv_io.CloseFile();
                                    break;
                                }
                                else
                                {
                                    byte[] _volt = new byte[4];
                                    for (int i = 0; i < 4; i++)
                                        _volt[i] = results[0 + i];
                                    // Every field goes through the same ByteToFloat2 conversion,
                                    // so any change to that helper changes all eleven decoded
                                    // values alike.
                                    float f_volt = DataConvert.ByteToFloat2(_volt);

                                    byte[] _current = new byte[4];
                                    for (int i = 0; i < 4; i++)
                                        _current[i] = results[4 + i];
                                    float f_current = DataConvert.ByteToFloat2(_current);

                                    byte[] _pwm = new byte[4];
                                    for (int i = 0; i < 4; i++)
                                        _pwm[i] = results[8 + i];
                                    float f_pwm = DataConvert.ByteToFloat2(_pwm);



                                    byte[] _saiSanWen = new byte[4];
                                    for (int i = 0; i < 4; i++)
                                        _saiSanWen[i] = results[12 + i];
                                    float f_saiSanWen = DataConvert.ByteToFloat2(_saiSanWen);

                                    byte[] _saiSanRiby = new byte[4];
                                    for (int i = 0; i < 4; i++)
                                        _saiSanRiby[i] = results[16 + i];
                                    float f_saiSanRiby = DataConvert.ByteToFloat2(_saiSanRiby);

                                    byte[] _temperature = new byte[4];
                                    for (int i = 0; i < 4; i++)
                                        _temperature[i] = results[20 + i];
                                    float f_temperature = DataConvert.ByteToFloat2(_temperature);

                                    byte[] _vvoc = new byte[4];
                                    for (int i = 0; i < 4; i++)
                                        _vvoc[i] = results[24 + i];
                                    float f_vvoc = DataConvert.ByteToFloat2(_vvoc);

                                    // Product of the fields at offsets 20 and 24; for example 2.5
                                    // and 40 give 100. It is written to column 8, under the
                                    // "Power(W)" header.
                                    float f_Power = f_temperature * f_vvoc;

                                    byte[] _vmp = new byte[4];
                                    for (int i = 0; i < 4; i++)
                                        _vmp[i] = results[32 + i];
                                    float f_vmp = DataConvert.ByteToFloat2(_vmp);

                                    byte[] _imp = new byte[4];
                                    for (int i = 0; i < 4; i++)
                                        _imp[i] = results[36 + i];
                                    float f_imp = DataConvert.ByteToFloat2(_imp);

                                    byte[] _pmp = new byte[4];
                                    for (int i = 0; i < 4; i++)
                                        _pmp[i] = results[40 + i];
                                    float f_pmp = DataConvert.ByteToFloat2(_pmp);


                                    //单元格的类型 以及数据必须一一对应
                                    row = sheet.CreateRow(indexStr);
                                    // Column 0 is the record number within the current sheet: the
                                    // data row at index 9 gets ID 1, and index 65535 gets 65527.
                                    cell = row.CreateCell(0);
                                    cell.SetCellValue((indexStr - 8).ToString());
                                    cell = row.CreateCell(1);
                                    // Values are stored as strings built by float-to-string
                                    // concatenation, so spreadsheet programs read them as text,
                                    // not numbers. The decimal separator follows the current
                                    // culture.
                                    cell.SetCellValue("" + f_volt);
                                    cell = row.CreateCell(2);
                                    cell.SetCellValue("" + f_current);
                                    cell = row.CreateCell(3);
                                    cell.SetCellValue("" + f_pwm);
                                    cell = row.CreateCell(4);
                                    cell.SetCellValue("" + f_saiSanWen);
                                    cell = row.CreateCell(5);
                                    cell.SetCellValue("" + f_saiSanRiby);

                                    cell = row.CreateCell(6);
                                    cell.SetCellValue("" + f_temperature);
                                    cell = row.CreateCell(7);
                                    cell.SetCellValue("" + f_vvoc);
                                    cell = row.CreateCell(8);
                                    cell.SetCellValue("" + f_Power);

                                    cell = row.CreateCell(9);
                                    cell.SetCellValue("" + f_vmp);
                                    cell = row.CreateCell(10);
                                    cell.SetCellValue("" + f_imp);
                                    cell = row.CreateCell(11);
                                    cell.SetCellValue("" + f_pmp);
                                }

                            }
                        }
                    }
                    catch (Exception error)
                    {
                        // Only shows the message; execution then falls through to writing the
                        // file, so a failed read still produces a partial report.
                        MessageBox.Show(error.Message);
                    }
                    #endregion


                    #region
                    // The workbook is written to memory first and then copied to the file.
                    // FileMode.Create overwrites any existing file of the same name.
                    MemoryStream ms1 = new MemoryStream();
                    workbook.Write(ms1);
                    byte[] bt = ms1.ToArray();
                    // If another program holds the file open, the FileStream constructor throws
                    // here, and the outer catch reports it as "file may be open".
                    using (FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write))
                    {
                        fs.Write(bt, 0, bt.Length);
                        fs.Flush();
                    }
                    #endregion
                    #endregion
                    // Reached only after the write completes without an exception.
                    success = true;
                }
                catch (Exception ex)
                {
                    success = false;
                    MessageBox.Show("Error exporting file, file may be open！\n" + ex.Message);
                }
            }
            // Runs on every path that reaches this point, the failure path included.
            GC.Collect();
            // Success opens the file; any failure, including an exception while building the
            // header sheet, shows "Export failed".
            if (success && System.IO.File.Exists(strPath))
            {
                MessageBox.Show(" Export successful ！", "notice");
                // Process.Start with a file path opens it with the program associated with its
                // extension.
                System.Diagnostics.Process.Start(strPath);
            }
            else
                MessageBox.Show("Export failed！", "notice");
        }

        /// <summary>		
        /// 创建sheet
        /// </summary>		
        private static ISheet CreateExcelSheetNow(IWorkbook workbook, string projectName, string lb_Specif, string fillFctorName,
            int fileLen, double Irradiance, double Temperature,
            double VMP, double IMP, double PMP, double VOC, double ISC,
            int sheet_i
            , IRow row, ICell cell)
        {
            // Creates a sheet named projectName plus the sheet number and fills rows 0–7 with the
            // title and test conditions. Row 8 gets twelve column headers, and the sheet is
            // returned. Sheet names must be unique in a workbook, so every call needs a new
            // sheet_i.
            ISheet sheet = workbook.CreateSheet(projectName + sheet_i);

            #region add
            // Rows 0–3 and columns 0–9 form one merged title cell; its text is set in the top-left
            // cell at row 0, column 0.
            sheet.AddMergedRegion(new CellRangeAddress(0, 3, 0, 9));
            row = sheet.CreateRow(0);
            cell = row.CreateCell(0);
            cell.SetCellValue(" PV  Test  Report ");
            // A new style and font are created on each call, so each continuation sheet adds one
            // more style and font to the workbook.
            ICellStyle cellStyle = workbook.CreateCellStyle();
            cellStyle.Alignment = HorizontalAlignment.Center;
            cellStyle.VerticalAlignment = VerticalAlignment.Center;//VerticalAlignment ---垂直
            IFont font = workbook.CreateFont();
            font.Boldweight = short.MaxValue;//字体--加粗
            cellStyle.SetFont(font);
            cell.CellStyle = cellStyle;
            // Each label row merges columns 1–4 for the first value and 6–9 for the second, with
            // the labels themselves in columns 0 and 5.
            sheet.AddMergedRegion(new CellRangeAddress(4, 4, 1, 4));
            sheet.AddMergedRegion(new CellRangeAddress(4, 4, 6, 9));
            row = sheet.CreateRow(4);
            cell = row.CreateCell(0);
            cell.SetCellValue("Test Date:");
            cell = row.CreateCell(1);
            // The test date is the fourth part of projectName split on underscores. A name with
            // fewer than four parts throws IndexOutOfRangeException, which reaches the caller's
            // outer catch and fails the export.
            cell.SetCellValue(projectName.Split(new char[] { '_' })[3]);//2015_1102-1-10are22-16-39-44
            cell = row.CreateCell(5);
            cell.SetCellValue("Regulation:");
            cell = row.CreateCell(6);
            cell.SetCellValue(lb_Specif + "    " + fillFctorName);


            sheet.AddMergedRegion(new CellRangeAddress(5, 5, 1, 4));
            sheet.AddMergedRegion(new CellRangeAddress(5, 5, 6, 9));
            row = sheet.CreateRow(5);
            cell = row.CreateCell(0);
            cell.SetCellValue("Test Point");
            cell = row.CreateCell(1);
            // Shows the caller's fileLen as given, not a count of the rows actually written.
            cell.SetCellValue(fileLen.ToString());
            cell = row.CreateCell(5);
            cell.SetCellValue("TestName：");
            cell = row.CreateCell(6);
            cell.SetCellValue(projectName);//单元格值

            sheet.AddMergedRegion(new CellRangeAddress(6, 6, 1, 4));
            sheet.AddMergedRegion(new CellRangeAddress(6, 6, 6, 9));
            row = sheet.CreateRow(6);
            cell = row.CreateCell(0);
            cell.SetCellValue("Irradiance:");
            cell = row.CreateCell(1);
            // Both values come from the caller: DataTableToExcel always passes 1000 for irradiance
            // and 25 or 50 for temperature.
            cell.SetCellValue("" + Irradiance + "W/m2");//单元格值
            cell = row.CreateCell(5);
            cell.SetCellValue("Temperature：");
            cell = row.CreateCell(6);
            cell.SetCellValue("" + Temperature + "\u00AD°C");//单元格值
            // Columns 1–9 are merged so the whole parameter summary fits in one wide cell.
            sheet.AddMergedRegion(new CellRangeAddress(7, 7, 1, 9));
            row = sheet.CreateRow(7);
            cell = row.CreateCell(0);
            cell.SetCellValue("Test Param:");
            cell = row.CreateCell(1);
            // string.Format uses the current culture here, so decimal separators in the summary
            // depend on the machine's settings.
            string text = string.Format("VMP={0}, IMP={1}, PMP={2},VOC={3}, ISC={4}", VMP, IMP, PMP, VOC, ISC);
            cell.SetCellValue(text);//单元格值

            // The header goes on row index 8. DataTableToExcel relies on this, starting its data
            // at index 9 and computing IDs as index minus 8.
            int indexStr = 7;
            //表头
            indexStr++;
            row = sheet.CreateRow(indexStr);
            cell = row.CreateCell(0);
            cell.SetCellValue("ID");//ID
            cell = row.CreateCell(1);
            cell.SetCellValue("Vmp (V)");
            cell = row.CreateCell(2);
            cell.SetCellValue("Imp (A)");
            cell = row.CreateCell(3);
            cell.SetCellValue("Pmp (W)");
            cell = row.CreateCell(4);
            cell.SetCellValue("VOC(V)");
            cell = row.CreateCell(5);
            cell.SetCellValue("ISC(A)");

            // Headers are matched to data only by position: DataTableToExcel's loop writes its
            // twelve values into columns 0–11 in a fixed order.
            cell = row.CreateCell(6);
            cell.SetCellValue("Volt(V)");
            cell = row.CreateCell(7);
            cell.SetCellValue("Current(A)");
            cell = row.CreateCell(8);
            cell.SetCellValue("Power(W)");

            cell = row.CreateCell(9);
            cell.SetCellValue("Irradiance(W/m2)");
            cell = row.CreateCell(10);
            cell.SetCellValue("Temperature(°C)");
            cell = row.CreateCell(11);
            cell.SetCellValue("MPPT Efficiency (%)");
            #endregion
            return sheet;
        }

        #endregion

        #endregion

        #region 动态数据导出

        /// <summary>
        /// Holds the workbook of the latest dynamic report. Each call that reaches the extension
        /// check with .csv replaces it, and it stays set after the method returns.
        /// </summary>
        private static IWorkbook workbookDynamics;
        /// <summary>
        /// 初始化保存文件（动态数据）
        /// </summary>
        public static void Init_DynamicsSaveFile(string projectName, int _TestRegul, double VMP, double IMP, double PMP, double VOC, double ISC
                   , int _FillFctor, string LinkTestFileName, int fileLen, int IRR_Id)
        {
            // The irradiance record is fetched before the dialog is shown. If the lookup returns
            // null, Irr_Name throws, and the outer catch shows the error in a message box.
            IRR_List_Object irrObj = PV_IRR_DBHelper.GetAll_IRR_ByIRR_ID(IRR_Id);
            // Writes a one-sheet report with only the title block and column header rows for a
            // dynamic test. Labels are chosen as in DataTableToExcel, but no temperature is
            // tracked, because row 6 shows the irradiance line name instead.
            string strSpecif = string.Empty;
            string FillFctorName = string.Empty;
            Language = Properties.Settings.Default.DefaultLanguage;
            if (_TestRegul == 0)
            {
                if (Language == "zh-CN")
                    strSpecif = "SANDIA标准法规";
                else if (Language == "zh-CHT")
                    strSpecif = "SANDIA标准法规";
                else if (Language == "en-US")
                    strSpecif = "SANDIA Basic";

                if (_FillFctor == 0)
                    FillFctorName = "Material: TF";
                else if (_FillFctor == 1)
                    FillFctorName = "Material: SCMC";
                else if (_FillFctor == 2)
                    FillFctorName = "Material: HEC";
            }
            else if (_TestRegul == 1)
            {
                if (Language == "zh-CN")
                    strSpecif = "EN50530标准法规";
                else if (Language == "zh-CHT")
                    strSpecif = "EN50530标准法规";
                else if (Language == "en-US")
                    strSpecif = "EN50530 Basic";

                if (_FillFctor == 0)
                    FillFctorName = "Material: TF";
                else if (_FillFctor == 1)
                    FillFctorName = "Material: CSI";
            }
            if (_TestRegul == 2)
            {
                if (Language == "zh-CN")
                    strSpecif = "用户自定义法规";
                else if (Language == "zh-CHT")
                    strSpecif = "用户自定义法规";
                else if (Language == "en-US")
                    strSpecif = " User defined regulations";
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "csv";
            sfd.Filter = "csv File|*.csv";
            // The suggested name adds hour, minute and second after the date, so repeated exports
            // on one day get distinct names.
            sfd.FileName = string.Format(DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + "PV_TestReport");
            sfd.ShowDialog();
            string strPath = sfd.FileName;
            // As in the static export, cancelling ends the method with no message.
            if (!System.IO.Path.IsPathRooted(strPath)) return; //被点了取消
            if (strPath != "")
            {
                try
                {
                    string fileExt = Path.GetExtension(strPath).ToLower();
                    // Any other extension returns with no message and leaves workbookDynamics
                    // holding the previous workbook.
                    if (fileExt == ".csv")
                    { workbookDynamics = new HSSFWorkbook(); }
                    else { return; }

                    // Only one sheet is created, named by projectName alone, since no data rows
                    // are added that could need a continuation sheet.
                    ISheet sheetDataDay = workbookDynamics.CreateSheet(projectName);

                    #region add
                    sheetDataDay.AddMergedRegion(new CellRangeAddress(0, 3, 0, 9));
                    IRow row = sheetDataDay.CreateRow(0);
                    ICell cell = row.CreateCell(0);
                    // Unlike the static report, the title also carries projectName.
                    cell.SetCellValue(projectName + " PV  Dynamics  Test  Report ");
                    ICellStyle cellStyle = workbookDynamics.CreateCellStyle();
                    cellStyle.Alignment = HorizontalAlignment.Center;
                    cellStyle.VerticalAlignment = VerticalAlignment.Center;//VerticalAlignment ---垂直
                    IFont font = workbookDynamics.CreateFont();
                    font.Boldweight = short.MaxValue;//字体--加粗
                    cellStyle.SetFont(font);
                    cell.CellStyle = cellStyle;
                    sheetDataDay.AddMergedRegion(new CellRangeAddress(4, 4, 1, 4));
                    sheetDataDay.AddMergedRegion(new CellRangeAddress(4, 4, 6, 9));
                    row = sheetDataDay.CreateRow(4);
                    cell = row.CreateCell(0);
                    cell.SetCellValue("Test Date:");
                    cell = row.CreateCell(1);
                    // As in the static report, the fourth "_" part of the name is used; fewer
                    // parts throw, and the outer catch shows the error in a message box.
                    cell.SetCellValue(projectName.Split(new char[] { '_' })[3]);//2015_1102-1-10are22-16-39-44
                    cell = row.CreateCell(5);
                    cell.SetCellValue("Regulation:");
                    cell = row.CreateCell(6);
                    cell.SetCellValue(strSpecif + "    " + FillFctorName);
                    sheetDataDay.AddMergedRegion(new CellRangeAddress(5, 5, 1, 4));
                    sheetDataDay.AddMergedRegion(new CellRangeAddress(5, 5, 6, 9));
                    row = sheetDataDay.CreateRow(5);
                    cell = row.CreateCell(0);
                    cell.SetCellValue("Test Point");
                    cell = row.CreateCell(1);
                    cell.SetCellValue(fileLen.ToString());
                    cell = row.CreateCell(5);
                    cell.SetCellValue("TestName：");
                    cell = row.CreateCell(6);
                    cell.SetCellValue(projectName);//单元格值
                    sheetDataDay.AddMergedRegion(new CellRangeAddress(6, 6, 1, 4));
                    sheetDataDay.AddMergedRegion(new CellRangeAddress(6, 6, 6, 9));
                    row = sheetDataDay.CreateRow(6);
                    cell = row.CreateCell(0);
                    // Row 6 shows the name from the irradiance record fetched at the start, in
                    // place of the irradiance and temperature values of the static report.
                    cell.SetCellValue("IRR Line:");
                    cell = row.CreateCell(1);
                    cell.SetCellValue(irrObj.Irr_Name);//单元格值

                    sheetDataDay.AddMergedRegion(new CellRangeAddress(7, 7, 1, 9));
                    row = sheetDataDay.CreateRow(7);
                    cell = row.CreateCell(0);
                    cell.SetCellValue(" Static Test Param:");
                    cell = row.CreateCell(1);
                    string text = string.Format("VMP={0}, IMP={1}, PMP={2},VOC={3}, ISC={4}", VMP, IMP, PMP, VOC, ISC);
                    cell.SetCellValue(text);//单元格值

                    // The header sits at index 8, as in the static layout, but has eleven columns;
                    // no MPPT efficiency column is written.
                    int indexStr = 7;
                    //表头
                    indexStr++;
                    row = sheetDataDay.CreateRow(indexStr);
                    cell = row.CreateCell(0);
                    cell.SetCellValue("ID");//ID
                    cell = row.CreateCell(1);
                    cell.SetCellValue("Vmp (V)");
                    cell = row.CreateCell(2);
                    cell.SetCellValue("Imp (A)");
                    cell = row.CreateCell(3);
                    cell.SetCellValue("Pmp (W)");
                    cell = row.CreateCell(4);
                    cell.SetCellValue("VOC(V)");
                    cell = row.CreateCell(5);
                    cell.SetCellValue("ISC(A)");

                    cell = row.CreateCell(6);
                    cell.SetCellValue("Volt(V)");
                    cell = row.CreateCell(7);
                    cell.SetCellValue("Current(A)");
                    cell = row.CreateCell(8);
                    cell.SetCellValue("Power(W)");

                    cell = row.CreateCell(9);
                    cell.SetCellValue("Irradiance(W/m2)");
                    cell = row.CreateCell(10);
                    cell.SetCellValue("Temperature(°C)");

                    #endregion

                    // The saved file holds only the header rows built above; FileMode.Create below
                    // overwrites any file with the chosen name.
                    var ms = new MemoryStream();
                    workbookDynamics.Write(ms);
                    byte[] bt = ms.ToArray();
                    using (var fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write))
                    {
                        fs.Write(bt, 0, bt.Length);
                        fs.Flush();
                    }

                }
                catch (Exception ex)
                {
                    // This path has no success message and does not open the file automatically; a
                    // failure is reported only by this message.
                    MessageBox.Show("Error exporting file, file may be open！\n" + ex.Message);
                }
            }



        }
        #endregion
    }
    #endregion
}
