/*
 * Writes a DataTable out as delimited text or as an .xls workbook built with NPOI, and provides
 * helpers that end an Excel process and test whether Excel is registered. ExcelConfig supplies the
 * rows-per-sheet limit. ExportExcelXls calls its CalculatePages first, which may raise that limit
 * so that the data fits in at most 255 sheets.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using BelviFen.Language;
using BelviFen.Global.Core;
using BelviFen.Log;

namespace BelviFen.Global.Utilities
{
    public class ExportBase
    {
        /// <summary>
        /// Used by KillExcel to map an Excel window handle to the id of the process that owns it.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int proecessId);

        ///<summary>
        /// 导出Txt
        ///</summary>
        public static bool ExportData(DataTable table, string FilePath, string Separator, bool ShowTitle, Encoding encode = null)
        {
            // Writes a header of column captions when ShowTitle is set, then one line per row,
            // with fields joined by Separator and lines ended by CRLF; values are ToString()
            // output with no quoting. An existing file is deleted first, and any I/O error is
            // logged and gives false.
            encode = encode ?? Encoding.UTF8;
            bool flag = true;
            StringBuilder data = new StringBuilder();
            if (ShowTitle)
            {
                string str = string.Empty;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    if (i == 0)
                        str = table.Columns[i].Caption;
                    else
                        str += Separator + table.Columns[i].Caption;
                }
                data.Append(str + "\r\n");
            }

            foreach (DataRow dr in table.Rows)
            {
                string str = string.Empty;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    if (i == 0)
                        str = dr[i].ToString();
                    else
                        str += Separator + dr[i].ToString();
                }

                data.Append(str + "\r\n");
            }

            try
            {
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }
                File.WriteAllText(FilePath, data.ToString(), encode);
            }
            catch (Exception ex)
            {
                flag = false;
                LogHelper.Error(ex.Message, null);
            }

            return flag;
        }

        ///<summary>
        /// 导出Excel 97-2003 (.xls), 每页最多 config.PageRowNum 行, 有密码时加密
        ///</summary>
        public static Tuple<bool, string> ExportExcelXls(DataTable table, string FilePath, ExcelConfig config, string password)
        {
            config = config ?? new ExcelConfig();
            // NPOI writes .xls without encryption, so a password to open cannot be honoured.
            if (!string.IsNullOrEmpty(password))
            {
                // The check happens before any workbook is built, so with a password nothing is
                // written and the tuple carries the localized message.
                return new Tuple<bool, string>(false, Language.Language.GetLanguageRes().GetString("XlsPasswordNotSupported", "A password to open cannot be set on an .xls file here; export to .xlsx instead."));
            }
            try
            {
                NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
                // CalculatePages may enlarge PageRowNum. PageCount is 0 for an empty table or for
                // more than 65535*255 rows, and Math.Max then still writes one sheet. For example,
                // 120,000 rows at the default 50,000 per sheet give 3 sheets, with the third
                // holding rows 100,000 to 119,999.
                config.CalculatePages(table.Rows.Count);
                int pages = Math.Max(config.PageCount, 1);
                for (int p = 0; p < pages; p++)
                {
                    NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet" + (p + 1));
                    NPOI.SS.UserModel.IRow title = sheet.CreateRow(0);
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        title.CreateCell(c).SetCellValue(table.Columns[c].Caption);
                    }
                    int first = p * config.PageRowNum;
                    for (int r = first; r < table.Rows.Count && r < first + config.PageRowNum; r++)
                    {
                        // Sheet row 0 holds the captions, so table row r lands on sheet row r -
                        // first + 1. Every cell is written as text, with DBNull and null written
                        // as empty.
                        NPOI.SS.UserModel.IRow row = sheet.CreateRow(r - first + 1);
                        for (int c = 0; c < table.Columns.Count; c++)
                        {
                            object value = table.Rows[r][c];
                            row.CreateCell(c).SetCellValue(CheckDataRangeIsNull(value) ? string.Empty : value.ToString());
                        }
                    }
                }
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }
                using (FileStream fs = File.Create(FilePath))
                {
                    book.Write(fs);
                }
                return new Tuple<bool, string>(true, string.Empty);
            }
            catch (Exception ex)
            {
                // Errors from building or writing the workbook are logged and returned as the
                // message in the tuple's second item.
                LogHelper.Error(ex.Message, ex);
                return new Tuple<bool, string>(false, ex.Message);
            }
        }

        private static bool CheckDataRangeIsNull(object value)
        {
            return (value is DBNull) || (value == null);
        }

        /// <summary>
        /// Finds the process that owns Excel's main window and kills it outright, without saving or
        /// quitting.
        /// </summary>
        public static void KillExcel(Excel.Application excel)
        {
            IntPtr tempint = new System.IntPtr(excel.Hwnd);
            int id = 0;
            GetWindowThreadProcessId(tempint, out id);
            Process myproc = Process.GetProcessById(id);
            myproc.Kill();
        }

        public static bool CheckExcelInstalled()
        {
            try
            {
                // True when the Excel.Application ProgID is registered; this does not start Excel.
                return Type.GetTypeFromProgID("Excel.Application") != null;
            }
            catch (NotImplementedException)
            {
                // Mono has no COM ProgIDs: no Excel here.
                return false;
            }
        }
    }

    /// <summary>
    /// Holds style settings together with the paging state used by the .xls export.
    /// </summary>
    public class ExcelConfig
    {
        public int Title_Font_Size = 10;
        public int Cell_Font_Size = 8;
        public bool Title_Font_Bold = false;
        public int Cell_Width = 10;
        public bool Cell_Font_Bold = false;
        public int Title_Font_Color;
        public int Cell_Font_Color;
        public int Title_Interior_Color = 19;
        public int Cell_Interior_Color;

        public ExcelConfig()
        {
        }

        public void Set_ExcelConfig(bool Title_Font_Bold, bool Cell_Font_Bold, int Title_Font_Size, int Cell_Font_Size, int Title_Font_Color,
                                        int Cell_Width, int Cell_Font_Color, int Title_Interior_Color, int Cell_Interior_Color)
        {
            this.Title_Font_Bold = Title_Font_Bold;
            this.Title_Font_Color = Title_Font_Color;
            this.Title_Font_Size = Title_Font_Size;
            this.Title_Interior_Color = Title_Interior_Color;
            this.Cell_Width = Cell_Width;

            this.Cell_Font_Bold = Cell_Font_Bold;
            this.Cell_Font_Color = Cell_Font_Color;
            this.Cell_Font_Size = Cell_Font_Size;
            this.Cell_Interior_Color = Cell_Interior_Color;

        }
        private int pageRowNum = 50000;
        /// <summary>
        /// 一页内的最大行数
        /// </summary>
        public int PageRowNum
        {
            get
            {
                return pageRowNum;
            }
            set
            {
                // Values are clamped to 200..65535, so 65535 data rows plus the title row fill an
                // .xls sheet's 65,536 rows. For example, setting 100 stores 200.
                if (value > 65535)
                {
                    value = 65535;
                }
                if (value < 200)
                {
                    value = 200;
                }
                pageRowNum = value;
            }
        }


        /// <summary>
        /// Excel文件总页数
        /// </summary>
        public int PageCount { get; private set; }

        /// <summary>
        /// Sets PageCount for totalRows. When the rows would need more than 255 sheets, it raises
        /// pageRowNum to ceil(totalRows/255), bypassing the setter's clamp. For example, 10,000,000
        /// rows at 200 per sheet give 10,000,000/255 ≈ 39215.7 &gt; 200, so pageRowNum becomes
        /// 39216 and PageCount is ceil(10,000,000/39216) = 255. The upper bound of 65535*255 keeps
        /// the raised value at most 65535.
        /// </summary>
        public void CalculatePages(int totalRows)
        {
            if (totalRows < 1 || totalRows > 65535 * 255)
            {
                PageCount = 0;
                return;
            }
            //1 保证最大页数不超过255页
            if (totalRows / 255f > pageRowNum)
            {
                pageRowNum = (int)Math.Ceiling(totalRows / 255f);
            }

            //2 计算页数
            PageCount = (int)Math.Ceiling((double)totalRows / pageRowNum);
        }
    }
}
