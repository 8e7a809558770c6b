/*
 * Loads tabular data into a DataTable from a delimited text file or from the first sheet of an
 * Excel file. ImportFromExcel tries the Jet and ACE OLE DB providers through GetDataSet and falls
 * back to ExcelDataReader through GetDataSetByReader, then trims blank trailing rows with
 * RemoveNullRows. Failures return null with a localized message in errormessage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using BelviFen.Language;

namespace BelviFen.Global.Utilities
{
    public class ImportBase
    {
        /// <summary>
        /// 导入数据文件
        /// </summary>
        /// <param name="fileName">数据文件物理路径</param>
        /// <param name="splitstr">指定的分割符</param>
        /// <returns>导入成功返回数据集</returns>
        public static DataTable ImportText(string fileName, string splitstr, out string errormessage,Encoding _enco=null)
        {
            errormessage = string.Empty;
            if (!File.Exists(fileName))
            {
                errormessage = Language.Language.GetLanguageRes().GetString("FileNotExists", "");
                return null;
            }

            // Files over 100 MiB (104,857,600 bytes) are refused with the same message as an
            // unreadable file.
            if ((new FileInfo(fileName)).Length > 100 * 1024 * 1024)
            {
                errormessage = string.Format(Language.Language.GetLanguageRes().GetString("OperFileError", ""), fileName);
                return null;
            }
            //防止用记事本直接打开,调用读取数据冲突
            byte[] h = new byte[0];
            // Reading the first four bytes both checks that the file can be opened and supplies
            // the byte-order mark. A file shorter than four bytes yields an empty table with no
            // error.
            try { h = new BinaryReader(File.OpenRead(fileName)).ReadBytes(4); }
            catch
            {
                errormessage = string.Format(Language.Language.GetLanguageRes().GetString("OperFileError", ""), fileName);
                return null;
            }

            if (h == null || h.Length < 4)
                return new DataTable();
            Encoding enco = Encoding.Default;
            if (_enco == null)
            {
                //2.确定编码格式
                if (h[0] >= 0xef)
                {
                    // Without an explicit encoding, a byte-order mark picks the encoding: EF BB
                    // for UTF-8, FE FF for big-endian UTF-16 and FF FE for little-endian UTF-16.
                    // Anything else keeps Encoding.Default.
                    if (h[0] == 0xef && h[1] == 0xbb)
                    {
                        enco = Encoding.UTF8;
                    }
                    else if (h[0] == 0xfe && h[1] == 0xff)
                    {
                        enco = Encoding.BigEndianUnicode;
                    }
                    else if (h[0] == 0xff && h[1] == 0xfe)
                    {
                        enco = Encoding.Unicode;
                    }
                } 
            }
            else
            {
                enco = _enco;
            }
            using (StreamReader sr = new StreamReader(File.OpenRead(fileName), enco))
            {

                string sline = sr.ReadLine();
                // The separator is escaped so it is matched literally; for example, "|" splits on
                // the pipe character instead of acting as regex alternation.
                splitstr = Regex.Escape(splitstr);
                string[] sarr = null;
                sarr = Regex.Split(sline, splitstr, RegexOptions.IgnoreCase);

                //取第一行生成table列
                DataTable dt = new DataTable();
                // The column count comes from the first line, and columns are named "1", "2", and
                // so on; for example, a first line "a,b,c" gives three columns.
                for (int i = 0, j = sarr.Length; i < j; i++)
                {
                    dt.Columns.Add((i + 1).ToString());
                }

                while (sline != null)
                {
                    sarr = Regex.Split(sline, splitstr, RegexOptions.IgnoreCase);
                    // Reading stops, without error, at the first line with more fields than
                    // columns. A line with fewer fields leaves its remaining cells DBNull, so
                    // "x,y" gives x, y and DBNull. The first line is itself stored as a data row,
                    // and each value is trimmed.
                    if (sarr.Length > dt.Columns.Count)
                    {
                        break;
                    }
                    DataRow dr = dt.NewRow();
                    for (int i = 0, j = sarr.Length; i < j; i++)
                    {
                        dr[i] = sarr[i].Trim();
                    }
                    dt.Rows.Add(dr);
                    sline = sr.ReadLine();
                }
                sr.Close();
                return dt;

            }
        }

        ///<summary>
        /// 读取Excel
        ///</summary>
        /// 
        protected static DataTable GetDataSet(string connStr, out string errormessage)
        {
            // Opens the OLE DB connection, lists the tables of type Table and reads all rows of
            // the first one listed. Any failure, including a file with no listed tables, returns
            // null with the unformatted OperFileError text, which ImportFromExcel then formats
            // with the file name.
            DataSet ds = new DataSet();
            errormessage = string.Empty;
            using (OleDbConnection Conn = new OleDbConnection(connStr))
            {
                try
                {
                    Conn.Open();
                    DataTable schemaTable = Conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "Table" });
                    string[] tablePara = new string[schemaTable.Rows.Count];
                    for (int i = 0, j = schemaTable.Rows.Count; i < j; i++)
                    {
                        tablePara[i] = schemaTable.Rows[i]["TABLE_NAME"].ToString();
                    }
                    OleDbDataAdapter oada = new OleDbDataAdapter(string.Format("select * from [{0}]", tablePara[0]), Conn);
                    oada.Fill(ds);
                    oada.Dispose();
                }
                catch
                {
                    errormessage = Language.Language.GetLanguageRes().GetString("OperFileError", "");
                    return null;
                }
                finally
                {
                    Conn.Close();
                    Conn.Dispose();
                }
            }

            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
                return null;
        }

        public static DataTable ImportFromExcel(string fileName, out string errormessage)
        {
            errormessage = string.Empty;
            if (!File.Exists(fileName))
            {
                errormessage = Language.Language.GetLanguageRes().GetString("FileNotExists", "");
                return null;
            }

            DataTable dtResult = null;

            List<string> lstTryConnectionString = new List<string>();
            // HDR=No makes the first sheet row data instead of headers, and IMEX=1 reads mixed
            // columns as text. Jet 4.0 is tried before ACE 12.0.
            lstTryConnectionString.Add("Provider = Microsoft.Jet.OLEDB.4.0; Data Source = " + fileName + @";Extended Properties=""Excel 8.0;HDR=No;IMEX=1;""");
            lstTryConnectionString.Add("Provider = Microsoft.ACE.OLEDB.12.0 ; Data Source = " + fileName + @";Extended Properties=""Excel 12.0;HDR=No;IMEX=1;""");

            // Mono does not implement OleDb (even a created OleDbConnection throws when finalized).
            if (Type.GetType("Mono.Runtime") != null)
            {
                lstTryConnectionString.Clear();
            }
            foreach (string tryConnectionStr in lstTryConnectionString)
            {
                dtResult = GetDataSet(tryConnectionStr, out errormessage);
                if (!string.IsNullOrEmpty(errormessage))
                {
                    errormessage = string.Format(errormessage, fileName);
                }
                // The first provider that returns rows wins, and its trailing blank rows are
                // removed. Any attempt that succeeds resets errormessage to empty.
                if (dtResult != null && dtResult.Rows.Count>0){
                    RemoveNullRows(ref dtResult);
                    break;
                }
            }
            // Mono has no Jet/ACE OLE DB providers: read the first sheet with ExcelDataReader instead.
            if (dtResult == null)
            {
                // The reader fallback runs only when every provider attempt returned null, not
                // when one returned an empty table. Its own errormessage replaces the earlier one.
                dtResult = GetDataSetByReader(fileName, out errormessage);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    RemoveNullRows(ref dtResult);
                }
            }
            return dtResult;
        }

        /// <summary>
        /// 读取Excel(.xls/.xlsx)第一个工作表, 同 HDR=No;IMEX=1: 所有行, 文本值
        /// </summary>
        protected static DataTable GetDataSetByReader(string fileName, out string errormessage)
        {
            errormessage = string.Empty;
            try
            {
                // FileShare.ReadWrite lets the file be read while another program has it open for
                // writing. Only the first sheet is read, since NextResult is never called.
                using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (ExcelDataReader.IExcelDataReader reader = ExcelDataReader.ExcelReaderFactory.CreateReader(fs))
                {
                    DataTable dt = new DataTable();
                    while (reader.Read())
                    {
                        // Columns F1, F2, and so on are added as wider rows appear, so earlier
                        // short rows keep DBNull in the later columns. Every non-null value is
                        // stored as its string form.
                        while (dt.Columns.Count < reader.FieldCount)
                        {
                            dt.Columns.Add("F" + (dt.Columns.Count + 1));
                        }
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            object value = reader.GetValue(i);
                            dr[i] = value == null ? (object)DBNull.Value : value.ToString();
                        }
                        dt.Rows.Add(dr);
                    }
                    return dt;
                }
            }
            catch
            {
                errormessage = string.Format(Language.Language.GetLanguageRes().GetString("OperFileError", ""), fileName);
                return null;
            }
        }

        /// <summary>
        /// 移除表最末尾的空行（整行都是null）
        /// </summary>
        /// <param name="dt"></param>
        private static void RemoveNullRows(ref DataTable dt)
        {
          
            // Scans from the last row upward and stops at the first row with any non-blank cell.
            // DBNull prints as an empty string, so it counts as blank; for example, 10 rows whose
            // last 2 are empty leave 8.
            for (int i = dt.Rows.Count - 1; i >= 0; --i)
            {
             
                for (int j = 0; j < dt.Columns.Count; ++j)
                { 
                    object value = dt.Rows[i][j];
                    if (value != null && !string.IsNullOrWhiteSpace(value.ToString()))
                    {
                        return;
                    }
                }
                dt.Rows.RemoveAt(i);
            }
        }
    }
}
