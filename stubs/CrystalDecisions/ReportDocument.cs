// Plain stand-in for Crystal Reports (a renderer, not served here): keeps a report's parameters and data set; PDF export writes them as text.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private string _fileName;
        private DataSet _dataSet;

        public ParameterFields ParameterFields { get; } = new ParameterFields();

        public void Load(string filename, OpenReportMethod openMethod)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("Report file not found.", filename);
            }
            _fileName = filename;
        }

        public void SetDataSource(DataSet dataSet)
        {
            _dataSet = dataSet;
        }

        /// <summary>Writes a PDF with the parameters' values, then each table of the data set row by row.</summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            // Crystal Reports renders the loaded layout in the requested format; here the format
            // is ignored, and the layout file only lends its name to TextPdf.Write.
            var lines = new List<string>();
            foreach (var field in ParameterFields.All)
            {
                lines.Add(field.Name + ": " + string.Join(", ", field.CurrentValues.All.Select(Convert.ToString)));
            }
            foreach (DataTable table in _dataSet?.Tables ?? new DataSet().Tables)
            {
                lines.Add(string.Empty);
                lines.Add(table.TableName);
                foreach (DataRow row in table.Rows)
                {
                    // Byte arrays such as images print only as their length; e.g. a 2048-byte
                    // value shows as [2048 bytes].
                    lines.Add(string.Join(" | ", row.ItemArray.Select(v => v is byte[] ? "[" + ((byte[])v).Length + " bytes]" : Convert.ToString(v))));
                }
            }
            Stubs.Shared.TextPdf.Write(fileName, Path.GetFileNameWithoutExtension(_fileName), lines);
        }
    }
}

namespace CrystalDecisions.Shared
{
    public enum OpenReportMethod
    {
        OpenReportByTempCopy
    }

    public enum ExportFormatType
    {
        PortableDocFormat
    }

    public class ParameterValues
    {
        internal List<object> All { get; } = new List<object>();

        public void AddValue(object value)
        {
            All.Add(value);
        }
    }

    public class ParameterField
    {
        internal ParameterField(string name)
        {
            Name = name;
        }

        internal string Name { get; }
        public ParameterValues CurrentValues { get; set; } = new ParameterValues();
    }

    /// <summary>The report's parameter fields by name; a field is added when first named.</summary>
    public class ParameterFields
    {
        internal List<ParameterField> All { get; } = new List<ParameterField>();

        public ParameterField this[string name]
        {
            get
            {
                var field = All.FirstOrDefault(f => f.Name == name);
                if (field == null)
                {
                    All.Add(field = new ParameterField(name));
                }
                return field;
            }
        }
    }
}
