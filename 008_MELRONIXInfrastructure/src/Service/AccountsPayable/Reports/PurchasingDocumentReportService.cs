/*
 * Builds a purchase order PDF with an ActiveReports page report and returns it as bytes.
 * GeneratePurchaseOrderPdfAsync validates the request, loads company details and asks the
 * repository whether to show the logo, using a different setting key for numbers starting with RQ.
 * It stores that answer on the request before calling PurchaseOrderGeneratePdf. That method loads
 * the rdlx layout, rebinds its data source, fills parameters from the request and company details,
 * and exports to a per-database folder under the web root. The async method then reads the file
 * back and returns its bytes under a name that may carry a count suffix.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export.Pdf.Section;

using MELRONIX.Application.DTOs.Requests.AccountsPayable.Reports;
using MELRONIX.Application.DTOs.Responses.AccountsPayable.Reports;
using MELRONIX.Application.DTOs.Responses.ControlPanel.CompanySetup;
using MELRONIX.Application.IServices.AccountsPayable.Reports;
using MELRONIX.Application.IServices.ControlPanel.CompanySetup;
using MELRONIX.Domain.Repositories.AccountsPayable.Reports;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Service.AccountsPayable.Reports
{
    public class PurchasingDocumentReportService : IPurchasingDocumentReportService
    {
        private readonly IPurchasingDocumentReportRepository _repository;
        /// <summary>
        /// Supplies only the connection string that the report's first data source is rebound to.
        /// </summary>
        private readonly IDbConnectionProvider _connectionProvider;
        private readonly ICompanySetupService _companySetupService;

        public PurchasingDocumentReportService(
            IPurchasingDocumentReportRepository repository,
            IDbConnectionProvider connectionProvider,
            ICompanySetupService companySetupService)
        {
            _repository = repository
                ?? throw new ArgumentNullException(nameof(repository));
            _connectionProvider = connectionProvider;
            _companySetupService = companySetupService
                ?? throw new ArgumentNullException(nameof(companySetupService));
        }

        public async Task<GeneratedReportResult> GeneratePurchaseOrderPdfAsync(
            PurchaseOrderReportRequest purchaseOrderReport,
            int? documentCount = null,
            CancellationToken cancellationToken = default)
        {
            if (purchaseOrderReport == null)
                throw new ArgumentNullException(nameof(purchaseOrderReport));

            if (string.IsNullOrWhiteSpace(purchaseOrderReport.DocumentNumber))
                throw new ArgumentException("Document Number is required.");

            // Every company header parameter is read from these details, so a null result stops
            // generation before any repository or file work.
            CompanyDetailsResult companyDetails =
                await _companySetupService.GetCompanyDetailsAsync(cancellationToken);

            if (companyDetails == null)
                throw new InvalidOperationException("Company information is missing.");

            bool isLogoDisplayed;

            // Both sides of the two-character prefix are upper-cased, so "rq123" and "RQ123" both
            // read the PL_LogoAPQuotes setting. Any other prefix reads PL_LogoAPOrders.
            if (purchaseOrderReport.DocumentNumber.Substring(0, 2).ToUpper()
                == Convert.ToString("RQ").ToUpper())
            {
                isLogoDisplayed = await _repository.GetDisplayCompanyLogoAsync(
                    "PL_LogoAPQuotes",
                    cancellationToken);
            }
            else
            {
                isLogoDisplayed = await _repository.GetDisplayCompanyLogoAsync(
                    "PL_LogoAPOrders",
                    cancellationToken);
            }

            // The flag is written onto the caller's request object, which is how
            // PurchaseOrderGeneratePdf receives it for the IsLogoDisplayed parameter.
            purchaseOrderReport.IsLogoDisplayed = isLogoDisplayed;

            // PurchaseOrderGeneratePdf reads HttpContext.Current for the template path, the
            // session and the output folder, so it must run where that context is set.
            GeneratedReportResult generatedReport =
                PurchaseOrderGeneratePdf(
                    _connectionProvider.ConnectionString,
                    purchaseOrderReport,
                    companyDetails);

            string sourcePdfPath =
                Path.Combine(
                    generatedReport.RelativePath,
                    generatedReport.FileName);

            // The export is written to disk first and read back whole here. The file stays in the
            // folder after its bytes are returned.
            byte[] pdfBytes = File.ReadAllBytes(sourcePdfPath);

            // The count only changes the returned name. With DocumentNumber "PO100" and a count of
            // 3, the name is "Purchase_PO100_3.pdf", while the file on disk stays
            // "Purchase_PO100.pdf".
            string suffix = documentCount.HasValue
                ? "_" + Convert.ToString(documentCount)
                : string.Empty;

            string fileName =
                "Purchase_"
                + purchaseOrderReport.DocumentNumber
                + suffix
                + ".pdf";

            // RelativePath here holds the combined folder and file name of the exported PDF, not
            // the folder alone that PurchaseOrderGeneratePdf returned.
            return new GeneratedReportResult
            {
                FileName = fileName,
                RelativePath = sourcePdfPath,
                File = pdfBytes
            };
        }

        /// <summary>
        /// Needs an active HttpContext with a session. It maps the template and output paths
        /// through the server, sets the report parameters and exports the PDF. It returns the
        /// output folder and file name but not the bytes.
        /// </summary>
        private GeneratedReportResult PurchaseOrderGeneratePdf(
            string connectionString,
            PurchaseOrderReportRequest purchaseOrderReport,
            CompanyDetailsResult companyDetails)
        {
            string sdocnumber = purchaseOrderReport.DocumentNumber;

            string reportTitle = string.Empty;

            // The comparison ignores case, so "qu15" and "QU15" get the title "Requisition Form".
            // Shorter numbers and any other prefix get "Purchase Order".
            if (!string.IsNullOrEmpty(sdocnumber)
                && sdocnumber.Length >= 2
                && sdocnumber.Substring(0, 2).Equals(
                    "QU",
                    StringComparison.OrdinalIgnoreCase))
            {
                reportTitle = "Requisition Form";
            }
            else
            {
                reportTitle = "Purchase Order";
            }

            // Load the rdlx report and rebind its DB connection.
            PageDocument pageReport = new PageDocument(
                new GrapeCity.ActiveReports.PageReport(
                    new System.IO.FileInfo(
                        System.Web.HttpContext.Current.Server.MapPath(
                            @"~/Reports/arEnt_PurchaseOrder.rdlx"))));

            // Only the first data source gets the connection string. The template's stored
            // connection is replaced before any parameter is set and before the export runs.
            pageReport.PageReport.Report.DataSources[0]
                .ConnectionProperties.ConnectString =
                connectionString;

            SetParameter(pageReport, "Title", reportTitle);
            SetParameter(
                pageReport,
                "DocNumber",
                purchaseOrderReport.DocumentNumber);

            SetParameter(pageReport, "CoName", companyDetails.Name);
            SetParameter(pageReport, "CoAddress1", companyDetails.Street1);
            SetParameter(pageReport, "CoAddress2", companyDetails.Street2);
            SetParameter(pageReport, "CoCity", companyDetails.City);
            SetParameter(pageReport, "CoProvince", companyDetails.Province);
            SetParameter(pageReport, "CoPostal", companyDetails.Postal);
            SetParameter(pageReport, "CoPhone1", companyDetails.Phone1);
            SetParameter(pageReport, "CoPhone2", companyDetails.Phone2);
            SetParameter(pageReport, "CoFax", companyDetails.Fax);
            SetParameter(pageReport, "CoEmail", companyDetails.Email);
            SetParameter(pageReport, "CoCK", companyDetails.CK);
            SetParameter(pageReport, "CoVAT", companyDetails.VAT);

            SetParameter(pageReport, "ReportFooter", string.Empty);

            // Image bytes are passed as Base64 text. A missing logo becomes an empty string, so
            // the parameter still gets a value.
            SetParameter(
                pageReport,
                "logoPath",
                companyDetails.Logo == null
                    ? string.Empty
                    : Convert.ToBase64String(companyDetails.Logo));

            SetParameter(
                pageReport,
                "IsLogoDisplayed",
                purchaseOrderReport.IsLogoDisplayed);

            SetParameter(
                pageReport,
                "VendVAT",
                purchaseOrderReport.VendorVAT);

            SetParameter(
                pageReport,
                "strNote",
                purchaseOrderReport.Notes);

            SetParameter(
                pageReport,
                "strSubFormated",
                purchaseOrderReport.SubTotalFormatted);

            SetParameter(
                pageReport,
                "strDiscFormatted",
                purchaseOrderReport.DiscountFormatted);

            SetParameter(
                pageReport,
                "strVATFormatted",
                purchaseOrderReport.VATFormatted);

            SetParameter(
                pageReport,
                "strTotFormatted",
                purchaseOrderReport.TotalFormatted);

            SetParameter(
                pageReport,
                "IssuedTo",
                purchaseOrderReport.BoughtFrom);

            SetParameter(
                pageReport,
                "ShipTo",
                purchaseOrderReport.ShipTo);

            SetParameter(
                pageReport,
                "Date",
                purchaseOrderReport.JournalDate);

            SetParameter(
                pageReport,
                "strRef",
                purchaseOrderReport.Reference);

            SetParameter(
                pageReport,
                "Required",
                purchaseOrderReport.RequiredDate);

            SetParameter(
                pageReport,
                "Account",
                purchaseOrderReport.VendorName);

            SetParameter(
                pageReport,
                "strTerm",
                purchaseOrderReport.Term);

            SetParameter(
                pageReport,
                "IsVendStockCodes",
                purchaseOrderReport.IsVendorStockCodes);

            // The signature is encoded the same way as the logo: Base64 bytes, or an empty string
            // when there is none.
            SetParameter(
                pageReport,
                "podSign",
                purchaseOrderReport.Signature == null
                    ? string.Empty
                    : Convert.ToBase64String(
                        purchaseOrderReport.Signature));

            // Coordinates are rounded to three decimals, so a latitude of -26.20456 appears as
            // -26.205. The same rounded pair builds the map link below.
            SetParameter(
                pageReport,
                "podLocation",
                "Location: "
                + Math.Round(purchaseOrderReport.Latitude, 3)
                + "," + Math.Round(purchaseOrderReport.Longitude, 3));

            SetParameter(
                pageReport,
                "podLink",
                "http://maps.google.co.za/maps?z=18&q="
                + Math.Round(purchaseOrderReport.Latitude, 3)
                + ","
                + Math.Round(purchaseOrderReport.Longitude, 3));

            // The output folder is named after the session's dbName value. When that value is
            // missing, the null-conditional yields null and the files go directly into
            // /DeliveryAdvicePDF/.
            string folder =
                @"/DeliveryAdvicePDF/"
                + System.Web.HttpContext.Current.Session["dbName"]?.ToString();

            string serverFolderRelativePath = "~" + folder;

            string serverPdfFolderPath =
                System.Web.HttpContext.Current.Server.MapPath(serverFolderRelativePath);

            // Creates the per-database folder on first use so the export has somewhere to write.
            if (!Directory.Exists(serverPdfFolderPath))
            {
                Directory.CreateDirectory(serverPdfFolderPath);
            }

            string generatedFileName =
                "Purchase_"
                + purchaseOrderReport.DocumentNumber
                + ".pdf";

            string destinationPdfPath = Path.GetFullPath(
                Path.Combine(
                    serverPdfFolderPath,
                    generatedFileName));

            // Normalising the path and appending exactly one separator makes the prefix check
            // below match only paths inside this folder. A sibling folder whose name starts the
            // same does not match.
            string baseFolderPath =
                Path.GetFullPath(serverPdfFolderPath)
                    .TrimEnd(
                        Path.DirectorySeparatorChar,
                        Path.AltDirectorySeparatorChar)
                + Path.DirectorySeparatorChar;

            // The document number is part of the file name, so a number containing ".." segments
            // could resolve outside the folder. Such numbers are rejected here before anything is
            // written.
            if (!destinationPdfPath.StartsWith(
                    baseFolderPath,
                    StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Document Number is invalid.");
            }

            // Export
            PdfExport pdfExport = new PdfExport();
            // Renders the report with the rebound connection and the parameters set above, and
            // writes the PDF to the checked path.
            pdfExport.Export(pageReport, destinationPdfPath);

            return new GeneratedReportResult
            {
                FileName = generatedFileName,
                RelativePath = serverPdfFolderPath
            };
        }

        /// <summary>
        /// Wraps the value in an ActiveReports ParameterValue and adds it to the named parameter's
        /// Values list. Calling it twice for one name adds two values rather than replacing the
        /// first.
        /// </summary>
        private static void SetParameter(
            PageDocument report,
            string name,
            object value)
        {
            var parameterValue =
                new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();

            parameterValue.Value = value;
            report.Parameters[name].Values.Add(parameterValue);
        }
    }
}
