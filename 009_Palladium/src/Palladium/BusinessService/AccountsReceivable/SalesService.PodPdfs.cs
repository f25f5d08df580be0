/*
 * Builds proof-of-delivery PDFs for sales documents with ActiveReports page reports, and reads a
 * bin quantity through a stored procedure. Both PDF methods load an .rdlx layout into a PageReport
 * and PageDocument, point the report's first data source at the ManageConnectionString connection,
 * fill named report parameters from the document, customer and company data, then export a PDF
 * into a per-database folder under ~/DeliveryAdvicePDF. They use HttpContext.Current for
 * Server.MapPath and Session["dbName"], so they need an active web request. If no company record
 * is found, NoDataFoundException is thrown before any file is written.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Extensibility;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Expressions.ExpressionObjectModel;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using Palladium.Model.DBContext;
using System.Resources;
using System.Drawing.Text;
using System.IO;
using System.Web;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using Palladium.Common.Shared;
using Palladium.Common;
namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {

        /// <summary>
        /// Writes the invoice version of a captured POD to disk and returns nothing. The file is
        /// named "&lt;fileNamePrefix&gt;_&lt;DocumentNumber&gt;.pdf", or
        /// "Sales_&lt;DocumentNumber&gt;.pdf" when no prefix is given. Passing a Zambia helper
        /// entity switches to the ZRA layout (unless the customer has its own form) and adds the
        /// original-invoice and LPO parameters.
        /// </summary>
        public void GenerateCapturePodInvoiceDocPDF(Palladium.Entities.DocumentEntity documentEntity, string fileNamePrefix = "", ZambiaCountryTransactionHelperEntity zambiaCountryTransactionHelperEntity = null)
        {
            string pdfDir = string.Empty;
            SalesDocInfoService salesDocInfoService = new SalesDocInfoService();

            // Checking if customer specific form exists, then that will be used
            CustomerEntity customer = salesDocInfoService.GetCustomerDescription(documentEntity.CustName);
            // The customer's own invoice form name, INVFormDocName, is resolved to a layout path
            // here. An empty or whitespace result means the customer has no custom form.
            string customizedFormPath = salesDocInfoService.GetFormLocationForEmailSalesDocInfo(customer.INVFormDocName, null);
            String formPath = string.Empty;
            // Layout precedence is customer form first, then the ZRA invoice layout when a Zambia
            // helper is supplied, then the standard invoice layout. A customer form wins even for
            // Zambia transactions.
            if (!string.IsNullOrWhiteSpace(customizedFormPath))
            {
                formPath = customizedFormPath;
            }
            else if (zambiaCountryTransactionHelperEntity != null)
            {
                formPath = HttpContext.Current.Server.MapPath("~/Reports/arEnt_InvoiceZRA.rdlx");
            }
            else
            {
                formPath = HttpContext.Current.Server.MapPath("~/Reports/arEnt_Invoice.rdlx");
            }


            
            try
            {
                // Instantiate ActiveReports
                FileInfo fileInfo = new FileInfo(formPath);
                // The layout file is read here. A missing or unreadable .rdlx fails inside the try
                // block and reaches the caller as an exception.
                var report = new PageReport(fileInfo);
                PageDocument pageDocument = new PageDocument(report);

                ManageConnectionString objConnectionM = new ManageConnectionString();
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");
                // Subreports are located through this locator, which gets the Reports folder under
                // the application base directory and the same connection string as the main
                // report. The delivery-advice method sets no locator.
                report.ResourceLocator = new CustomSubreportLocatorService(path, objConnectionM.GetConnection(""));

                // Only the first data source gets the connection string, so the layout must define
                // at least one data source and must rely on that one for its data.
                pageDocument.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = objConnectionM.GetConnection("");

                // A null company result stops generation here with a NoDataFoundException, so no
                // partial PDF is produced.
                CompanyEntity company = _contractBillingService.GetCompanyData() ?? throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);


                // Each parameter is set by adding one value to the layout parameter with the same
                // name. These names must match the parameter names defined in the .rdlx.
                ParameterValue reportNamePara = new ParameterValue();
                reportNamePara.Value = "Tax Invoice";
                pageDocument.Parameters["ReportName"].Values.Add(reportNamePara);

                ParameterValue vatPara = new ParameterValue();
                vatPara.Value = customer.VAT;
                pageDocument.Parameters["CustVAT"].Values.Add(vatPara);


                ParameterValue accPara = new ParameterValue();
                // Account is always passed as an empty string for a POD invoice.
                accPara.Value = "";
                pageDocument.Parameters["Account"].Values.Add(accPara);

                ParameterValue invoiceNoPara = new ParameterValue();
                invoiceNoPara.Value = documentEntity.DocumentNumber;
                pageDocument.Parameters["DocNumber"].Values.Add(invoiceNoPara);

                ParameterValue reprtFooterPara = new ParameterValue();
                reprtFooterPara.Value = SystemVariables.PL_ReportFooter;
                pageDocument.Parameters["ReportFooter"].Values.Add(reprtFooterPara);

                ParameterValue logoPath = new ParameterValue();
                // The logo goes to the report as a Base64 string, so the layout must decode it. An
                // empty string is sent when the company has no logo bytes.
                if (company.Logo == null)
                {
                    logoPath.Value = string.Empty;
                }
                else
                {
                    logoPath.Value = Convert.ToBase64String(company.Logo);
                }
                pageDocument.Parameters["logoPath"].Values.Add(logoPath);

                ParameterValue IsCustStockCodesPara = new ParameterValue();
                // Customer stock codes are always off for this output.
                IsCustStockCodesPara.Value = false;
                pageDocument.Parameters["IsCustStockCodes"].Values.Add(IsCustStockCodesPara);

                ParameterValue podSignPath = new ParameterValue();
                // The captured signature bytes are Base64-encoded the same way as the logo. An
                // empty string is sent when no signature was captured.
                if (documentEntity.File == null)
                {
                    podSignPath.Value = string.Empty;
                }
                else
                {
                    podSignPath.Value = Convert.ToBase64String(documentEntity.File);
                }
                pageDocument.Parameters["podSign"].Values.Add(podSignPath);

                ParameterValue IsCompLogoDisplayed = new ParameterValue();
                // The invoice-specific setting key decides whether the logo is shown. The delivery
                // advice uses its own key.
                IsCompLogoDisplayed.Value = GetDisplayCompanyLogo("PL_LogoARInvoices");
                pageDocument.Parameters["IsLogoDisplayed"].Values.Add(IsCompLogoDisplayed);

                ParameterValue podLocation = new ParameterValue();
                // Coordinates are rounded to three decimals before concatenation. For example,
                // latitude -26.20456 and longitude 28.04732 give "Location: -26.205,28.047".
                podLocation.Value = "Location: " + Math.Round(documentEntity.Latitude, 3) + "," + Math.Round(documentEntity.Longitude, 3);
                pageDocument.Parameters["podLocation"].Values.Add(podLocation);


                ParameterValue podLink = new ParameterValue();
                // The same rounded coordinates build a Google Maps query link at zoom level 18,
                // e.g. "...maps?z=18&q=-26.205,28.047".
                podLink.Value = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(documentEntity.Latitude, 3) + "," + Math.Round(documentEntity.Longitude, 3);
                pageDocument.Parameters["podLink"].Values.Add(podLink);
                // The ZRA-only parameters are filled only when a Zambia helper was passed in.
                // Otherwise none of the Original* parameters receive a value.
                if (zambiaCountryTransactionHelperEntity != null)
                {
                    Dictionary<string, string> dicEFDdata = new Dictionary<string, string>();
                    // The original EFD references are looked up by the helper's DocNumber, with an
                    // empty first argument. If the lookup returns null, the whole block is skipped
                    // and no Original* parameters are filled.
                    dicEFDdata = ZambiaTaxHelper.GetOrigionalEFDDocumentNumbers(string.Empty, zambiaCountryTransactionHelperEntity.DocNumber);
                    if (dicEFDdata != null)
                    {
                        // A negative GrandTotal is treated as a credit-type document. For example,
                        // -150.00 takes this branch and copies OriginalInvoiceCode and
                        // OriginalInvoiceNumber from the lookup, using empty strings for any
                        // missing keys. Zero or positive totals send empty values.
                        if (zambiaCountryTransactionHelperEntity.GrandTotal < 0)
                        {
                            ParameterValue OriginalInvoiceCode = new ParameterValue();
                            OriginalInvoiceCode.Value = dicEFDdata.ContainsKey("OriginalInvoiceCode") ? dicEFDdata["OriginalInvoiceCode"] : string.Empty;
                            // Each add is guarded by a null check on the named parameter, so a
                            // layout without that parameter still renders.
                            if (pageDocument.Parameters["OriginalInvoiceCode"] != null)
                            {
                                pageDocument.Parameters["OriginalInvoiceCode"].Values.Add(OriginalInvoiceCode);
                            }

                            ParameterValue OriginalInvoiceNumber = new ParameterValue();
                            OriginalInvoiceNumber.Value = dicEFDdata.ContainsKey("OriginalInvoiceNumber") ? dicEFDdata["OriginalInvoiceNumber"] : string.Empty;
                            if (pageDocument.Parameters["OriginalInvoiceNumber"] != null)
                            {
                                pageDocument.Parameters["OriginalInvoiceNumber"].Values.Add(OriginalInvoiceNumber);
                            }
                        }
                        else
                        {
                            ParameterValue OriginalInvoiceCode = new ParameterValue();
                            OriginalInvoiceCode.Value = string.Empty;
                            if (pageDocument.Parameters["OriginalInvoiceCode"] != null)
                            {
                                pageDocument.Parameters["OriginalInvoiceCode"].Values.Add(OriginalInvoiceCode);
                            }

                            ParameterValue OriginalInvoiceNumber = new ParameterValue();
                            OriginalInvoiceNumber.Value = string.Empty;
                            if (pageDocument.Parameters["OriginalInvoiceNumber"] != null)
                            {
                                pageDocument.Parameters["OriginalInvoiceNumber"].Values.Add(OriginalInvoiceNumber);
                            }

                        }

                        // Check whether Customer Order number is required to print at document
                        if (zambiaCountryTransactionHelperEntity.IsOrderNumberRequired)
                        {
                            // The customer's original order number (LPO) is printed only when the
                            // helper marks it as required. An empty string is sent otherwise.
                            ParameterValue OriginalLPO = new ParameterValue();
                            OriginalLPO.Value = dicEFDdata.ContainsKey("OriginalLPO") ? dicEFDdata["OriginalLPO"] : string.Empty;
                            if (pageDocument.Parameters["OriginalLPO"] != null)
                            {
                                pageDocument.Parameters["OriginalLPO"].Values.Add(OriginalLPO);
                            }
                        }
                        else
                        {
                            ParameterValue OriginalLPO = new ParameterValue();
                            OriginalLPO.Value = string.Empty;
                            if (pageDocument.Parameters["OriginalLPO"] != null)
                            {
                                pageDocument.Parameters["OriginalLPO"].Values.Add(OriginalLPO);
                            }
                        }
                    }
                }

                // PDFs are grouped by the session's database name. If Session["dbName"] is null,
                // the null-conditional gives null and the path becomes just "/DeliveryAdvicePDF/".
                pdfDir = "/DeliveryAdvicePDF/" + HttpContext.Current.Session["dbName"]?.ToString();
                string returnPDFDir = "~" + pdfDir;
                // The app-relative path ("~/DeliveryAdvicePDF/<db>") is mapped to a physical
                // folder on the web server.
                var strPdfPath = HttpContext.Current.Server.MapPath(returnPDFDir);

                // if not exist then create directory
                if (!Directory.Exists(strPdfPath))
                {
                    // The folder is created on first use so the export has somewhere to write.
                    Directory.CreateDirectory(strPdfPath);
                }

                // For example, with DocumentNumber "INV001", an empty prefix gives
                // ".../Sales_INV001.pdf" and prefix "Copy" gives ".../Copy_INV001.pdf". The file
                // sits in the same folder as the POD_ files from the delivery-advice method.
                string filePath = string.IsNullOrEmpty(fileNamePrefix) ? strPdfPath + "/Sales_" + documentEntity.DocumentNumber + ".pdf" : strPdfPath + "/" + fileNamePrefix + "_" + documentEntity.DocumentNumber + ".pdf";

                var reportExportPodInv = new GrapeCity.ActiveReports.Export.Pdf.Section.PdfExport();
                // The section PdfExport renders the whole PageDocument, with all parameters set
                // above, to the target path.
                reportExportPodInv.Export(pageDocument, filePath);

            }
            catch (Exception ex)
            {
                // Any failure from loading, parameter setting or export is rethrown to the caller;
                // nothing is caught locally.
                throw ex;
            }
        }

        /// <summary>
        /// Writes the delivery-advice version of a captured POD as
        /// "POD_&lt;DocumentNumber&gt;.pdf". It always uses the standard delivery-advice layout,
        /// with no customer-specific form and no Zambia handling. The customer name comes from the
        /// caller rather than a customer lookup.
        /// </summary>
        public void GenerateCapturePodDeliveryAdviseDocPDF(Palladium.Entities.DocumentEntity documentEntity, string customerName)
        {
            String pdfDir = string.Empty;
            String formPath = HttpContext.Current.Server.MapPath("~/Reports/arEnt_DeliveryAdvice.rdlx");

            try
            {
                // Instantiate ActiveReports
                FileInfo fileInfo = new FileInfo(formPath);
                var report = new PageReport(fileInfo);
                PageDocument pageDocument = new PageDocument(report);

                ManageConnectionString objConnectionM = new ManageConnectionString();
                // As in the invoice method, only the first data source is given the connection. No
                // subreport resource locator is set for this layout.
                pageDocument.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = objConnectionM.GetConnection("");

                // The company record is required here too. It supplies the logo.
                CompanyEntity company = _contractBillingService.GetCompanyData() ?? throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);

                ParameterValue invoiceNoPara = new ParameterValue();
                invoiceNoPara.Value = documentEntity.DocumentNumber;
                pageDocument.Parameters["DocNumber"].Values.Add(invoiceNoPara);

                ParameterValue reprtFooterPara = new ParameterValue();
                reprtFooterPara.Value = SystemVariables.PL_ReportFooter;
                pageDocument.Parameters["ReportFooter"].Values.Add(reprtFooterPara);

                ParameterValue logoPath = new ParameterValue();
                if (company.Logo == null)
                {
                    logoPath.Value = string.Empty;
                }
                else
                {
                    logoPath.Value = Convert.ToBase64String(company.Logo);
                }
                pageDocument.Parameters["logoPath"].Values.Add(logoPath);

                ParameterValue IsCompLogoDisplayed = new ParameterValue();
                // Logo visibility here comes from the delivery-advice setting key, not the invoice
                // key.
                IsCompLogoDisplayed.Value = GetDisplayCompanyLogo("PL_LogoARDeliveryAdvices");
                pageDocument.Parameters["IsLogoDisplayed"].Values.Add(IsCompLogoDisplayed);

                ParameterValue IsCustStockCodesPara = new ParameterValue();
                IsCustStockCodesPara.Value = false;
                // Customer stock codes, the print-check flag and price display are all fixed to
                // false for the POD delivery advice.
                pageDocument.Parameters["IsCustStockCodes"].Values.Add(IsCustStockCodesPara);
                
                ParameterValue IsChkPrintChecked = new ParameterValue();
                IsChkPrintChecked.Value = false;
                pageDocument.Parameters["IsChkPrintChecked"].Values.Add(IsChkPrintChecked);

                ParameterValue IsShowPricesDAPrint = new ParameterValue();
                IsShowPricesDAPrint.Value = false;
                pageDocument.Parameters["IsShowPricesDAPrint"].Values.Add(IsShowPricesDAPrint);

               

                ParameterValue customerNameNoPara = new ParameterValue();
                customerNameNoPara.Value = customerName;
                // The caller's customerName is passed through unchanged to the report.
                pageDocument.Parameters["CustomerName"].Values.Add(customerNameNoPara);

                ParameterValue podSignPath = new ParameterValue();
                if (documentEntity.File == null)
                {
                    podSignPath.Value = string.Empty;
                }
                else
                {
                    // The signature is Base64-encoded like the logo. An empty string is sent when
                    // no signature was captured.
                    podSignPath.Value = Convert.ToBase64String(documentEntity.File);
                }
                pageDocument.Parameters["podSign"].Values.Add(podSignPath);

                ParameterValue podLocation = new ParameterValue();
                // The location text and map link use the same three-decimal rounding as the
                // invoice method, so both PDFs show identical coordinates.
                podLocation.Value = "Location: " + Math.Round(documentEntity.Latitude, 3) + "," + Math.Round(documentEntity.Longitude, 3);
                pageDocument.Parameters["podLocation"].Values.Add(podLocation);


                ParameterValue podLink = new ParameterValue();
                podLink.Value = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(documentEntity.Latitude, 3) + "," + Math.Round(documentEntity.Longitude, 3);
                pageDocument.Parameters["podLink"].Values.Add(podLink);

                // The target is the same per-database folder as the invoice PDFs, with the same
                // null-session behaviour.
                pdfDir = "/DeliveryAdvicePDF/" + HttpContext.Current.Session["dbName"]?.ToString();
                string returnPDFDir = "~" + pdfDir;
                var strPdfPath = HttpContext.Current.Server.MapPath(returnPDFDir);

                // if not exist then create directory
                if (!Directory.Exists(strPdfPath))
                {
                    Directory.CreateDirectory(strPdfPath);
                }

                // For example, DocumentNumber "DA042" gives ".../POD_DA042.pdf". The "POD_" prefix
                // keeps it apart from the invoice's "Sales_" or caller-prefixed file in the same
                // folder.
                string filePath = strPdfPath + "/POD_" + documentEntity.DocumentNumber + ".pdf";
                pdfDir = pdfDir + "/POD_" + documentEntity.DocumentNumber + ".pdf";

                var reportExportPod = new GrapeCity.ActiveReports.Export.Pdf.Section.PdfExport();
                reportExportPod.Export(pageDocument, filePath);

            }
            catch (Exception ex)
            {
                // Failures are passed on to the caller unchanged, as in the invoice method.
                throw ex;
            }


        }

        /// <summary>
        /// Returns the quantity that the stored procedure reports for one invoice line and bin.
        /// FirstOrDefault on decimal means an empty result set yields 0, not an error.
        /// </summary>
        public decimal GetQtyOfInvoiceDocDTBin(string invDocId, int lineNo, long binId)
        {

            try
            {
                // The shared context must be set up in this order: set the procedure name, reset
                // the parameter list with CreateParameters, add the three parameters, then
                // execute. Skipping CreateParameters could send parameters left over from an
                // earlier call.
                _dBContext.ProcedureName = "GetQtyOfInvoiceDocDTBin";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvDocID", invDocId);
                _dBContext.AddParameters("LineNo", lineNo);
                _dBContext.AddParameters("BinId", binId);
                // Only the first row's value is used if the procedure returns several.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // Database errors are rethrown to the caller without handling.
                throw ex;
            }
        }
    }
}
