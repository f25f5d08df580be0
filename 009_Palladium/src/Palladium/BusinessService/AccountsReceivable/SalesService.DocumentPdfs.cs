/*
 * Builds PDF files for sales documents (freehand quotes, quotes and sales orders, and invoices)
 * and returns what a later email step needs to attach them. Each public method loads an
 * ActiveReports page report definition from the site's Reports folder and points the report's
 * first data source at the connection string from ManageConnectionString. It then fills the
 * report's named parameters from company data, the order document, the signature and the captured
 * location, and exports the result into a folder under the web root named after the session's
 * "dbName" value. GetPathInFolder checks every physical output path before export, so a file name
 * cannot resolve outside that folder. Each method returns a CreateEmailAttachmentEntity holding
 * the web-relative PDF path, the customer email and the message text from the global forms sets.
 * The code reads HttpContext.Current for path mapping and the session, so it has to run inside an
 * ASP.NET request.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Palladium.Entities.AccountsReceivable;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using System.IO;
using System.Web;
using Palladium.BusinessService.ControlPanel;
using GrapeCity.ActiveReports.Expressions;
using GrapeCity.ActiveReports.Expressions.ExpressionObjectModel;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports;
using Palladium.BusinessService.HelperService;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {

        /// <summary>
        /// Resolves fileName inside folderPath and throws ArgumentException if the resolved path
        /// would land anywhere else. Both paths are made absolute with Path.GetFullPath, so ".."
        /// segments are resolved before the prefix test. A rooted fileName replaces the folder in
        /// Path.Combine, and the same test catches it. Example: folder "C:\out\db1" and file
        /// "..\x.pdf" resolve to "C:\out\x.pdf", which does not start with "C:\out\db1\", so the
        /// call throws.
        /// </summary>
        private static string GetPathInFolder(string folderPath, string fileName)
        {
            // The base is forced to end in exactly one separator so the prefix test compares whole
            // folder names. Without it, "C:\out\db1" would also match a sibling folder such as
            // "C:\out\db10\x.pdf".
            string baseFull = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseFull, fileName));
            // The prefix test ignores case, so "C:\OUT\db1\a.pdf" is accepted for the base
            // "c:\out\db1\".
            if (!fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new System.ArgumentException("Document file name must stay within the output folder.", nameof(fileName));
            }
            return fullPath;
        }
        /// <summary>
        /// Produces the freehand quote PDF from the arEnt_SalesQuoteSystem template and saves it as
        /// Sales_{docNumber}.pdf under /DeliveryAdvicePDF/{dbName}. It throws NoDataFoundException
        /// when GetOrderDocQ returns no document or the company data is missing. A missing tracked
        /// location is not an error; the location parameters are filled with placeholders instead.
        /// </summary>
        public CreateEmailAttachmentEntity GenerateFreehandQuoteDocPdf(string docNumber, string customerName)
        {
            try
            {
                string pdfPath = string.Empty;
                // noted lower case, camel case on jound was causing filepath not found error in printing
                string modDir = HttpContext.Current.Server.MapPath("~/Reports/arEnt_SalesQuoteSystem.rdlx");
                try
                {
                    // The PageReport is read from the .rdlx file, and the PageDocument wrapper is
                    // what receives the parameter values and is handed to PdfExport.
                    GrapeCity.ActiveReports.Document.PageDocument report = new GrapeCity.ActiveReports.Document.PageDocument(new GrapeCity.ActiveReports.PageReport(new FileInfo(modDir)));
                    // get connection string from web config file
                    ManageConnectionString myConnection = new ManageConnectionString();
                    // Only DataSources[0] is re-pointed. The report definition is expected to hold
                    // its data source at index 0, and its queries then run against the connection
                    // string returned by GetConnection("").
                    report.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = (ExpressionInfo)myConnection.GetConnection("");
                    // A null result becomes NoDataFoundException before any parameter is set.
                    // GetTrackLocationByDocNumber may return null, and the location parameters
                    // below handle that case.
                    OrderDocEntity orderDocEntity = GetOrderDocQ(docNumber) ?? throw new NoDataFoundException(ExceptionMessage.DataNotFoundForReport);
                    UsersLocationEntity usersLocationEntity = GetTrackLocationByDocNumber(docNumber);
                    CompanyEntity companyEntity = _contractBillingService.GetCompanyData() ?? throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);
                    // Send the parameters values
                    var param1 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    // Every parameter below follows the same pattern: a ParameterValue is added to
                    // the Values of the parameter with that name. The names must match parameters
                    // defined in the .rdlx template.
                    param1.Value = docNumber;
                    report.Parameters["DocNumber"].Values.Add(param1);


                    var param2 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param2.Value = SystemVariables.PL_ReportFooter;
                    report.Parameters["ReportFooter"].Values.Add(param2);

                    var param3 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    // The logo bytes reach the report as a Base64 string. When the company has no
                    // logo, an empty string is passed.
                    if (companyEntity.Logo == null)
                    {
                        param3.Value = string.Empty;
                    }
                    else
                    {
                        param3.Value = Convert.ToBase64String(companyEntity.Logo);
                    }
                    report.Parameters["logoPath"].Values.Add(param3);

                    var param4 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    // The captured signature is passed the same way, as Base64, or as an empty
                    // string when no signature exists.
                    if (orderDocEntity.DocumentSignature == null)
                    {
                        param4.Value = string.Empty;
                    }
                    else
                    {
                        param4.Value = Convert.ToBase64String(orderDocEntity.DocumentSignature);
                    }
                    report.Parameters["podSign"].Values.Add(param4);

                    var param5 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    // Coordinates are rounded to three decimals, for example -26.20456 becomes
                    // -26.205. Math.Round defaults to rounding midpoints to even. String
                    // concatenation formats the numbers with the current culture.
                    if (usersLocationEntity != null)
                    {
                        param5.Value = "Location: " + Math.Round(usersLocationEntity.Latitude, 3) + "," + Math.Round(usersLocationEntity.Longitude, 3);
                    }
                    else
                    {
                        param5.Value = "Location: ";
                    }
                    report.Parameters["podLocation"].Values.Add(param5);

                    var param6 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    if (usersLocationEntity != null)
                    {
                        // The map link uses the same rounded coordinates as the location text,
                        // with zoom level 18 in the query. Without a location the link is empty.
                        param6.Value = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(usersLocationEntity.Latitude, 3) + "," + Math.Round(usersLocationEntity.Longitude, 3);
                    }
                    else
                    {
                        param6.Value = "";
                    }
                    report.Parameters["podLink"].Values.Add(param6);

                    // company logo in report
                    var param7 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    // The value of IsLogoDisplayed is whatever GetDisplayCompanyLogo returns for
                    // the "PL_LogoARFreehandQuotes" setting key.
                    param7.Value = GetDisplayCompanyLogo("PL_LogoARFreehandQuotes");
                    report.Parameters["IsLogoDisplayed"].Values.Add(param7);
                    //we hardcoded hide cust stock codes for quotes in report.
                    var param8 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    // Customer stock codes are always switched off for this report.
                    param8.Value = false;
                    report.Parameters["IsCustStockCodes"].Values.Add(param8);
                    // The output folder is separated per session database. When the session has no
                    // "dbName", the null-conditional gives null, the concatenation yields
                    // "/DeliveryAdvicePDF/", and files land in the shared base folder.
                    pdfPath = "/DeliveryAdvicePDF/" + HttpContext.Current.Session["dbName"]?.ToString();
                    string path = "~" + pdfPath;
                    string serverFolderPath = HttpContext.Current.Server.MapPath(path);
                    // Create the folder if it does not exist
                    if (!Directory.Exists(serverFolderPath))
                    {
                        // CreateDirectory also creates any missing parent folders, so a new dbName
                        // folder works on first use.
                        Directory.CreateDirectory(serverFolderPath);
                    }

                    //Export to URL -lets you create the params and pass them on at a subsequent email call
                    string pdfPath2 = GetPathInFolder(serverFolderPath, "Sales_" + docNumber + ".pdf");
                    // The returned path is web-relative, with no "~" and no physical root, for
                    // example "/DeliveryAdvicePDF/db1/Sales_QU1.pdf". The email step uses this
                    // path, not pdfPath2.
                    pdfPath = pdfPath + "/" + "Sales_" + docNumber + ".pdf";

                    PdfExport pdf = new PdfExport();
                    pdf.Export(report, pdfPath2);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // The email body comes from RecMsgSO in the global forms sets. It falls back to an
                // empty string when the forms set or the field is null.
                string text = _FormsSetsService.GetGlobalFormsSets()?.RecMsgSO ?? string.Empty;

                // Email data
                var emailData = new CreateEmailAttachmentEntity
                {
                    FilePath = pdfPath,
                    CustmerEmail = GetCustomerEmailOso(customerName),
                    EmailText = text
                };
                // The recipient address comes from GetCustomerEmailOso for the given customer
                // name. The export above has already completed before this entity is built.
                return emailData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Produces a quote or sales order PDF, choosing the template from the first two characters
        /// of docNumber. It saves the file as {docNumber}.pdf under /SalesDocumentPDF/{dbName}. A
        /// docNumber shorter than two characters makes Substring throw before any work is done.
        /// </summary>
        public CreateEmailAttachmentEntity GenerateSalesOrderDocPdf(string docNumber, string customerName)
        {
            try
            {
                string reportTitle = "";
                // MobileDatabaseVersion is read once, so the location fetch and the location
                // parameters below both use the same value.
                int _MobileDatabaseVersion = MobileDatabaseVersion;
                string pdfPath = string.Empty;
                string strFilter = string.Empty;
                string modDir = String.Empty;
                // The two-character prefix drives template choice, data source, logo setting key
                // and delivery method. Every comparison upper-cases both sides, so "qu12" and
                // "QU12" are treated the same.
                string documentType2 = Convert.ToString(docNumber.Substring(0, 2));
                // Filter the OrderList based on criteria.                 
                if (documentType2.ToUpper() == Convert.ToString("QU").ToUpper())
                {
                    // noted lower case, camel case on jound was causing filepath not found error in printing
                    modDir = HttpContext.Current.Server.MapPath("~/Reports/arEnt_SalesQuote.rdlx");
                    reportTitle = "Quote";
                }
                else
                {
                    // Any prefix other than "QU" gets the sales order template and the title
                    // "Sales Order".
                    modDir = HttpContext.Current.Server.MapPath("~/Reports/arEnt_SalesOrder.rdlx");
                    reportTitle = "Sales Order";
                }

                try
                {
                    GrapeCity.ActiveReports.Document.PageDocument report = new GrapeCity.ActiveReports.Document.PageDocument(new GrapeCity.ActiveReports.PageReport(new FileInfo(modDir)));

                    ManageConnectionString myConnection = new ManageConnectionString();
                    report.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = (ExpressionInfo)myConnection.GetConnection("");

                    OrderDocEntity orderDocEntity = new OrderDocEntity();

                    // Only the "QS" prefix loads the document through GetOrderDocQ; every other
                    // prefix, "QU" included, goes through GetOrderDocData. Template choice keys on
                    // "QU", so a "QS" document is loaded as a quote but printed with the sales
                    // order template.
                    if (documentType2.ToUpper() == Convert.ToString("QS").ToUpper())
                    {
                        orderDocEntity = GetOrderDocQ(docNumber);
                    }
                    else
                    {
                        orderDocEntity = GetOrderDocData(docNumber);
                    }

                    // A missing document stops the method with NoDataFoundException before any
                    // parameter is filled.
                    if (orderDocEntity == null)
                    {
                        throw new NoDataFoundException(ExceptionMessage.DataNotFoundForReport);
                    }

                    UsersLocationEntity usersLocationEntity = new UsersLocationEntity();
                    // The tracked location is fetched only when the version is above 1345.
                    // Otherwise the empty UsersLocationEntity created above stays unused, because
                    // the lower branch writes fixed placeholders.
                    if (_MobileDatabaseVersion > 1345) { usersLocationEntity = GetTrackLocationByDocNumber(docNumber); }

                    CompanyEntity companyEntity = _contractBillingService.GetCompanyData() ?? throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);
                    // Send the parameters values

                    if (reportTitle != "Quote")
                    {
                        var titleReport = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                        titleReport.Value = reportTitle;
                        report.Parameters["Title"].Values.Add(titleReport);
                    }


                    // The company fields map one to one onto the Co* parameters, and null fields
                    // are passed through unchanged.
                    var param0 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param0.Value = companyEntity.Name;
                    report.Parameters["CoName"].Values.Add(param0);

                    var param1 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param1.Value = companyEntity.Street1;
                    report.Parameters["CoAddress1"].Values.Add(param1);

                    var param2 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param2.Value = companyEntity.Street2;
                    report.Parameters["CoAddress2"].Values.Add(param2);

                    var param3 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param3.Value = companyEntity.City;
                    report.Parameters["CoCity"].Values.Add(param3);

                    var param4 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param4.Value = companyEntity.Province;
                    report.Parameters["CoProvince"].Values.Add(param4);

                    var param5 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param5.Value = companyEntity.Postal;
                    report.Parameters["CoPostal"].Values.Add(param5);

                    var param6 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param6.Value = companyEntity.Phone1;
                    report.Parameters["CoPhone1"].Values.Add(param6);

                    var param7 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param7.Value = companyEntity.Phone2;
                    report.Parameters["CoPhone2"].Values.Add(param7);

                    var param8 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param8.Value = companyEntity.Fax;
                    report.Parameters["CoFax"].Values.Add(param8);

                    var param9 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param9.Value = companyEntity.Email;
                    report.Parameters["CoEmail"].Values.Add(param9);

                    var param10 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param10.Value = companyEntity.CK;
                    report.Parameters["CoCK"].Values.Add(param10);

                    var param11 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param11.Value = companyEntity.VAT;
                    report.Parameters["CoVAT"].Values.Add(param11);

                    var param12 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param12.Value = docNumber;
                    report.Parameters["DocNumber"].Values.Add(param12);

                    var param15 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param15.Value = SystemVariables.PL_ReportFooter;
                    report.Parameters["ReportFooter"].Values.Add(param15);

                    var param16 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    if (companyEntity.Logo == null)
                    {
                        param16.Value = String.Empty;
                    }
                    else
                    {
                        param16.Value = Convert.ToBase64String(companyEntity.Logo);
                    }
                    report.Parameters["logoPath"].Values.Add(param16);

                    var param17 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    // "QS" documents take the quote logo setting key; every other prefix, "QU"
                    // included, takes the orders key.
                    param17.Value = documentType2.ToUpper() == Convert.ToString("QS").ToUpper() ? GetDisplayCompanyLogo("PL_LogoARQuotes") : GetDisplayCompanyLogo("PL_LogoAROrders");
                    report.Parameters["IsLogoDisplayed"].Values.Add(param17);

                    var param18 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    // The customer VAT is looked up by customer name. It is null when the lookup
                    // returns no customer.
                    param18.Value = new SalesDocInfoService().GetCustomerDescription(customerName)?.VAT;
                    report.Parameters["CustVAT"].Values.Add(param18);

                    if (orderDocEntity == null)
                    {
                        throw new NoDataFoundException(SystemVariables.OrderInfoMissing);
                    }
                    var param21 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param21.Value = orderDocEntity.Notes;
                    report.Parameters["strNote"].Values.Add(param21);

                    var param13 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param13.Value = orderDocEntity.SubFormatted;
                    report.Parameters["strSubFormated"].Values.Add(param13);

                    var param14 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    // Only an empty string is replaced by "R 0.00". A null DiscountFormatted is
                    // passed through unchanged.
                    if (orderDocEntity.DiscountFormatted == string.Empty)
                    { param14.Value = "R 0.00"; }
                    else
                    {
                        param14.Value = orderDocEntity.DiscountFormatted;
                    }
                    report.Parameters["strDiscFormatted"].Values.Add(param14);

                    // vat field if required
                    var param19 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param19.Value = orderDocEntity.VATFormatted;
                    report.Parameters["strVATFormatted"].Values.Add(param19);

                    var param20 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param20.Value = orderDocEntity.TotalFormatted;
                    report.Parameters["strTotFormatted"].Values.Add(param20);

                    var param22 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param22.Value = orderDocEntity.SalesName;
                    report.Parameters["SalesPerson"].Values.Add(param22);


                    // The delivery method code is filled only for "SO" numbers; other prefixes
                    // leave strDelMethodCode without a value.
                    if (documentType2.ToUpper() == Convert.ToString("SO").ToUpper())
                    {
                        var param23 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                        param23.Value = orderDocEntity.DelMethodCode;
                        report.Parameters["strDelMethodCode"].Values.Add(param23);
                    }

                    var param30 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param30.Value = orderDocEntity.SoldTo;
                    report.Parameters["SoldTo"].Values.Add(param30);

                    var param31 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param31.Value = orderDocEntity.ShipTo;
                    report.Parameters["ShipTo"].Values.Add(param31);

                    var param32 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param32.Value = orderDocEntity.JournalDate;
                    report.Parameters["Date"].Values.Add(param32);

                    var param33 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param33.Value = orderDocEntity.Reference;
                    report.Parameters["strRef"].Values.Add(param33);

                    var param34 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param34.Value = orderDocEntity.Required;
                    report.Parameters["Required"].Values.Add(param34);

                    var param35 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param35.Value = orderDocEntity.CustomerName;
                    report.Parameters["Account"].Values.Add(param35);

                    var param36 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param36.Value = orderDocEntity.AdditionalInfo;
                    report.Parameters["strAddress"].Values.Add(param36);

                    var param37 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    param37.Value = orderDocEntity.Term;
                    report.Parameters["strTerm"].Values.Add(param37);

                    // Company permissions
                    var param38 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    // Customer stock codes are switched off for both quote and sales order output.
                    param38.Value = false;
                    report.Parameters["IsCustStockCodes"].Values.Add(param38);

                    var param39 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                    if (orderDocEntity.DocumentSignature == null)
                    {
                        param39.Value = string.Empty;
                    }
                    else
                    {
                        param39.Value = Convert.ToBase64String(orderDocEntity.DocumentSignature);
                    }
                    report.Parameters["podSign"].Values.Add(param39);

                    // only for version 2 and above
                    if (_MobileDatabaseVersion > 1345)
                    {
                        var param40 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                        if (usersLocationEntity != null)
                        {
                            param40.Value = "Location: " + Math.Round(usersLocationEntity.Latitude, 3) + "," + Math.Round(usersLocationEntity.Longitude, 3);
                        }
                        else
                        {
                            param40.Value = "Location: ";
                        }
                        report.Parameters["podLocation"].Values.Add(param40);

                        var param41 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                        if (usersLocationEntity != null)
                        {
                            param41.Value = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(usersLocationEntity.Latitude, 3) + "," + Math.Round(usersLocationEntity.Longitude, 3);
                        }
                        else
                        {
                            param41.Value = "";
                        }
                        report.Parameters["podLink"].Values.Add(param41);
                    }
                    else
                    {
                        var param40 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                        param40.Value = "Location: ";
                        report.Parameters["podLocation"].Values.Add(param40);

                        var param41 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                        param41.Value = "";
                        report.Parameters["podLink"].Values.Add(param41);
                    }



                    // Unlike the other two methods, these files go to /SalesDocumentPDF and carry
                    // no "Sales_" prefix in the name.
                    pdfPath = "/SalesDocumentPDF/" + HttpContext.Current.Session["dbName"]?.ToString();
                    string path = "~" + pdfPath;
                    string serverFolderPath = HttpContext.Current.Server.MapPath(path);
                    // Create the folder if it does not exist
                    if (!Directory.Exists(serverFolderPath))
                    {
                        Directory.CreateDirectory(serverFolderPath);
                    }

                    //Export to URL -lets you create the params and pass them on at a subsequent email call
                    string pdfPath2 = GetPathInFolder(serverFolderPath, docNumber + ".pdf");
                    pdfPath = pdfPath + "/" + docNumber + ".pdf";
                    PdfExport pdf = new PdfExport();
                    pdf.Export(report, pdfPath2);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // The same RecMsgSO message is used as for freehand quotes, with an empty string
                // when none is set.
                string text = _FormsSetsService.GetGlobalFormsSets()?.RecMsgSO ?? string.Empty;

                // Email data
                var emailData = new CreateEmailAttachmentEntity
                {
                    FilePath = pdfPath,
                    CustmerEmail = GetCustomerEmailOso(customerName),
                    EmailText = text
                };
                // The returned FilePath is the web-relative
                // "/SalesDocumentPDF/{dbName}/{docNumber}.pdf".
                return emailData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Produces one invoice PDF per entry in documentEntities. The template is chosen only for
        /// "IN"-prefixed numbers: the ZRA template when zambiaCountryTransactionHelperEntity is
        /// given, the standard invoice template otherwise. When documentEntities is null or empty,
        /// no file is written and FilePath comes back empty. With several entries, FilePath holds
        /// only the last file written. The recipient comes from GetCustomerEmailInv rather than
        /// GetCustomerEmailOso.
        /// </summary>
        public CreateEmailAttachmentEntity GenerateSalesInvoiceDocPdf(string docNumber, string customerName, List<DocumentEntity> documentEntities,
            string fileNamePrefix = null, ZambiaCountryTransactionHelperEntity zambiaCountryTransactionHelperEntity = null)
        {
            try
            {
                int MobileDatabaseVersion2 = MobileDatabaseVersion;
                string pdfPath = string.Empty;
                string modDir = String.Empty;

                // The customer details are fetched once, outside the loop, and their VAT value is
                // reused for every generated file.
                Palladium.Entities.CustomerEntity custDetails = new SalesDocInfoService().GetCustomerDescription(customerName);


                // noted lower case, camel case on jound was causing filepath not found error in printing
                if (Convert.ToString(docNumber.Substring(0, 2)).ToUpper() == Convert.ToString("IN").ToUpper())
                {
                    if (zambiaCountryTransactionHelperEntity!=null)
                    {
                        modDir = HttpContext.Current.Server.MapPath("~/Reports/arEnt_InvoiceZRA.rdlx");
                    }
                    else
                    {
                        modDir = HttpContext.Current.Server.MapPath("~/Reports/arEnt_Invoice.rdlx");
                    } 
                }


                try
                {
                    if (documentEntities != null)
                    {
                        int count = 0;
                        foreach (var document in documentEntities)
                        {
                            count++;

                            // just in case signee not captured
                            document.Type = "";
                            // generate multiple files one per document
                            GrapeCity.ActiveReports.Document.PageDocument report = new GrapeCity.ActiveReports.Document.PageDocument(new GrapeCity.ActiveReports.PageReport(new FileInfo(modDir)));
                            ManageConnectionString myConnection = new ManageConnectionString();
                            report.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = (ExpressionInfo)myConnection.GetConnection("");

                            // Company data is read again for every document, and missing data
                            // aborts the whole batch with NoDataFoundException.
                            CompanyEntity companyEntity = _contractBillingService.GetCompanyData() ?? throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);


                            var param13 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            param13.Value = "Tax Invoice";
                            // The report name is always "Tax Invoice", and Account is always
                            // blank, whichever template was chosen.
                            report.Parameters["ReportName"].Values.Add(param13);

                            var param14 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            param14.Value = custDetails.VAT;
                            report.Parameters["CustVAT"].Values.Add(param14);

                            var param16 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            param16.Value = ("");
                            report.Parameters["Account"].Values.Add(param16);


                            var param18 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            // DocNumber is the invoice number passed in and is the same for every
                            // file. The file names below use each document's own DocumentNumber.
                            param18.Value = docNumber;
                            report.Parameters["DocNumber"].Values.Add(param18);

                            var param1 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            param1.Value = SystemVariables.PL_ReportFooter;
                            report.Parameters["ReportFooter"].Values.Add(param1);

                            var param4 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            if (companyEntity.Logo == null)
                            {
                                param4.Value = String.Empty;
                            }
                            else
                            {
                                param4.Value = Convert.ToBase64String(companyEntity.Logo);
                            }
                            report.Parameters["logoPath"].Values.Add(param4);

                            //we hardcoded hide cust stock codes for quotes in report.
                            var param21 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            param21.Value = false;
                            report.Parameters["IsCustStockCodes"].Values.Add(param21);

                            var param2 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            // Here the signature comes from each document's File bytes, as Base64,
                            // or as an empty string when there are none.
                            if (document.File == null)
                            {
                                param2.Value = string.Empty;
                            }
                            else
                            {
                                param2.Value = Convert.ToBase64String(document.File);
                            }
                            report.Parameters["podSign"].Values.Add(param2);

                            var param15 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            param15.Value = GetDisplayCompanyLogo("PL_LogoARInvoices");
                            report.Parameters["IsLogoDisplayed"].Values.Add(param15);

                            var param3 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            // Location text and map link are always built from the document's own
                            // coordinates. There is no null branch, because Latitude and Longitude
                            // are read directly.
                            param3.Value = "Location: " + Math.Round(document.Latitude, 3).ToString() + "," + Math.Round(document.Longitude, 3).ToString();
                            report.Parameters["podLocation"].Values.Add(param3);

                            var param5 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                            param5.Value = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(document.Latitude, 3).ToString() + "," + Math.Round(document.Longitude, 3).ToString();
                            report.Parameters["podLink"].Values.Add(param5);
                            // The extra parameters are filled only when
                            // zambiaCountryTransactionHelperEntity is given and the lookup returns
                            // a dictionary. Each one is added only when the loaded report defines
                            // a parameter of that name.
                            if (zambiaCountryTransactionHelperEntity != null)
                            {
                                Dictionary<string, string> dicDocNos = new Dictionary<string, string>();
                                // The lookup is keyed on the helper entity's DocNumber, with an
                                // empty string as its first argument.
                                dicDocNos = ZambiaTaxHelper.GetOrigionalEFDDocumentNumbers("", zambiaCountryTransactionHelperEntity.DocNumber);
                                if (dicDocNos != null)
                                {
                                    // A negative GrandTotal fills OriginalInvoiceCode and
                                    // OriginalInvoiceNumber from the dictionary, with an empty
                                    // string for any missing key. Zero or positive totals set both
                                    // to empty.
                                    if (zambiaCountryTransactionHelperEntity.GrandTotal < 0)
                                    {
                                        var param6 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                                        param6.Value = dicDocNos.ContainsKey("OriginalInvoiceCode") ? dicDocNos["OriginalInvoiceCode"] : string.Empty;
                                        if (report.Parameters["OriginalInvoiceCode"] != null)
                                        {
                                            report.Parameters["OriginalInvoiceCode"].Values.Add(param6);
                                        }
                                        var param7 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                                        param7.Value = dicDocNos.ContainsKey("OriginalInvoiceNumber") ? dicDocNos["OriginalInvoiceNumber"] : string.Empty;
                                        if (report.Parameters["OriginalInvoiceNumber"] != null)
                                        {
                                            report.Parameters["OriginalInvoiceNumber"].Values.Add(param7);
                                        }
                                    }
                                    else
                                    {
                                        var param6 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                                        param6.Value = string.Empty;
                                        if (report.Parameters["OriginalInvoiceCode"] != null)
                                        {
                                            report.Parameters["OriginalInvoiceCode"].Values.Add(param6);
                                        }
                                        var param7 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                                        param7.Value = string.Empty;
                                        if (report.Parameters["OriginalInvoiceNumber"] != null)
                                        {
                                            report.Parameters["OriginalInvoiceNumber"].Values.Add(param7);
                                        }
                                    }
                                    // OriginalLPO is taken from the dictionary only when
                                    // IsOrderNumberRequired is true. Any other value gives an
                                    // empty string.
                                    if (zambiaCountryTransactionHelperEntity.IsOrderNumberRequired==true)
                                    {
                                        var param7 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                                        param7.Value = dicDocNos.ContainsKey("OriginalLPO") ? dicDocNos["OriginalLPO"] : string.Empty;
                                        if (report.Parameters["OriginalLPO"] != null)
                                        {
                                            report.Parameters["OriginalLPO"].Values.Add(param7);
                                        }
                                    }
                                    else
                                    {
                                        var param7 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                                        param7.Value = string.Empty;
                                        if (report.Parameters["OriginalLPO"] != null)
                                        {
                                            report.Parameters["OriginalLPO"].Values.Add(param7);
                                        }
                                    }
                                }
                            }
                            // Invoices share the /DeliveryAdvicePDF/{dbName} folder with freehand
                            // quotes, so equal file names in that folder overwrite one another or
                            // collide.
                            pdfPath = "/DeliveryAdvicePDF/" + HttpContext.Current.Session["dbName"]?.ToString();

                            string path = "~" + pdfPath;
                            string serverFolderPath = HttpContext.Current.Server.MapPath(path);
                            // Create the folder if it does not exist
                            if (!Directory.Exists(serverFolderPath))
                            {
                                Directory.CreateDirectory(serverFolderPath);
                            }

                            //Export to URL -lets you create the params and pass them on at a subsequent email call
                            string fileName = (string.IsNullOrEmpty(fileNamePrefix) ? "Sales" : fileNamePrefix) + "_" + document.DocumentNumber + ".pdf";
                            string pdfPath2 = GetPathInFolder(serverFolderPath, fileName);
                            // pdfPath is rebuilt from the folder on every pass, so after the loop
                            // it names only the last exported file.
                            pdfPath = pdfPath + "/" + fileName;

                            PdfExport pdf = new PdfExport();
                            pdf.Export(report, pdfPath2);
                        }


                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // The email text again comes from RecMsgSO, with an empty string when the forms
                // set or the field is null.
                string text = _FormsSetsService.GetGlobalFormsSets()?.RecMsgSO ?? string.Empty;

                // Email data
                var emailData = new CreateEmailAttachmentEntity
                {
                    FilePath = pdfPath,
                    CustmerEmail = GetCustomerEmailInv(customerName),
                    EmailText = text
                };
                // The returned entity pairs the last file's path with the invoice email address
                // from GetCustomerEmailInv.
                return emailData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
