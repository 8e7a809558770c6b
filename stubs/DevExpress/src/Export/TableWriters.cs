// Stands in for the DevExpress export engine (DevExpress.XtraPrinting export): plain writers that
// put a table of captions and rows into csv/text and xlsx files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;

namespace DevExpress.XtraPrinting
{
    /// <summary>What an export writes: a title, the column captions and the rows' values.</summary>
    public class ExportTable
    {
        public string Title { get; set; } = "";
        public List<string> Headers { get; } = new List<string>();
        public List<List<object>> Rows { get; } = new List<List<object>>();

        internal static bool IsNumber(object v) { return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float; }

        internal static string Text(object v)
        {
            if (v == null) return "";
            if (v is IFormattable f) return f.ToString(null, CultureInfo.CurrentCulture);
            return v.ToString();
        }
    }

    static class TextTableWriter
    {
        public static void Write(ExportTable table, string path, string separator)
        {
            using (var w = new StreamWriter(path, false, new UTF8Encoding(true)))
            {
                w.WriteLine(string.Join(separator, table.Headers.Select(h => Quote(h, separator))));
                foreach (var row in table.Rows) w.WriteLine(string.Join(separator, row.Select(v => Quote(ExportTable.Text(v), separator))));
            }
        }

        static string Quote(string s, string separator)
        {
            if (s.Contains(separator) || s.Contains("\"") || s.Contains("\n") || s.Contains("\r"))
                return "\"" + s.Replace("\"", "\"\"") + "\"";
            return s;
        }
    }

    /// <summary>Writes one worksheet of an Office Open XML workbook.</summary>
    static class XlsxWriter
    {
        public static void Write(ExportTable table, Stream stream, string sheetName)
        {
            sheetName = SheetName(sheetName);
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                Entry(zip, "[Content_Types].xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                    "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Entry(zip, "_rels/.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Entry(zip, "xl/workbook.xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                    "<sheets><sheet name=\"" + SecurityElement.Escape(sheetName) + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Entry(zip, "xl/_rels/workbook.xml.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
                Row(sb, 1, table.Headers.Cast<object>().ToList());
                for (int r = 0; r < table.Rows.Count; r++) Row(sb, r + 2, table.Rows[r]);
                sb.Append("</sheetData></worksheet>");
                Entry(zip, "xl/worksheets/sheet1.xml", sb.ToString());
            }
        }

        static void Row(StringBuilder sb, int number, List<object> values)
        {
            sb.Append("<row r=\"").Append(number).Append("\">");
            for (int c = 0; c < values.Count; c++)
            {
                string reference = Column(c) + number;
                object v = values[c];
                if (v == null) continue;
                if (ExportTable.IsNumber(v))
                    sb.Append("<c r=\"").Append(reference).Append("\"><v>").Append(Convert.ToString(v, CultureInfo.InvariantCulture)).Append("</v></c>");
                else
                    sb.Append("<c r=\"").Append(reference).Append("\" t=\"inlineStr\"><is><t xml:space=\"preserve\">").Append(SecurityElement.Escape(ExportTable.Text(v))).Append("</t></is></c>");
            }
            sb.Append("</row>");
        }

        static string Column(int index)
        {
            string s = "";
            for (index++; index > 0; index = (index - 1) / 26) s = (char)('A' + (index - 1) % 26) + s;
            return s;
        }

        internal static string SheetName(string name)
        {
            name = new string((name ?? "").Where(ch => "[]:*?/\\".IndexOf(ch) < 0).ToArray()).Trim();
            if (name.Length == 0) name = "Sheet";
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }

        static void Entry(ZipArchive zip, string name, string content)
        {
            using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(content);
        }
    }
}
