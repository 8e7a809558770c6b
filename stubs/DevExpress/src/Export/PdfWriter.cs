// Stands in for the DevExpress PDF export (DevExpress.XtraPrinting): a plain writer that lays a
// table out as text on landscape A4 pages in Helvetica, with an optional open password (PDF
// standard security handler, revision 2, RC4).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DevExpress.XtraPrinting
{
    static class PdfWriter
    {
        const float PageWidth = 842, PageHeight = 595, Margin = 30, FontSize = 8, RowHeight = 12;

        static readonly byte[] Padding = {
            0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
            0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A };

        /// <summary>
        /// The open password gives 40-bit RC4 (revision 2, a five-byte key) in this stub, and no
        /// separate permissions password can be set; DevExpress's password security offers 128-bit
        /// RC4 and AES encryption levels instead.
        /// </summary>
        public static void Write(ExportTable table, Stream output, string openPassword)
        {
            var pages = Layout(table);
            var objects = new List<byte[]>(); // object n is objects[n - 1]
            int fontObj = 3, boldObj = 4, firstPage = 5;
            var kids = string.Join(" ", pages.Select((p, i) => (firstPage + 2 * i) + " 0 R"));
            objects.Add(Ascii("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Ascii("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            // Only the standard Helvetica fonts are referenced, with nothing embedded, and text
            // goes out one byte per character, with characters past 255 written as '?'. DevExpress
            // embeds the document's fonts by default and keeps such text.
            objects.Add(Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            objects.Add(Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"));

            byte[] id = Guid.NewGuid().ToByteArray();
            byte[] key = null;
            string encrypt = "";
            if (!string.IsNullOrEmpty(openPassword))
            {
                byte[] user = Pad(openPassword);
                byte[] o = Rc4(Md5(user).Take(5).ToArray(), user);
                const int p = -4;
                key = Md5(user.Concat(o).Concat(BitConverter.GetBytes(p)).Concat(id).ToArray()).Take(5).ToArray();
                byte[] u = Rc4(key, Padding);
                encrypt = "<< /Filter /Standard /V 1 /R 2 /O <" + Hex(o) + "> /U <" + Hex(u) + "> /P " + p + " >>";
            }

            for (int i = 0; i < pages.Count; i++)
            {
                int pageObj = firstPage + 2 * i, contentObj = pageObj + 1;
                objects.Add(Ascii("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + F(PageWidth) + " " + F(PageHeight) + "] /Resources << /Font << /F1 " + fontObj + " 0 R /F2 " + boldObj + " 0 R >> >> /Contents " + contentObj + " 0 R >>"));
                byte[] content = pages[i];
                if (key != null) content = Rc4(ObjectKey(key, contentObj), content);
                var stream = new MemoryStream();
                var head = Ascii("<< /Length " + content.Length + " >>\nstream\n");
                stream.Write(head, 0, head.Length);
                stream.Write(content, 0, content.Length);
                var tail = Ascii("\nendstream");
                stream.Write(tail, 0, tail.Length);
                objects.Add(stream.ToArray());
            }
            if (key != null) objects.Add(Ascii(encrypt));

            var offsets = new List<long>();
            var header = new byte[] { (byte)'%', (byte)'P', (byte)'D', (byte)'F', (byte)'-', (byte)'1', (byte)'.', (byte)'4', (byte)'\n', (byte)'%', 0xE2, 0xE3, 0xCF, 0xD3, (byte)'\n' };
            long position = 0;
            Action<byte[]> put = b => { output.Write(b, 0, b.Length); position += b.Length; };
            put(header);
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(position);
                put(Ascii((i + 1) + " 0 obj\n"));
                put(objects[i]);
                put(Ascii("\nendobj\n"));
            }
            long xref = position;
            var sb = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var off in offsets) sb.Append(off.ToString("0000000000")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R /ID [<" + Hex(id) + "><" + Hex(id) + ">]");
            if (key != null) sb.Append(" /Encrypt " + objects.Count + " 0 R");
            sb.Append(" >>\nstartxref\n" + xref + "\n%%EOF\n");
            put(Ascii(sb.ToString()));
        }

        /// <summary>The content stream of each page: title, captions and as many rows as fit.</summary>
        static List<byte[]> Layout(ExportTable table)
        {
            int columns = Math.Max(1, table.Headers.Count);
            var lengths = new float[columns];
            for (int c = 0; c < columns; c++)
            {
                float len = c < table.Headers.Count ? table.Headers[c].Length : 1;
                foreach (var row in table.Rows.Take(200)) if (c < row.Count) len = Math.Max(len, ExportTable.Text(row[c]).Length);
                lengths[c] = Math.Max(3, Math.Min(40, len));
            }
            float total = lengths.Sum(), usable = PageWidth - 2 * Margin;
            var widths = lengths.Select(l => l / total * usable).ToArray();

            var pages = new List<byte[]>();
            // The table is written as plain text lines, with each cell cut to its column width and
            // ended with "~". DevExpress instead exports the pages of the printed document as laid
            // out.
            int rowsPerPage = (int)((PageHeight - 2 * Margin - 2 * RowHeight - 8) / RowHeight);
            int index = 0;
            do
            {
                var sb = new StringBuilder();
                float y = PageHeight - Margin - RowHeight;
                if (pages.Count == 0 && !string.IsNullOrEmpty(table.Title)) Text(sb, "F2", 12, Margin, y, table.Title);
                y -= RowHeight + 8;
                Line(sb, "F2", y, widths, table.Headers.Cast<object>().ToList());
                sb.Append(F(Margin) + " " + F(y - 3) + " m " + F(PageWidth - Margin) + " " + F(y - 3) + " l S\n");
                for (int n = 0; n < rowsPerPage && index < table.Rows.Count; n++, index++)
                {
                    y -= RowHeight;
                    Line(sb, "F1", y, widths, table.Rows[index]);
                }
                pages.Add(Encode(sb.ToString()));
            } while (index < table.Rows.Count);
            return pages;
        }

        static void Line(StringBuilder sb, string font, float y, float[] widths, List<object> values)
        {
            float x = Margin;
            for (int c = 0; c < widths.Length && c < values.Count; c++)
            {
                string s = ExportTable.Text(values[c]);
                int max = (int)(widths[c] / (FontSize * 0.52f));
                if (s.Length > max) s = s.Substring(0, Math.Max(0, max - 1)) + "~";
                Text(sb, font, FontSize, x, y, s);
                x += widths[c];
            }
        }

        static void Text(StringBuilder sb, string font, float size, float x, float y, string s)
        {
            var escaped = s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ");
            sb.Append("BT /" + font + " " + F(size) + " Tf " + F(x) + " " + F(y) + " Td (" + escaped + ") Tj ET\n");
        }

        /// <summary>Latin-1 bytes; characters the standard fonts lack become '?'.</summary>
        static byte[] Encode(string s) { return s.Select(ch => ch < 256 ? (byte)ch : (byte)'?').ToArray(); }
        static string F(float v) { return v.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture); }
        static byte[] Ascii(string s) { return Encoding.ASCII.GetBytes(s); }
        static string Hex(byte[] b) { return string.Concat(b.Select(x => x.ToString("X2"))); }
        static byte[] Md5(byte[] data) { using (var md5 = MD5.Create()) return md5.ComputeHash(data); }

        static byte[] Pad(string password)
        {
            var bytes = Encode(password);
            return bytes.Concat(Padding).Take(32).ToArray();
        }

        static byte[] ObjectKey(byte[] key, int objectNumber)
        {
            var data = key.Concat(new[] { (byte)objectNumber, (byte)(objectNumber >> 8), (byte)(objectNumber >> 16), (byte)0, (byte)0 }).ToArray();
            return Md5(data).Take(Math.Min(key.Length + 5, 16)).ToArray();
        }

        static byte[] Rc4(byte[] key, byte[] data)
        {
            var s = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + key[i % key.Length]) & 255;
                var t = s[i]; s[i] = s[j]; s[j] = t;
            }
            var result = new byte[data.Length];
            for (int n = 0, i = 0, j = 0; n < data.Length; n++)
            {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;
                var t = s[i]; s[i] = s[j]; s[j] = t;
                result[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 255]);
            }
            return result;
        }
    }
}
