// Shared by the report renderer stand-ins: writes a small valid PDF (Helvetica, A4) holding lines of text.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Stubs.Shared
{
    internal static class TextPdf
    {
        private const int LinesPerPage = 60;
        private const int MaxLineLength = 100;

        public static void Write(string path, string title, IEnumerable<string> lines)
        {
            using (var file = File.Create(path))
            {
                Write(file, title, lines);
            }
        }

        public static void Write(Stream output, string title, IEnumerable<string> lines)
        {
            var wrapped = new List<string> { title ?? string.Empty, string.Empty };
            foreach (var line in lines)
            {
                var text = (line ?? string.Empty).Replace("\r", string.Empty);
                foreach (var part in text.Split('\n'))
                {
                    for (int i = 0; i == 0 || i < part.Length; i += MaxLineLength)
                    {
                        wrapped.Add(part.Length > i ? part.Substring(i, System.Math.Min(MaxLineLength, part.Length - i)) : string.Empty);
                    }
                }
            }
            var pages = new List<List<string>>();
            for (int i = 0; i < wrapped.Count; i += LinesPerPage)
            {
                pages.Add(wrapped.GetRange(i, System.Math.Min(LinesPerPage, wrapped.Count - i)));
            }

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content stream for each page.
            var objects = new List<byte[]>();
            var latin1 = Encoding.GetEncoding(28591);
            var kids = new StringBuilder();
            for (int p = 0; p < pages.Count; p++)
            {
                kids.Append(4 + 2 * p).Append(" 0 R ");
            }
            objects.Add(latin1.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(latin1.GetBytes("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            objects.Add(latin1.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            for (int p = 0; p < pages.Count; p++)
            {
                var content = new StringBuilder("BT /F1 10 Tf 13 TL 50 800 Td\n");
                foreach (var line in pages[p])
                {
                    content.Append('(').Append(Escape(line)).Append(") '\n");
                }
                content.Append("ET\n");
                var stream = latin1.GetBytes(content.ToString());
                objects.Add(latin1.GetBytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>"));
                var body = new MemoryStream();
                var head = latin1.GetBytes("<< /Length " + stream.Length + " >>\nstream\n");
                body.Write(head, 0, head.Length);
                body.Write(stream, 0, stream.Length);
                var tail = latin1.GetBytes("endstream");
                body.Write(tail, 0, tail.Length);
                objects.Add(body.ToArray());
            }

            var pdf = new MemoryStream();
            var offsets = new List<long>();
            WriteText(pdf, "%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Position);
                WriteText(pdf, (i + 1) + " 0 obj\n");
                pdf.Write(objects[i], 0, objects[i].Length);
                WriteText(pdf, "\nendobj\n");
            }
            long xref = pdf.Position;
            var table = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                table.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            table.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            WriteText(pdf, table.ToString());
            pdf.Position = 0;
            pdf.CopyTo(output);
        }

        private static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '(' || c == ')') sb.Append('\\').Append(c);
                else if (c == '\t') sb.Append(' ');
                else if (c < 32 || c > 255) sb.Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private static void WriteText(Stream stream, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
