// Stand-in for the Microsoft ReportViewer WinForms control (Microsoft.Reporting.WinForms):
// the small PDF writer behind LocalReport.Render("PDF"). The .rdlc layouts are not rendered:
// the PDF holds the report's text lines, in Courier, on Letter pages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    internal static class SimplePdf
    {
        private const int LinesPerPage = 60;
        private const int CharsPerLine = 100;   // 540 pt of text width / (0.6 * 9 pt) per Courier character

        /// <summary>A PDF 1.4 file with the lines as text, LinesPerPage lines a page (at least one page).</summary>
        internal static byte[] Write(IList<string> text)
        {
            // Long lines are cut into pieces that fit the page width.
            List<string> lines = new List<string>();
            foreach (string line in text)
            {
                string s = line ?? "";
                do
                {
                    lines.Add(s.Length > CharsPerLine ? s.Substring(0, CharsPerLine) : s);
                    s = s.Length > CharsPerLine ? "    " + s.Substring(CharsPerLine) : "";
                } while (s.Length > 0);
            }
            int pages = Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);

            // Objects: 1 catalog, 2 page tree, 3 font, then for each page its page and content objects.
            List<byte[]> objects = new List<byte[]>();
            objects.Add(Ascii("<< /Type /Catalog /Pages 2 0 R >>"));
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < pages; p++) kids.Append(4 + 2 * p).Append(" 0 R ");
            objects.Add(Ascii("<< /Type /Pages /Kids [ " + kids + "] /Count " + pages + " >>"));
            objects.Add(Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"));
            for (int p = 0; p < pages; p++)
            {
                objects.Add(Ascii("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] " +
                    "/Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>"));
                StringBuilder content = new StringBuilder("BT\n/F1 9 Tf\n12 TL\n36 756 Td\n");
                for (int i = p * LinesPerPage; i < Math.Min(lines.Count, (p + 1) * LinesPerPage); i++)
                    content.Append('(').Append(Escape(lines[i])).Append(") Tj T*\n");
                content.Append("ET\n");
                byte[] stream = Ascii(content.ToString());
                MemoryStream obj = new MemoryStream();
                Put(obj, "<< /Length " + stream.Length + " >>\nstream\n");
                obj.Write(stream, 0, stream.Length);
                Put(obj, "endstream");
                objects.Add(obj.ToArray());
            }

            MemoryStream pdf = new MemoryStream();
            Put(pdf, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            long[] offsets = new long[objects.Count];
            for (int i = 0; i < objects.Count; i++)
            {
                offsets[i] = pdf.Position;
                Put(pdf, (i + 1) + " 0 obj\n");
                pdf.Write(objects[i], 0, objects[i].Length);
                Put(pdf, "\nendobj\n");
            }
            long xref = pdf.Position;
            StringBuilder table = new StringBuilder();
            table.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                table.Append(offset.ToString("0000000000", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            table.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\n");
            table.Append("startxref\n").Append(xref.ToString(CultureInfo.InvariantCulture)).Append("\n%%EOF\n");
            Put(pdf, table.ToString());
            return pdf.ToArray();
        }

        // A PDF string body: \ ( ) escaped, Latin-1 characters (the same codes in WinAnsiEncoding)
        // as octal escapes, others as '?'. The result is plain ASCII.
        private static string Escape(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in s)
            {
                if (ch == '\\' || ch == '(' || ch == ')') sb.Append('\\').Append(ch);
                else if (ch >= 32 && ch < 127) sb.Append(ch);
                else if (ch >= 160 && ch <= 255) sb.Append('\\').Append(Convert.ToString(ch, 8));
                else if (ch == '\u2026') sb.Append("\\205");   // … is 0x85 in WinAnsiEncoding
                else sb.Append('?');
            }
            return sb.ToString();
        }

        private static byte[] Ascii(string s)
        {
            byte[] b = new byte[s.Length];
            for (int i = 0; i < s.Length; i++) b[i] = (byte)s[i];
            return b;
        }

        private static void Put(Stream stream, string s)
        {
            byte[] b = Ascii(s);
            stream.Write(b, 0, b.Length);
        }
    }
}
