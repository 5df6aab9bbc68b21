/*
 * Writes measurement lists to new .xls workbooks and reads waveform steps from a workbook into a
 * ListView, using NPOI. Both exporters build a single "Data" sheet with a title row through
 * NewSheet, fill one row per record from row 1 on, and pass the workbook to SaveWorkbook, which
 * returns the written path. The importer runs on the UI thread and pumps messages while it reads,
 * so the progress bar and label repaint.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// Excel 导入导出（NPOI）。导出文件存放在程序目录的 excelExport 文件夹，按时间命名。
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// 导出测试数据：序号、电压、电流、功率、时间
        /// </summary>
        public static string SaveDataTableToExcel2(List<MainDataEnty> list)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = NewSheet(workbook, "No.", "Voltage(V)", "Current(A)", "Power(W)", "Time");
            for (int i = 0; i < list.Count; i++)
            {
                // Row 0 holds the titles, so record 0 goes to row 1.
                IRow row = sheet.CreateRow(i + 1);
                row.CreateCell(0).SetCellValue(list[i].Id);
                row.CreateCell(1).SetCellValue(list[i].VolData);
                row.CreateCell(2).SetCellValue(list[i].CurrData);
                row.CreateCell(3).SetCellValue(list[i].PwrData);
                // The time is stored as text with milliseconds, so Excel sees a string, not a date
                // cell.
                row.CreateCell(4).SetCellValue(list[i].RecTime.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
            return SaveWorkbook(workbook);
        }

        /// <summary>
        /// 导出 PV 曲线：电压、电流、功率
        /// </summary>
        public static string Save_PV_DataTableToExcel(List<float> volt, List<float> curr)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = NewSheet(workbook, "Voltage(V)", "Current(A)", "Power(W)");
            // Stops at the shorter list: 5 voltages and 3 currents give 3 data rows.
            for (int i = 0; i < volt.Count && i < curr.Count; i++)
            {
                IRow row = sheet.CreateRow(i + 1);
                row.CreateCell(0).SetCellValue(volt[i]);
                row.CreateCell(1).SetCellValue(curr[i]);
                // Power is computed, not read: 12.5 V times 2 A is written as 25 W.
                row.CreateCell(2).SetCellValue(volt[i] * curr[i]);
            }
            return SaveWorkbook(workbook);
        }

        /// <summary>
        /// 导入波形工步（.xls/.xlsx 首个工作表，首行为标题）：每行 序号、工步名称、工步参数、类型(ItemTag)，
        /// 按编辑器列表的列追加到 listView，序号从 subCount 续编
        /// </summary>
        public static void ReadExcelToDataTable(ListView listView, ProgressBar bar, Label label, ref int subCount)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel(*.xls;*.xlsx)|*.xls;*.xlsx";
            // Cancelling returns before the list, progress bar or counter is touched.
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            IWorkbook workbook;
            using (FileStream fs = File.OpenRead(dialog.FileName))
            {
                // WorkbookFactory handles both .xls and .xlsx content. The file stream is closed
                // once the workbook is loaded.
                workbook = WorkbookFactory.Create(fs);
            }
            ISheet sheet = workbook.GetSheetAt(0);
            // LastRowNum is the zero-based index of the last row, so a sheet with only a title row
            // gives 0. Math.Max keeps the bar's maximum at least 1.
            bar.Maximum = Math.Max(1, sheet.LastRowNum);
            for (int i = 1; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                // Rows with no type cell are skipped but still advance the progress. When the type
                // cell exists, cells 1 and 2 must exist too, or ToString throws.
                if (row != null && row.GetCell(3) != null)
                {
                    ListViewItem item = new ListViewItem(subCount.ToString());
                    item.SubItems.Add(row.GetCell(1).ToString());
                    item.SubItems.Add(row.GetCell(2).ToString());
                    // The type cell's text must parse as an int. A FormatException ends the
                    // import, and the rows already added stay in the list.
                    item.Tag = int.Parse(row.GetCell(3).ToString());
                    listView.Items.Add(item);
                    // Because subCount is passed by ref, numbering continues for the caller:
                    // starting at 5 with three rows yields 5, 6 and 7, and the caller then holds
                    // 8.
                    subCount++;
                }
                bar.Value = i;
                label.Text = i + "/" + sheet.LastRowNum;
                Application.DoEvents();
            }
        }

        static ISheet NewSheet(HSSFWorkbook workbook, params string[] titles)
        {
            ISheet sheet = workbook.CreateSheet("Data");
            IRow head = sheet.CreateRow(0);
            for (int i = 0; i < titles.Length; i++)
                head.CreateCell(i).SetCellValue(titles[i]);
            return sheet;
        }

        static string SaveWorkbook(HSSFWorkbook workbook)
        {
            // Environment.CurrentDirectory is the process working directory, so the folder follows
            // wherever the program was started from.
            string dir = Path.Combine(Environment.CurrentDirectory, "excelExport");
            Directory.CreateDirectory(dir);
            // File names are unique only to the millisecond. A second export within the same
            // millisecond overwrites the first through FileMode.Create.
            string file = Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd-HHmmssfff") + ".xls");
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                workbook.Write(fs);
            }
            return file;
        }
    }
}
