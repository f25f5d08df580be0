/*
 * Resolves subreport references for ActiveReports page reports. It loads matching .rdlx files from
 * a fixed folder and points their first data source at the given connection string.
 */
using System;
using System.IO;
using System.Xml;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Extensibility;

namespace Palladium.BusinessService.HelperService
{
    public class CustomSubreportLocatorService : ResourceLocator
    {
        private readonly string _reportsFolderPath;
        private readonly string _connectionString;

        public CustomSubreportLocatorService(string reportsFolderPath, string connectionString)
        {
            this._reportsFolderPath = reportsFolderPath;
            this._connectionString = connectionString;
        }

        /// <summary>
        /// Only names starting with subreport_, in any letter case, are handled. For example,
        /// Subreport_Lines loads Subreport_Lines.rdlx from _reportsFolderPath. Any other name, a
        /// missing file or any exception during loading returns null.
        /// </summary>
        public override Resource GetResource(ResourceInfo resourceInfo)
        {
           
            Resource resource = null;
            try
            {
                string subreportName = resourceInfo.Name;
                if (subreportName.ToLower().StartsWith("subreport_"))
                {
                    string reportFileName = subreportName + ".rdlx";
                    string fullReportPath =  Path.Combine(_reportsFolderPath, reportFileName);
                    if (File.Exists(fullReportPath))
                    {
                        var subreport = new PageReport(new FileInfo(fullReportPath));

                        if (subreport?.Report?.DataSources != null && subreport.Report.DataSources.Count > 0)
                        {
                            // Only the first data source is redirected; any further data sources
                            // keep the connection string stored in the file.
                            subreport.Report.DataSources[0].ConnectionProperties.ConnectString = _connectionString;
                        }

                        var ms = new MemoryStream();
                        using (var xmlWriter = XmlWriter.Create(ms))
                        {
                            subreport.Save(xmlWriter);
                        }
                        // The stream is rewound after the writer fills it, so the Resource reads
                        // from the start. The stream is left open for the Resource to use.
                        ms.Position = 0;
                        resource = new Resource(ms, new Uri(fullReportPath));
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return resource;
        }
    }
}
