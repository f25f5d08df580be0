// Plain stand-in for GrapeCity ActiveReports page reports (a renderer, not served here): loads an .rdlx layout's data sources, data sets and parameters; PDF export writes their values as text.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Expressions;
using GrapeCity.ActiveReports.Expressions.ExpressionObjectModel;
using GrapeCity.ActiveReports.Extensibility;

namespace GrapeCity.ActiveReports
{
    public class PageReport
    {
        public PageReport(FileInfo file)
        {
            File = file;
            Layout = XDocument.Load(file.FullName);
            Report = new Report(Layout);
        }

        internal FileInfo File { get; }
        internal XDocument Layout { get; }
        public Report Report { get; }
        /// <summary>
        /// Kept but never read in this stub; ActiveReports asks the locator for resources such as
        /// subreports while rendering.
        /// </summary>
        public ResourceLocator ResourceLocator { get; set; }

        public void Save(XmlWriter writer)
        {
            Layout.Save(writer);
        }
    }

    public class Report
    {
        internal Report(XDocument layout)
        {
            DataSources = layout.Descendants().Where(e => e.Name.LocalName == "DataSource")
                .Select(e => new DataSource(e)).ToList();
        }

        public List<DataSource> DataSources { get; }
    }

    public delegate void LocateDataSourceEventHandler(object sender, LocateDataSourceEventArgs args);

    /// <summary>Asks the caller for the rows of a data set that the layout names.</summary>
    public class LocateDataSourceEventArgs : EventArgs
    {
        internal LocateDataSourceEventArgs(string dataSourceName, string dataSetName)
        {
            DataSourceName = dataSourceName;
            DataSetName = dataSetName;
        }

        public string DataSourceName { get; }
        public string DataSetName { get; }
        public object Data { get; set; }
    }

    public class DataSource
    {
        internal DataSource(XElement element)
        {
            ConnectionProperties = new ConnectionProperties(element);
        }

        public ConnectionProperties ConnectionProperties { get; }
    }

    /// <summary>Reads and writes the ConnectString element of a data source in the layout.</summary>
    public class ConnectionProperties
    {
        private readonly XElement _dataSource;

        internal ConnectionProperties(XElement dataSource)
        {
            _dataSource = dataSource;
        }

        public ExpressionInfo ConnectString
        {
            get { return Element()?.Value; }
            set
            {
                var ns = _dataSource.Name.Namespace;
                var properties = _dataSource.Elements().FirstOrDefault(e => e.Name.LocalName == "ConnectionProperties");
                if (properties == null) _dataSource.Add(properties = new XElement(ns + "ConnectionProperties"));
                var element = Element();
                if (element == null) properties.Add(element = new XElement(ns + "ConnectString"));
                element.Value = value?.ToString() ?? string.Empty;
            }
        }

        private XElement Element()
        {
            return _dataSource.Elements().Where(e => e.Name.LocalName == "ConnectionProperties")
                .Elements().FirstOrDefault(e => e.Name.LocalName == "ConnectString");
        }
    }
}

namespace GrapeCity.ActiveReports.Expressions
{
    public class ExpressionInfo
    {
        private readonly string _expression;

        public ExpressionInfo(string expression)
        {
            _expression = expression;
        }

        public static implicit operator ExpressionInfo(string expression)
        {
            return expression == null ? null : new ExpressionInfo(expression);
        }

        public override string ToString()
        {
            return _expression;
        }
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
        public PageDocument(PageReport report)
        {
            PageReport = report;
            Parameters = new ParameterCollection(report.Layout.Descendants()
                .Where(e => e.Name.LocalName == "ReportParameter")
                .Select(e => new Parameter((string)e.Attribute("Name"))));
        }

        public PageReport PageReport { get; }
        public ParameterCollection Parameters { get; }
        public event LocateDataSourceEventHandler LocateDataSource;

        /// <summary>Raises LocateDataSource for each data set of the layout and gives back what the handlers supplied.</summary>
        internal IEnumerable<LocateDataSourceEventArgs> LocateDataSets()
        {
            foreach (var dataSet in PageReport.Layout.Descendants().Where(e => e.Name.LocalName == "DataSet"))
            {
                var source = dataSet.Descendants().FirstOrDefault(e => e.Name.LocalName == "DataSourceName");
                var args = new LocateDataSourceEventArgs(source?.Value, (string)dataSet.Attribute("Name"));
                // Handlers are the only source of rows here; the stub never connects to the
                // layout's data sources, unlike ActiveReports, which can query them itself.
                LocateDataSource?.Invoke(this, args);
                yield return args;
            }
        }
    }

    /// <summary>The layout's report parameters by name; a name the layout does not declare gives null.</summary>
    public class ParameterCollection
    {
        internal ParameterCollection(IEnumerable<Parameter> parameters)
        {
            All = parameters.ToList();
        }

        internal List<Parameter> All { get; }

        public Parameter this[string name]
        {
            get { return All.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.Ordinal)); }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }
    }

    public class Parameter
    {
        internal Parameter(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public List<ParameterValue> Values { get; } = new List<ParameterValue>();
    }
}

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    /// <summary>Writes a PDF that lists the report's name, the values given to its parameters and the rows handed to its data sets.</summary>
    public class PdfExport
    {
        private const int MaxValueLength = 120;

        /// <summary>
        /// ActiveReports renders the layout's design into pages; this stub writes plain lines,
        /// putting each data set's rows as cells joined by " | " under a blank line and the data
        /// set's name.
        /// </summary>
        public void Export(PageDocument document, string filePath)
        {
            var lines = document.Parameters.All.Select(p => p.Name + ": " + string.Join(", ",
                p.Values.Select(v => Shorten(Convert.ToString(v.Value))))).ToList();
            foreach (var dataSet in document.LocateDataSets())
            {
                var table = dataSet.Data as DataTable;
                // Data other than a DataTable, such as a list of objects, adds no lines here,
                // though ActiveReports can bind object collections.
                if (table == null) continue;
                lines.Add(string.Empty);
                lines.Add(dataSet.DataSetName);
                lines.AddRange(table.Rows.Cast<DataRow>().Select(r => string.Join(" | ", r.ItemArray.Select(v => Shorten(Convert.ToString(v))))));
            }
            Stubs.Shared.TextPdf.Write(filePath, Path.GetFileNameWithoutExtension(document.PageReport.File.Name), lines);
        }

        /// <summary>
        /// E.g. a 200-character value prints as its first 120 characters plus "..."; values of 120
        /// characters or fewer pass unchanged.
        /// </summary>
        private static string Shorten(string value)
        {
            return value.Length > MaxValueLength ? value.Substring(0, MaxValueLength) + "..." : value;
        }
    }
}

namespace GrapeCity.ActiveReports.Extensibility
{
    /// <summary>Finds the resources a report refers to, such as subreports.</summary>
    public abstract class ResourceLocator
    {
        public abstract Resource GetResource(ResourceInfo resourceInfo);
    }

    public class ResourceInfo
    {
        public string Name { get; set; }
    }

    public class Resource
    {
        public Resource(Stream stream, Uri uri)
        {
            Stream = stream;
            Uri = uri;
        }

        internal Stream Stream { get; }
        internal Uri Uri { get; }
    }
}
