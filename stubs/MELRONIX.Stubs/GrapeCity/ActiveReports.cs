// Plain stand-in for the GrapeCity ActiveReports page-report renderer (not served here): it loads the template file, keeps data sources and parameter values, and exports them as a text PDF.
using GrapeCity.ActiveReports.Expressions.ExpressionObjectModel;

namespace GrapeCity.ActiveReports
{
    public class PageReport
    {
        public PageReport(FileInfo file)
        {
            // Only checks that the file exists and keeps its name; the layout is never read,
            // unlike ActiveReports, which parses the template.
            if (!file.Exists) throw new FileNotFoundException("Report template not found.", file.FullName);
            Report = new Report { Name = Path.GetFileNameWithoutExtension(file.Name) };
        }

        public Report Report { get; }
    }

    public class Report
    {
        public string Name { get; set; }
        /// <summary>
        /// There is always one data source, whatever the template declares.
        /// </summary>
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
                // An unknown name adds a parameter here; ActiveReports has only the parameters the
                // template declares.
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
            => Stubs.Shared.TextPdf.Write(path, document.PageReport.Report.Name, document.Parameters.Select(p =>
                p.Name + ": " + string.Join(", ", p.Values.Select(v => Convert.ToString(v.Value, System.Globalization.CultureInfo.InvariantCulture)))));
    }
}
