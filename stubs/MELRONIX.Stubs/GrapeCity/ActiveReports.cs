// Plain stand-in for the GrapeCity ActiveReports page-report renderer (not served here): it loads the template file, keeps data sources and parameter values, and exports them as a one-page text PDF.
using System.Text;
using GrapeCity.ActiveReports.Expressions.ExpressionObjectModel;

namespace GrapeCity.ActiveReports
{
    public class PageReport
    {
        public PageReport(FileInfo file)
        {
            if (!file.Exists) throw new FileNotFoundException("Report template not found.", file.FullName);
            Report = new Report { Name = Path.GetFileNameWithoutExtension(file.Name) };
        }

        public Report Report { get; }
    }

    public class Report
    {
        public string Name { get; set; }
        public List<DataSource> DataSources { get; } = new() { new DataSource() };
    }

    public class DataSource
    {
        public ConnectionProperties ConnectionProperties { get; } = new();
    }

    public class ConnectionProperties
    {
        public string ConnectString { get; set; }
    }
}

namespace GrapeCity.ActiveReports.Expressions.ExpressionObjectModel
{
    public class ParameterValue
    {
        public object Value { get; set; }
    }
}

namespace GrapeCity.ActiveReports.Document
{
    public class PageDocument
    {
        public PageDocument(PageReport report) => PageReport = report;

        public PageReport PageReport { get; }

        public ParameterCollection Parameters { get; } = new();
    }

    public class Parameter
    {
        public string Name { get; set; }
        public List<ParameterValue> Values { get; } = new();
    }

    public class ParameterCollection : IEnumerable<Parameter>
    {
        private readonly List<Parameter> _items = new();

        public Parameter this[string name]
        {
            get
            {
                var parameter = _items.FirstOrDefault(x => x.Name == name);
                if (parameter == null) _items.Add(parameter = new Parameter { Name = name });
                return parameter;
            }
        }

        public IEnumerator<Parameter> GetEnumerator() => _items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    public class PdfExport
    {
        public void Export(Document.PageDocument document, string path)
        {
            var lines = new List<string> { document.PageReport.Report.Name };
            lines.AddRange(document.Parameters.Select(p =>
                p.Name + ": " + string.Join(", ", p.Values.Select(v => Convert.ToString(v.Value, System.Globalization.CultureInfo.InvariantCulture)))));
            var text = new StringBuilder("BT /F1 9 Tf 40 800 Td 11 TL\n");
            foreach (var line in lines)
            {
                var safe = new string(line.Select(c => c < 32 || c > 126 ? '?' : c).ToArray());
                text.Append('(').Append(safe.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            }
            text.Append("ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(pdf.ToString()));
        }
    }
}
