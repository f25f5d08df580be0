/*
 * Serves the webstore side of the system: it reads sales documents, open orders, quotes, CRM
 * activities and customer statements through stored procedures on the shared database context, and
 * renders sales orders, quotes, invoices and statements to PDF with ActiveReports page reports.
 * Each PDF method loads an .rdlx layout, points the report's first data source at the connection
 * string from ManageConnectionString, fills named report parameters from company data and document
 * data, then exports into a per-database folder under SalesDocumentPDF and returns the mapped file
 * path. The statement method builds on the others: it totals aging buckets from the statement
 * procedure, can render each listed invoice through the invoice method, hands the statement rows
 * to the report through the datatableStatement field and the LocateDataSource handler, and emails
 * every produced file. The PDF methods read HttpContext.Current for path mapping and the session's
 * database name, so they need a live web request.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model;
using Palladium.Model.CustomTables;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Transactions;
using System.Web;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using System.Data;
using System.Globalization;
using Palladium.Common.Shared;
using Palladium.Common.Helpers;
using GrapeCity.ActiveReports.Expressions.ExpressionObjectModel;
using GrapeCity.ActiveReports.Export.Pdf.Section;

namespace Palladium.BusinessService.WebstoreAPI
{
    /// <summary>
    /// Business Class for creating WebstoreAPIService 
    /// </summary>
    public class WebstoreAPIService : BaseService
    {
        /// <summary>
        /// Holds the statement rows for the report currently being built; GenerateStatementDocPdf
        /// replaces it before export and runtime_LocateDataSource hands it to the report, so it
        /// must be assigned before the export that reads it.
        /// </summary>
        private DataTable datatableStatement = new DataTable();
        /// <summary>
        /// Used by the three PDF methods to load the company header (name, address, VAT, logo)
        /// through GetCompanyData.
        /// </summary>
        readonly ContractBillingService _contractBillingService;
        public WebstoreAPIService()
            : base(false)
        {
            // Created once per service instance, so every PDF method on this instance uses the
            // same ContractBillingService.
            _contractBillingService = new ContractBillingService();
        }
        /// <summary>
        /// Get invoice document list.
        /// </summary>
        /// <param name="customerName">The customer code.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns>IEnumerable of sales document partial.</returns>
        public IEnumerable<SalesDocPartialEntity> GetInvoiceDocumentList(string customerName, DateTime startDate, DateTime endDate)
        {
            // Follows the pattern used by each procedure call in this class: set the procedure
            // name on the shared _dBContext, create the parameter list, add named parameters, then
            // execute with the command text and the parameter array.
            try
            {
                _dBContext.ProcedureName = "GetWebstoreSalesDocumentData";
                _dBContext.CreateParameters();
                // A null customer name is sent as an empty string, so the procedure always
                // receives a value for CustName; the dates are passed through as given.
                _dBContext.AddParameters("CustName", customerName ?? "");
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);

                // Rows are mapped onto SalesDocPartialEntity by the context; the procedure decides
                // which documents fall between StartDate and EndDate.
                return _dBContext.ExecWithStoreProcedure<SalesDocPartialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // Any failure from the context is rethrown to the caller; this method returns
                // nothing partial.
                throw ex;
            }
        }

        /// <summary>
        /// Get open orders.
        /// </summary>
        /// <param name="customerNumber"></param>
        /// <returns></returns>
        public IEnumerable<OrderDocDTEntity> GetOpenOrders(string customerNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetWebstoreOpenOrders";
                _dBContext.CreateParameters();
                // The customer number is passed as given, including null, so an empty or missing
                // number is left to the procedure to handle.
                _dBContext.AddParameters("CustomerNumber", customerNumber);

                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get open quotes.
        /// </summary>
        /// <param name="customerNumber"></param>
        /// <returns></returns>
        public IEnumerable<OrderDocDTEntity> GetOpenQuotes(string customerNumber)
        {
            try
            {
                // Quotes come back in the same OrderDocDTEntity shape as open orders, so callers
                // can show both lists with one model.
                _dBContext.ProcedureName = "GetWebstoreQuotes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the crm activity.
        /// </summary>
        /// <param name="customerNumber">The customer number.</param>
        /// <returns>It returns the list of activities under a particular customer number.</returns>
        public IEnumerable<CRMActivityEntity> GetCRMActivity(string customerNumber)
        {
            try
            {
                // Returns the activity list for one customer; the filtering by customer is done
                // inside the procedure.
                _dBContext.ProcedureName = "GetWebstoreCRMActivityFilter";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                var list = _dBContext.ExecWithStoreProcedure<CRMActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Save runs after the read and before the return, so an exception from Save
                // reaches the caller instead of the list.
                _dBContext.Save();
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the crm activity action.
        /// </summary>
        /// <param name="incidentId">The incident id.</param>
        /// <returns>It returns the list of activities wrt incident id.</returns>
        public IEnumerable<CRMActivityActionEntity> GetCRMActivityActionsList(long incidentId)
        {
            try
            {
                // Looks up the actions of a single CRM incident by its numeric id.
                _dBContext.ProcedureName = "GetWebstoreCRMActivityActionsList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IncidentId", incidentId);
                var list = _dBContext.ExecWithStoreProcedure<CRMActivityActionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // As in GetCRMActivity, the list is returned only after Save has completed on the
                // context.
                _dBContext.Save();
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Update's the actions with the latest status.
        /// </summary>
        /// <param name="entity">Holds the value of Step result.</param>
        /// <returns>Returns Done.</returns>
        public string UpdateCRMActivityActionStatus(CRMActivityActionEntity entity)
        {
            try
            {
                // The procedure call and Save run inside an ambient transaction; if either throws,
                // the scope is disposed without Complete and the work inside it is rolled back.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateWebstoreCRMActivitiesActionsStatus";
                    _dBContext.CreateParameters();
                    // The entity must not be null, because each of its five properties is read
                    // here; note that the entity's UpdateDate property feeds the procedure
                    // parameter named UpdatedDate.
                    _dBContext.AddParameters("ActivityActionID", entity.ActivityActionID);
                    _dBContext.AddParameters("ActivityID", entity.ActivityID);
                    _dBContext.AddParameters("ActionStatus", entity.ActionStatus);
                    _dBContext.AddParameters("UpdatedDate", entity.UpdateDate);
                    _dBContext.AddParameters("UpdatedUser", entity.UpdatedUser);
                    _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();
                    // Complete is reached only when both the procedure and Save succeeded, which
                    // is what lets the transaction commit when the using block ends.
                    scope.Complete();
                    // The return value is the constant "Done"; failures are reported only as
                    // exceptions, never as a different string.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get the customer statement from the document created, sent to the batch and processed by proc_fp
        /// </summary>
        /// <param name="customerNumber"></param>
        /// <param name="statementDate"></param>
        /// <returns></returns>
        public IEnumerable<tblCustomerStatRpt> GetWebstoreCustomerStatement(string customerNumber, string statementDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetWebstoreCustomerStatement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                // The statement date is passed as a string under the parameter SQAsAt, so its
                // format is interpreted by the procedure, not by this code.
                _dBContext.AddParameters("SQAsAt", statementDate);

                // GenerateStatementDocPdf calls this method more than once per statement, and each
                // call runs the procedure again.
                return _dBContext.ExecWithStoreProcedure<tblCustomerStatRpt>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Generates a pdf document for sales order and sales quote.
        /// </summary>
        /// <param name="docNumber">Doc number.</param>
        /// <param name="customerName">Customer name.</param>
        /// <returns>Create email attachment entity object.</returns>
        public CreateEmailAttachmentEntity GenerateSalesOrderAndQuoteDocPdf(string docNumber, string customerName)
        {
            try
            {
                var version = MobileDatabaseVersion;
                string pdfDirectory = string.Empty;
                string reportPath = string.Empty;
                
                // The first two characters select the document type, so docNumber must be at least
                // two characters long or Substring throws before any report work starts.
                var documentPrefix = Convert.ToString(docNumber.Substring(0, 2));
                // The comparison is case-insensitive: "QU001" and "qu001" both load the quote
                // layout, while "SO001" or any other prefix falls through to the sales order
                // layout.
                if (documentPrefix.ToUpper() == Convert.ToString("QU").ToUpper())
                {
                    reportPath = HttpContext.Current.Server.MapPath("~/Reports/WebstoreReports/arEnt_SalesQuote.rdlx");
                }
                else
                {
                    reportPath = HttpContext.Current.Server.MapPath("~/Reports/WebstoreReports/arEnt_SalesOrder.rdlx");
                }
                try
                {
                    // Loads the .rdlx definition from disk into a page document whose parameters
                    // are filled below and which is exported at the end.
                    PageDocument pageDocument = new PageDocument(new PageReport(new FileInfo(reportPath)));

                    //get data category from web config.
                    ManageConnectionString conn = new ManageConnectionString();
                    // Only the first data source of the layout is redirected, so the layout must
                    // define at least one and that one must be the data source that needs the live
                    // connection.
                    pageDocument.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = conn.GetConnection("");

                    OrderDocEntity orderDocEntity = new OrderDocEntity();
                    // GetOrderDocData returns null when no order row has this number, and that
                    // case stops the method before any file is written.
                    orderDocEntity = GetOrderDocData(docNumber);
                    if (orderDocEntity == null)
                    {
                        throw new NoDataFoundException(ExceptionMessage.DataNotFoundForReport);
                    }

                    //Default Company Information from Db
                    CompanyEntity objCompanyEntity = _contractBillingService.GetCompanyData();
                    // Without a company row there is nothing for the header, so the method throws
                    // rather than render a blank letterhead.
                    if (objCompanyEntity == null)
                    {
                        throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);
                    }
                    // The Title parameter is given a value only for "SO" documents; for quotes and
                    // other prefixes no value is added and the layout's own setting applies.
                    if (documentPrefix.ToUpper() == Convert.ToString("SO").ToUpper())
                    {
                        ParameterValue paraTitle = new ParameterValue();
                        paraTitle.Value = "Sales Order";
                        pageDocument.Parameters["Title"].Values.Add(paraTitle);
                    }

                    // The company header block below copies each CompanyEntity field into the
                    // report parameter with the matching name; each name must match a parameter
                    // defined in the layout.
                    ParameterValue CoName = new ParameterValue();
                    CoName.Value = objCompanyEntity.Name;
                    pageDocument.Parameters["CoName"].Values.Add(CoName);

                    ParameterValue CoAddress1 = new ParameterValue();
                    CoAddress1.Value = objCompanyEntity.Street1;
                    pageDocument.Parameters["CoAddress1"].Values.Add(CoAddress1);

                    ParameterValue CoAddress2 = new ParameterValue();
                    CoAddress2.Value = objCompanyEntity.Street2;
                    pageDocument.Parameters["CoAddress2"].Values.Add(CoAddress2);

                    ParameterValue CoCity = new ParameterValue();
                    CoCity.Value = objCompanyEntity.City;
                    pageDocument.Parameters["CoCity"].Values.Add(CoCity);

                    ParameterValue CoProvince = new ParameterValue();
                    CoProvince.Value = objCompanyEntity.Province;
                    pageDocument.Parameters["CoProvince"].Values.Add(CoProvince);

                    ParameterValue CoPostal = new ParameterValue();
                    CoPostal.Value = objCompanyEntity.Postal;
                    pageDocument.Parameters["CoPostal"].Values.Add(CoPostal);

                    ParameterValue CoPhone1 = new ParameterValue();
                    CoPhone1.Value = objCompanyEntity.Phone1;
                    pageDocument.Parameters["CoPhone1"].Values.Add(CoPhone1);

                    ParameterValue CoPhone2 = new ParameterValue();
                    CoPhone2.Value = objCompanyEntity.Phone2;
                    pageDocument.Parameters["CoPhone2"].Values.Add(CoPhone2);

                    ParameterValue CoFax = new ParameterValue();
                    CoFax.Value = objCompanyEntity.Fax;
                    pageDocument.Parameters["CoFax"].Values.Add(CoFax);

                    ParameterValue CoEmail = new ParameterValue();
                    CoEmail.Value = objCompanyEntity.Email;
                    pageDocument.Parameters["CoEmail"].Values.Add(CoEmail);

                    ParameterValue CoCK = new ParameterValue();
                    CoCK.Value = objCompanyEntity.CK;
                    pageDocument.Parameters["CoCK"].Values.Add(CoCK);

                    ParameterValue CoVAT = new ParameterValue();
                    CoVAT.Value = objCompanyEntity.VAT;
                    pageDocument.Parameters["CoVAT"].Values.Add(CoVAT);

                    ParameterValue DocumentNumber = new ParameterValue();
                    DocumentNumber.Value = docNumber;
                    // The document number is passed to the layout as DocNumber, alongside the
                    // header and totals set here.
                    pageDocument.Parameters["DocNumber"].Values.Add(DocumentNumber);

                    ParameterValue ReportFooter = new ParameterValue();
                    // The footer text comes from SystemVariables.PL_ReportFooter, the same value
                    // used by the invoice and statement reports.
                    ReportFooter.Value = SystemVariables.PL_ReportFooter;
                    pageDocument.Parameters["ReportFooter"].Values.Add(ReportFooter);

                    // The logo bytes are passed as a Base64 string; when the company has no logo
                    // an empty string is sent, so the parameter always receives a value.
                    ParameterValue logoPath = new ParameterValue();
                    if (objCompanyEntity.Logo == null)
                    {
                        logoPath.Value = string.Empty;
                    }
                    else
                    {
                        logoPath.Value = Convert.ToBase64String(objCompanyEntity.Logo);
                    }
                    pageDocument.Parameters["logoPath"].Values.Add(logoPath);

                    if (orderDocEntity == null)
                    {
                        throw new NoDataFoundException(SystemVariables.OrderInfoMissing);
                    }

                    ParameterValue strNote = new ParameterValue();
                    strNote.Value = orderDocEntity.Notes;
                    pageDocument.Parameters["strNote"].Values.Add(strNote);

                    ParameterValue strSubFormated = new ParameterValue();
                    // The totals come from the order's preformatted string columns, so the report
                    // prints them as stored rather than formatting numbers itself.
                    strSubFormated.Value = orderDocEntity.SubFormatted;
                    pageDocument.Parameters["strSubFormated"].Values.Add(strSubFormated);

                    ParameterValue strDiscFormatted = new ParameterValue();
                    // Only an exact empty string is replaced by "R 0.00"; a null DiscountFormatted
                    // is passed on unchanged.
                    if (orderDocEntity.DiscountFormatted == string.Empty)
                    {
                        strDiscFormatted.Value = "R 0.00";
                    }
                    else
                    {
                        strDiscFormatted.Value = orderDocEntity.DiscountFormatted;
                    }
                    pageDocument.Parameters["strDiscFormatted"].Values.Add(strDiscFormatted);

                    ParameterValue strVATFormatted = new ParameterValue();
                    strVATFormatted.Value = orderDocEntity.VATFormatted;
                    pageDocument.Parameters["strVATFormatted"].Values.Add(strVATFormatted);

                    ParameterValue strTotFormatted = new ParameterValue();
                    strTotFormatted.Value = orderDocEntity.TotalFormatted;
                    pageDocument.Parameters["strTotFormatted"].Values.Add(strTotFormatted);

                    ParameterValue SalesPerson = new ParameterValue();
                    SalesPerson.Value = orderDocEntity.SalesName;
                    pageDocument.Parameters["SalesPerson"].Values.Add(SalesPerson);

                    // The delivery method is added only for "SO" documents, matching the Title
                    // rule above.
                    if (documentPrefix.ToUpper() == Convert.ToString("SO").ToUpper())
                    {
                        ParameterValue strDelMethodCode = new ParameterValue();
                        strDelMethodCode.Value = orderDocEntity.DelMethodCode;
                        pageDocument.Parameters["strDelMethodCode"].Values.Add(strDelMethodCode);
                    }

                    ParameterValue SoldTo = new ParameterValue();
                    SoldTo.Value = orderDocEntity.SoldTo;
                    pageDocument.Parameters["SoldTo"].Values.Add(SoldTo);

                    ParameterValue ShipTo = new ParameterValue();
                    ShipTo.Value = orderDocEntity.ShipTo;
                    pageDocument.Parameters["ShipTo"].Values.Add(ShipTo);

                    ParameterValue Date = new ParameterValue();
                    // JournalDate and Required are passed as the values read from the order row,
                    // not as formatted text.
                    Date.Value = orderDocEntity.JournalDate;
                    pageDocument.Parameters["Date"].Values.Add(Date);

                    ParameterValue strRef = new ParameterValue();
                    strRef.Value = orderDocEntity.Reference;
                    pageDocument.Parameters["strRef"].Values.Add(strRef);

                    ParameterValue Required = new ParameterValue();
                    Required.Value = orderDocEntity.Required;
                    pageDocument.Parameters["Required"].Values.Add(Required);

                    ParameterValue Account = new ParameterValue();
                    Account.Value = orderDocEntity.CustomerName;
                    pageDocument.Parameters["Account"].Values.Add(Account);

                    ParameterValue strAddress = new ParameterValue();
                    strAddress.Value = orderDocEntity.AdditionalInfo;
                    pageDocument.Parameters["strAddress"].Values.Add(strAddress);

                    ParameterValue strTerm = new ParameterValue();
                    strTerm.Value = orderDocEntity.Term;
                    pageDocument.Parameters["strTerm"].Values.Add(strTerm);

                    ParameterValue IsCustStockCodes = new ParameterValue();
                    // Customer stock codes are always switched off for webstore output.
                    IsCustStockCodes.Value = false;
                    pageDocument.Parameters["IsCustStockCodes"].Values.Add(IsCustStockCodes);

                    // DocumentSignature is only filled by GetOrderDocData when
                    // MobileDatabaseVersion is above 1344; otherwise it stays null and an empty
                    // string is sent here, so the signature parameter is always set.
                    ParameterValue pblcSignatureBase64String = new ParameterValue();
                    if (orderDocEntity.DocumentSignature == null)
                    {
                        pblcSignatureBase64String.Value = string.Empty;
                    }
                    else
                    {
                        pblcSignatureBase64String.Value = Convert.ToBase64String(orderDocEntity.DocumentSignature);
                    }
                    pageDocument.Parameters["podSign"].Values.Add(pblcSignatureBase64String);

                    ParameterValue txtDocLocation = new ParameterValue();
                    // The location parameter receives only the label "Location: " and the link
                    // parameter an empty string.
                    txtDocLocation.Value = "Location: ";
                    pageDocument.Parameters["podLocation"].Values.Add(txtDocLocation);

                    ParameterValue txtDocLink = new ParameterValue();
                    txtDocLink.Value = "";
                    pageDocument.Parameters["podLink"].Values.Add(txtDocLink);
                    

                    // The output folder is per database: with a session dbName of "db1" this gives
                    // "/SalesDocumentPDF/db1"; if the session holds no dbName the null-conditional
                    // yields null and the path ends at "/SalesDocumentPDF/".
                    pdfDirectory = @"/SalesDocumentPDF/" + HttpContext.Current.Session["dbName"]?.ToString();

                    string filedirPDF = "~" + pdfDirectory;

                    string dirfilePathPDF = HttpContext.Current.Server.MapPath(filedirPDF);
                    // The folder is created on first use, so the export below can write into it
                    // without a separate setup step.
                    if (!Directory.Exists(dirfilePathPDF))
                    {
                        Directory.CreateDirectory(dirfilePathPDF);
                    }

                    // GetPdfFilePath builds the absolute file name and rejects a docNumber that
                    // would resolve outside the folder, so a name containing something like "..\"
                    // throws before anything is written.
                    string pdfFilePath = GetPdfFilePath(dirfilePathPDF, docNumber);

                    // The relative form, e.g. "/SalesDocumentPDF/db1/SO001.pdf", is kept for the
                    // return value, which maps it back to the same physical file.
                    pdfDirectory = pdfDirectory + "/" + docNumber + ".pdf";

                    PdfExport pdf = new PdfExport();
                    // Rendering happens here, so errors in the layout, its data source or the
                    // parameters surface from this call.
                    pdf.Export(pageDocument, pdfFilePath);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // The returned FilePath is the physical path of the PDF just written, ready to be
                // attached to an email by the caller.
                return new CreateEmailAttachmentEntity() { FilePath = HttpContext.Current.Server.MapPath("~" + pdfDirectory) };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Generates sales invoice document and saves it as pdf.
        /// </summary>
        /// <param name="docNumber">Doc number.</param>
        /// <param name="customerName">Customer name.</param>
        /// <returns>Create email attachment entity object.</returns>
        public CreateEmailAttachmentEntity GenerateSalesInvoiceDocPdf(string docNumber, string customerName)
        {
            try
            {
                var version = MobileDatabaseVersion;
                string pdfDirectory = string.Empty;
                var documentPrefix = Convert.ToString(docNumber.Substring(0, 2));
                // Every document number uses the same invoice layout, unlike the order method,
                // which chooses by prefix.
                string reportPath = HttpContext.Current.Server.MapPath("~/Reports/WebstoreReports/arEnt_Invoice.rdlx");
                try
                {
                    PageDocument pageDocument = new PageDocument(new PageReport(new FileInfo(reportPath)));

                    //get data category from web config.
                    ManageConnectionString conn = new ManageConnectionString();
                    pageDocument.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = conn.GetConnection("");

                    InvoiceDocEntity objInvoiceDocEntity = new InvoiceDocEntity();
                    // The invoice row is read here only to confirm that the document exists; none
                    // of its fields are passed to the report below.
                    objInvoiceDocEntity = GetInvoiceDoc(docNumber);
                    if (objInvoiceDocEntity == null)
                    {
                        throw new NoDataFoundException(ExceptionMessage.DataNotFoundForReport);
                    }

                    //Default Company Information from Db
                    CompanyEntity objCompanyEntity = _contractBillingService.GetCompanyData();
                    if (objCompanyEntity == null)
                    {
                        throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);
                    }

                    //Set Report Header
                    ParameterValue ReportName = new ParameterValue();
                    // The header text is fixed to "TAX INVOICE" for every invoice.
                    ReportName.Value = "TAX INVOICE";
                    pageDocument.Parameters["ReportName"].Values.Add(ReportName);

                    ParameterValue DocumentNumber = new ParameterValue();
                    DocumentNumber.Value = docNumber;
                    pageDocument.Parameters["DocNumber"].Values.Add(DocumentNumber);

                    ParameterValue ReportFooter = new ParameterValue();
                    ReportFooter.Value = SystemVariables.PL_ReportFooter;
                    pageDocument.Parameters["ReportFooter"].Values.Add(ReportFooter);

                    ParameterValue logoPath = new ParameterValue();
                    if (objCompanyEntity.Logo == null)
                    {
                        logoPath.Value = string.Empty;
                    }
                    else
                    {
                        logoPath.Value = Convert.ToBase64String(objCompanyEntity.Logo);
                    }

                    pageDocument.Parameters["logoPath"].Values.Add(logoPath);

                    ParameterValue CustVAT = new ParameterValue();
                    // CustVAT is always sent as an empty string.
                    CustVAT.Value = "";
                    pageDocument.Parameters["CustVAT"].Values.Add(CustVAT);

                    if (objInvoiceDocEntity == null)
                    {
                        throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);
                    }

                    ParameterValue IsCustStockCodes = new ParameterValue();
                    IsCustStockCodes.Value = false;
                    pageDocument.Parameters["IsCustStockCodes"].Values.Add(IsCustStockCodes);
                    
                    // The invoice PDF goes into the same per-database folder as orders and
                    // statements, named after the document number, so a later export of the same
                    // number targets the same file.
                    pdfDirectory = @"/SalesDocumentPDF/" + HttpContext.Current.Session["dbName"]?.ToString();

                    string filedirPDF = "~" + pdfDirectory;

                    string dirfilePathPDF = HttpContext.Current.Server.MapPath(filedirPDF);
                    if (!Directory.Exists(dirfilePathPDF))
                    {
                        Directory.CreateDirectory(dirfilePathPDF);
                    }

                    string pdfFilePath = GetPdfFilePath(dirfilePathPDF, docNumber);

                    pdfDirectory = pdfDirectory + "/" + docNumber + ".pdf";

                    PdfExport pdf = new PdfExport();
                    pdf.Export(pageDocument, pdfFilePath);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                return new CreateEmailAttachmentEntity() { FilePath = HttpContext.Current.Server.MapPath("~" + pdfDirectory) };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Generate a statement document PDF and create an email with or without attachments
        /// </summary>
        /// <param name="statementDate"></param>
        /// <param name="customerName"></param>
        /// <param name="attachInvoices"></param>
        /// <param name="Email"></param>
        /// <returns></returns>
        public string GenerateStatementDocPdf(string statementDate, string customerName, bool attachInvoices, string Email)
        {
            try
            {
                var version = MobileDatabaseVersion;

                string pdfDirectory = string.Empty;
                string reportPath = string.Empty;
                string companyName;

                // The aging bucket limits are fixed at 30, 60 and 90 days and are used here only
                // to build the column labels below.
                int NumberOfDaysInPeriod1 = 30;
                int NumberOfDaysInPeriod2 = 60;
                int NumberOfDaysInPeriod3 = 90;

                // Each label is the day count plus "Days", so the buckets read "30 Days", "60
                // Days" and "90 Days".
                string Period2Name = NumberOfDaysInPeriod1.ToString() + " " + "Days";
                string Period3Name = NumberOfDaysInPeriod2.ToString() + " " + "Days";
                string Period4Name = NumberOfDaysInPeriod3.ToString() + " " + "Days";
                //Period 5 is 90 + (90-60) = 120 for default
                string Period5Name = (NumberOfDaysInPeriod3 + (NumberOfDaysInPeriod3 - NumberOfDaysInPeriod2)).ToString() + " " + "Days" + " +";

                // These running totals start at zero and are summed over every statement row, so
                // an account with no amounts in a bucket prints a zero value for it.
                decimal Period1Amount = 0;
                decimal Period2Amount = 0;
                decimal Period3Amount = 0;
                decimal Period4Amount = 0;
                decimal Period5Amount = 0;
                decimal Subtotal = 0;
                // invoices collects document numbers to attach, and filepaths gathers every PDF
                // that will go into the email, with the statement itself added last.
                List<string> invoices = new List<string>();
                List<string> filepaths = new List<string>();

                reportPath = HttpContext.Current.Server.MapPath("~/Reports/WebstoreReports/Ent_Statement.rdlx");
                try
                {
                    PageDocument pageDocument = new PageDocument(new PageReport(new FileInfo(reportPath)));
                    //get data category from web config.
                    ManageConnectionString conn = new ManageConnectionString();

                    // The customer name is passed as the CustomerNumber argument of the statement
                    // procedure.
                    IEnumerable<tblCustomerStatRpt> dataObj = GetWebstoreCustomerStatement(customerName, statementDate);
                    if (dataObj == null)
                    {
                        throw new NoDataFoundException(SystemVariables.NoSalesDocToEmail);
                    }

                    // An empty statement stops the method with the "no sales documents" message,
                    // so no PDF or email is produced for a customer with nothing outstanding.
                    if (GetWebstoreCustomerStatement(customerName, statementDate).Count() == 0)
                    {
                        throw new NoDataFoundException(SystemVariables.NoSalesDocToEmail);
                    }

                    // Each row adds its five bucket amounts and its total; for example two rows
                    // with Amount1 of 100 and 50 give Period1Amount 150.
                    foreach (tblCustomerStatRpt stmtdata in GetWebstoreCustomerStatement(customerName, statementDate))
                    {

                        // Rows whose document number starts with "IN", in any case, are treated as
                        // invoices; each DocNumber must be at least two characters long or
                        // Substring throws.
                        if (Convert.ToString(stmtdata.DocNumber.Substring(0, 2)).ToUpper() == Convert.ToString("IN").ToUpper())
                        {
                            invoices.Add(stmtdata.DocNumber);
                        }

                        Period1Amount = Period1Amount + stmtdata.Amount1;
                        Period2Amount = Period2Amount + stmtdata.Amount2;
                        Period3Amount = Period3Amount + stmtdata.Amount3;
                        Period4Amount = Period4Amount + stmtdata.Amount4;
                        Period5Amount = Period5Amount + stmtdata.Amount5;
                        Subtotal = Subtotal + stmtdata.AmountTotal;
                    }
                    // When attachInvoices is set, each collected invoice is rendered through
                    // GenerateSalesInvoiceDocPdf and its path is queued; a number listed twice is
                    // rendered twice and attached twice.
                    if (attachInvoices)
                    {
                        foreach (string invoicenumber in invoices)
                        {
                            CreateEmailAttachmentEntity tempInvoice = GenerateSalesInvoiceDocPdf(invoicenumber, customerName);
                            filepaths.Add(tempInvoice.FilePath);
                        }
                    }
                        // The statement rows are turned into a DataTable whose columns are named
                        // after tblCustomerStatRpt's public properties, and stored in the field
                        // the report reads from.
                        datatableStatement = ToDataTable(dataObj.ToList());

                    // The handler supplies datatableStatement when the layout asks for its
                    // statement data set, which is why the field is assigned before export.
                    pageDocument.LocateDataSource += new LocateDataSourceEventHandler(runtime_LocateDataSource);

                    //Default Company Information from Db
                    CompanyEntity objCompanyEntity = _contractBillingService.GetCompanyData();
                    // A missing company row stops the statement here, before the customer data is
                    // read.
                    if (objCompanyEntity == null)
                    {
                        throw new NoDataFoundException(ExceptionMessage.NODocumentFound);
                    }

                    // The company name is kept after the try block because the email subject needs
                    // it.
                    companyName = objCompanyEntity.Name;

                    ParameterValue CoName = new ParameterValue();
                    CoName.Value = objCompanyEntity.Name;
                    pageDocument.Parameters["CoName"].Values.Add(CoName);

                    ParameterValue CoAddress1 = new ParameterValue();
                    CoAddress1.Value = objCompanyEntity.Street1;
                    pageDocument.Parameters["CoAddress1"].Values.Add(CoAddress1);

                    ParameterValue CoAddress2 = new ParameterValue();
                    CoAddress2.Value = objCompanyEntity.Street2;
                    pageDocument.Parameters["CoAddress2"].Values.Add(CoAddress2);

                    ParameterValue CoCity = new ParameterValue();
                    CoCity.Value = objCompanyEntity.City;
                    pageDocument.Parameters["CoCity"].Values.Add(CoCity);

                    ParameterValue CoProvince = new ParameterValue();
                    CoProvince.Value = objCompanyEntity.Province;
                    pageDocument.Parameters["CoProvince"].Values.Add(CoProvince);

                    ParameterValue CoPostal = new ParameterValue();
                    CoPostal.Value = objCompanyEntity.Postal;
                    pageDocument.Parameters["CoPostal"].Values.Add(CoPostal);

                    ParameterValue CoPhone1 = new ParameterValue();
                    CoPhone1.Value = objCompanyEntity.Phone1;
                    pageDocument.Parameters["CoPhone1"].Values.Add(CoPhone1);

                    ParameterValue CoPhone2 = new ParameterValue();
                    CoPhone2.Value = objCompanyEntity.Phone2;
                    pageDocument.Parameters["CoPhone2"].Values.Add(CoPhone2);

                    ParameterValue CoFax = new ParameterValue();
                    CoFax.Value = objCompanyEntity.Fax;
                    pageDocument.Parameters["CoFax"].Values.Add(CoFax);

                    ParameterValue CoEmail = new ParameterValue();
                    CoEmail.Value = objCompanyEntity.Email;
                    pageDocument.Parameters["CoEmail"].Values.Add(CoEmail);

                    ParameterValue CoCK = new ParameterValue();
                    CoCK.Value = objCompanyEntity.CK;
                    pageDocument.Parameters["CoCK"].Values.Add(CoCK);

                    ParameterValue CoVAT = new ParameterValue();
                    CoVAT.Value = objCompanyEntity.VAT;
                    pageDocument.Parameters["CoVAT"].Values.Add(CoVAT);

                    ParameterValue ReportFooter = new ParameterValue();
                    ReportFooter.Value = SystemVariables.PL_ReportFooter;
                    pageDocument.Parameters["ReportFooter"].Values.Add(ReportFooter);

                    ParameterValue logoPath = new ParameterValue();
                    if (objCompanyEntity.Logo == null)
                    {
                        logoPath.Value = string.Empty;
                    }
                    else
                    {
                        logoPath.Value = Convert.ToBase64String(objCompanyEntity.Logo);
                    }

                    pageDocument.Parameters["logoPath"].Values.Add(logoPath);

                    if (dataObj == null)
                    {
                        throw new NoDataFoundException(SystemVariables.NoSalesDocToEmail);
                    }
                    //Account Information
                    CustomerEntity customerEntity = GetCustomerData(customerName);

                    // GetCustomerData returns null when no customer has exactly this name, and
                    // reading CustomerName here would then throw.
                    ParameterValue CustName = new ParameterValue();
                    CustName.Value = customerEntity.CustomerName;
                    pageDocument.Parameters["strCustName"].Values.Add(CustName);

                    ParameterValue Street1 = new ParameterValue();
                    Street1.Value = customerEntity.Street1;
                    pageDocument.Parameters["strStreet1"].Values.Add(Street1);

                    ParameterValue Street2 = new ParameterValue();
                    Street2.Value = customerEntity.Street2;
                    pageDocument.Parameters["strStreet2"].Values.Add(Street2);

                    ParameterValue City = new ParameterValue();
                    City.Value = customerEntity.City;
                    pageDocument.Parameters["strCity"].Values.Add(City);

                    ParameterValue Province = new ParameterValue();
                    Province.Value = customerEntity.Province;
                    pageDocument.Parameters["strProvince"].Values.Add(Province);

                    ParameterValue Postal = new ParameterValue();
                    Postal.Value = customerEntity.Postal;
                    pageDocument.Parameters["strPostal"].Values.Add(Postal);

                    ParameterValue CustDesc = new ParameterValue();
                    CustDesc.Value = customerEntity.Description;
                    pageDocument.Parameters["strCustDesc"].Values.Add(CustDesc);

                    ParameterValue Term = new ParameterValue();
                    Term.Value = customerEntity.Term;
                    pageDocument.Parameters["strTerm"].Values.Add(Term);

                    ParameterValue AsAt = new ParameterValue();
                    // The statement date is parsed with the current culture and rewritten as
                    // day-month-year with dashes, so an unparseable string throws FormatException
                    // here.
                    AsAt.Value = Convert.ToDateTime(statementDate).ToString("dd-MM-yyyy");
                    pageDocument.Parameters["AsAt"].Values.Add(AsAt);

                    ParameterValue Period2NameVal = new ParameterValue();
                    Period2NameVal.Value = Period2Name;
                    pageDocument.Parameters["Period2Name"].Values.Add(Period2NameVal);

                    ParameterValue Period3NameVal = new ParameterValue();
                    Period3NameVal.Value = Period3Name;
                    pageDocument.Parameters["Period3Name"].Values.Add(Period3NameVal);

                    ParameterValue Period4NameVal = new ParameterValue();
                    Period4NameVal.Value = Period4Name;
                    pageDocument.Parameters["Period4Name"].Values.Add(Period4NameVal);

                    ParameterValue Period5NameVal = new ParameterValue();
                    Period5NameVal.Value = Period5Name;
                    pageDocument.Parameters["Period5Name"].Values.Add(Period5NameVal);

                    ParameterValue Period1AmountVal = new ParameterValue();
                    // Each bucket total is formatted with the customer's currency through
                    // FormatNumberToCurrency, which falls back to plain "#,##0.00" text when the
                    // currency cannot be used.
                    Period1AmountVal.Value = FormatNumberToCurrency(Period1Amount, customerEntity.Currency);
                    pageDocument.Parameters["Period1Amt"].Values.Add(Period1AmountVal);

                    ParameterValue Period2AmountVal1 = new ParameterValue();
                    Period2AmountVal1.Value = FormatNumberToCurrency(Period2Amount, customerEntity.Currency);
                    pageDocument.Parameters["Period2Amt"].Values.Add(Period2AmountVal1);

                    ParameterValue Period3AmountVal1 = new ParameterValue();
                    Period3AmountVal1.Value = FormatNumberToCurrency(Period3Amount, customerEntity.Currency);
                    pageDocument.Parameters["Period3Amt"].Values.Add(Period3AmountVal1);

                    ParameterValue Period4AmountVal1 = new ParameterValue();
                    Period4AmountVal1.Value = FormatNumberToCurrency(Period4Amount, customerEntity.Currency);
                    pageDocument.Parameters["Period4Amt"].Values.Add(Period4AmountVal1);

                    ParameterValue Period5AmountVal1 = new ParameterValue();
                    Period5AmountVal1.Value = FormatNumberToCurrency(Period5Amount, customerEntity.Currency);
                    pageDocument.Parameters["Period5Amt"].Values.Add(Period5AmountVal1);

                    ParameterValue SubtotalAmount1 = new ParameterValue();
                    SubtotalAmount1.Value = FormatNumberToCurrency(Subtotal, customerEntity.Currency);
                    // TotalDue is the sum of every row's AmountTotal, accumulated in the loop
                    // above.
                    pageDocument.Parameters["TotalDue"].Values.Add(SubtotalAmount1);

                    pdfDirectory = @"/SalesDocumentPDF/" + HttpContext.Current.Session["dbName"]?.ToString();

                    string filedirPDF = "~" + pdfDirectory;

                    string dirfilePathPDF = HttpContext.Current.Server.MapPath(filedirPDF);
                    if (!Directory.Exists(dirfilePathPDF))
                    {
                        Directory.CreateDirectory(dirfilePathPDF);
                    }

                    // The statement file is named after the customer, so the same customer's next
                    // statement targets the same path in the folder.
                    string pdfFilePath = GetPdfFilePath(dirfilePathPDF, customerName);

                    pdfDirectory = pdfDirectory + "/" + customerName + ".pdf";

                    PdfExport pdf = new PdfExport();
                    pdf.Export(pageDocument, pdfFilePath);
                }
                catch (Exception ex)
                {
                    throw ex;
                }


                // The statement path is appended after any invoice paths, so it is the last
                // attachment.
                CreateEmailAttachmentEntity tempEmailAttachmentEntity = new CreateEmailAttachmentEntity() { FilePath = HttpContext.Current.Server.MapPath("~" + pdfDirectory) };
                filepaths.Add(tempEmailAttachmentEntity.FilePath);

                // GetCompanyOptions is called on the email object before the send that uses it.
                HelperService.Email objEmail = new HelperService.Email();
                objEmail.GetCompanyOptions();
                string mailto = Email;
                // The subject is "Statement from - " followed by the company name, and the body is
                // left empty.
                string subject = "Statement from - " + companyName;
                string body = "";

                // The helper returns an integer; only 1 is treated as success.
                int Output = objEmail.SendPlainMailWithAttachments(mailto, subject, body, filepaths);
                // The method returns "Done" only when the send reports 1; any other result returns
                // null, while exceptions still propagate.
                if (Output == 1)
                {
                    return "Done";
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetOrderDocData.
        /// </summary>
        /// <param name="docNumber">docNumber.</param>
        /// <returns>OrderDocEntity</returns>
        public OrderDocEntity GetOrderDocData(string docNumber)
        {
            try
            {
                // When MobileDatabaseVersion is above 1344 the projection also reads the signature
                // column; otherwise the older projection below leaves DocumentSignature unset.
                if(MobileDatabaseVersion > 1344)
                {
                    // Returns the first order row whose id equals docNumber, or null when none
                    // matches; CustomerDescription and CustomerEmail become empty strings when the
                    // order has no linked customer.
                    return _dBContext.Repository<tblOrderDoc>().Table()
                                              .Where(s => s.strOrdDocID == docNumber)
                                              .Select(orderDoc => new OrderDocEntity
                                              {
                                                  DocumentNumber = orderDoc.strOrdDocID,
                                                  SystemDate = orderDoc.dteSystemDate,
                                                  JournalDate = orderDoc.dteJournalDate,
                                                  Required = orderDoc.dteRequired,
                                                  UserName = orderDoc.strUserName,
                                                  SoldTo = orderDoc.strSoldTo,
                                                  ShipTo = orderDoc.strShipTo,
                                                  Reference = orderDoc.strReference,
                                                  SubTotal = orderDoc.decSubTotal,
                                                  VAT = orderDoc.decVAT,
                                                  Total = orderDoc.decTotal,
                                                  Notes = orderDoc.strNotes,
                                                  Printed = orderDoc.bitPrinted,
                                                  Emailed = orderDoc.bitEmailed,
                                                  IsCleared = orderDoc.bitCleared,
                                                  SalesName = orderDoc.strSalesName,
                                                  AdditionalInfo = orderDoc.strAddInfo,
                                                  CurrencyCode = orderDoc.strCurrency,
                                                  IsForeign = orderDoc.bitIsForeign,
                                                  SubTotalForeign = orderDoc.decSubTotalF,
                                                  VATForeign = orderDoc.decVATF,
                                                  TotalForeign = orderDoc.decTotalF,
                                                  ExchangeRate = orderDoc.decExchange,
                                                  Term = orderDoc.strTerm,
                                                  Dept = orderDoc.intDept,
                                                  Field1 = orderDoc.strField1,
                                                  Field2 = orderDoc.strField2,
                                                  Field3 = orderDoc.strField3,
                                                  Field4 = orderDoc.strField4,
                                                  Field5 = orderDoc.strField5,
                                                  Field6 = orderDoc.strField6,
                                                  Field7 = orderDoc.strField7,
                                                  Field8 = orderDoc.strField8,
                                                  Field9 = orderDoc.strField9,
                                                  Field10 = orderDoc.strField10,
                                                  Field11 = orderDoc.strField11,
                                                  Field12 = orderDoc.strField12,
                                                  Field13 = orderDoc.dteField13,
                                                  Field14 = orderDoc.dteField14,
                                                  SubFormatted = orderDoc.strSubFormated,
                                                  VATFormatted = orderDoc.strVATFormatted,
                                                  TotalFormatted = orderDoc.strTotFormatted,
                                                  CustomerName = orderDoc.strCustName,
                                                  DiscountPercentage = orderDoc.decDiscPerc,
                                                  DiscountAmount = orderDoc.decDiscAmt,
                                                  DiscountAmountForeign = orderDoc.decDiscAmtF,
                                                  DiscountFormatted = orderDoc.strDiscFormatted,
                                                  StatusTypeCode = orderDoc.strStatusTypeCode,
                                                  TotalWeight = orderDoc.decTotalWeight,
                                                  TotalVolWeight = orderDoc.decTotalVolWeight,
                                                  SOReasonCode = orderDoc.strSOReasonCode,
                                                  DeliveryCost = orderDoc.decDeliveryCost,
                                                  DeliveryCostForeign = orderDoc.decDeliveryCostF,
                                                  DeliveryCostFormatted = orderDoc.strDeliveryCostFormatted,
                                                  DelMethodCode = orderDoc.strDelMethodCode,
                                                  StoreNumber = orderDoc.strStoreNumber,
                                                  EDI = orderDoc.strEDI,
                                                  CustomerDescription = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strCustDesc,
                                                  CustomerEmail = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strEmail,
                                                  Bookmark = orderDoc.bitBookmark,
                                                  DocumentSignature = orderDoc.varDocumentSignature
                                              }).FirstOrDefault();
                }
                else
                {
                    // Identical mapping to the branch above except that DocumentSignature is not
                    // read.
                    return _dBContext.Repository<tblOrderDoc>().Table()
                                              .Where(s => s.strOrdDocID == docNumber)
                                              .Select(orderDoc => new OrderDocEntity
                                              {
                                                  DocumentNumber = orderDoc.strOrdDocID,
                                                  SystemDate = orderDoc.dteSystemDate,
                                                  JournalDate = orderDoc.dteJournalDate,
                                                  Required = orderDoc.dteRequired,
                                                  UserName = orderDoc.strUserName,
                                                  SoldTo = orderDoc.strSoldTo,
                                                  ShipTo = orderDoc.strShipTo,
                                                  Reference = orderDoc.strReference,
                                                  SubTotal = orderDoc.decSubTotal,
                                                  VAT = orderDoc.decVAT,
                                                  Total = orderDoc.decTotal,
                                                  Notes = orderDoc.strNotes,
                                                  Printed = orderDoc.bitPrinted,
                                                  Emailed = orderDoc.bitEmailed,
                                                  IsCleared = orderDoc.bitCleared,
                                                  SalesName = orderDoc.strSalesName,
                                                  AdditionalInfo = orderDoc.strAddInfo,
                                                  CurrencyCode = orderDoc.strCurrency,
                                                  IsForeign = orderDoc.bitIsForeign,
                                                  SubTotalForeign = orderDoc.decSubTotalF,
                                                  VATForeign = orderDoc.decVATF,
                                                  TotalForeign = orderDoc.decTotalF,
                                                  ExchangeRate = orderDoc.decExchange,
                                                  Term = orderDoc.strTerm,
                                                  Dept = orderDoc.intDept,
                                                  Field1 = orderDoc.strField1,
                                                  Field2 = orderDoc.strField2,
                                                  Field3 = orderDoc.strField3,
                                                  Field4 = orderDoc.strField4,
                                                  Field5 = orderDoc.strField5,
                                                  Field6 = orderDoc.strField6,
                                                  Field7 = orderDoc.strField7,
                                                  Field8 = orderDoc.strField8,
                                                  Field9 = orderDoc.strField9,
                                                  Field10 = orderDoc.strField10,
                                                  Field11 = orderDoc.strField11,
                                                  Field12 = orderDoc.strField12,
                                                  Field13 = orderDoc.dteField13,
                                                  Field14 = orderDoc.dteField14,
                                                  SubFormatted = orderDoc.strSubFormated,
                                                  VATFormatted = orderDoc.strVATFormatted,
                                                  TotalFormatted = orderDoc.strTotFormatted,
                                                  CustomerName = orderDoc.strCustName,
                                                  DiscountPercentage = orderDoc.decDiscPerc,
                                                  DiscountAmount = orderDoc.decDiscAmt,
                                                  DiscountAmountForeign = orderDoc.decDiscAmtF,
                                                  DiscountFormatted = orderDoc.strDiscFormatted,
                                                  StatusTypeCode = orderDoc.strStatusTypeCode,
                                                  TotalWeight = orderDoc.decTotalWeight,
                                                  TotalVolWeight = orderDoc.decTotalVolWeight,
                                                  SOReasonCode = orderDoc.strSOReasonCode,
                                                  DeliveryCost = orderDoc.decDeliveryCost,
                                                  DeliveryCostForeign = orderDoc.decDeliveryCostF,
                                                  DeliveryCostFormatted = orderDoc.strDeliveryCostFormatted,
                                                  DelMethodCode = orderDoc.strDelMethodCode,
                                                  StoreNumber = orderDoc.strStoreNumber,
                                                  EDI = orderDoc.strEDI,
                                                  CustomerDescription = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strCustDesc,
                                                  CustomerEmail = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strEmail,
                                                  Bookmark = orderDoc.bitBookmark,
                                              }).FirstOrDefault();
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get invoice doc.
        /// </summary>
        /// <param name="docNumber">docNumber.</param>
        /// <returns>InvoiceDocEntity</returns>
        public InvoiceDocEntity GetInvoiceDoc(string docNumber)
        {
            try
            {
                // Maps the first invoice row with this id onto InvoiceDocEntity, or returns null
                // when no row matches; callers treat null as "document not found".
                return _dBContext.Repository<tblInvoiceDoc>().Table()
                                          .Where(s => s.strInvDocID == docNumber)
                                          .Select(invoiceDoc => new InvoiceDocEntity
                                          {
                                              InvDocID = invoiceDoc.strInvDocID,
                                              InvTrackID = invoiceDoc.lngInvTrackID,
                                              JourID = invoiceDoc.lngJourID,
                                              SystemDate = invoiceDoc.dteSystemDate,
                                              JournalDate = invoiceDoc.dteJournalDate,
                                              Required = invoiceDoc.dteRequired,
                                              UserName = invoiceDoc.strUserName,
                                              CustName = invoiceDoc.strCustName,
                                              SoldTo = invoiceDoc.strSoldTo,
                                              ShipTo = invoiceDoc.strShipTo,
                                              Reference = invoiceDoc.strReference,
                                              SubTotal = invoiceDoc.decSubTotal,
                                              VAT = invoiceDoc.decVAT,
                                              Total = invoiceDoc.decTotal,
                                              Notes = invoiceDoc.strNotes,
                                              Printed = invoiceDoc.bitPrinted,
                                              Emailed = invoiceDoc.bitEmailed,
                                              SalesName = invoiceDoc.strSalesName,
                                              AddInfo = invoiceDoc.strAddInfo,
                                              Currency = invoiceDoc.strCurrency,
                                              IsForeign = invoiceDoc.bitIsForeign,
                                              SubTotalF = invoiceDoc.decSubTotalF,
                                              VATF = invoiceDoc.decVATF,
                                              TotalF = invoiceDoc.decTotalF,
                                              Exchange = invoiceDoc.decExchange,
                                              Term = invoiceDoc.strTerm,
                                              Dept = invoiceDoc.intDept,
                                              Field1 = invoiceDoc.strField1,
                                              Field2 = invoiceDoc.strField2,
                                              Field3 = invoiceDoc.strField3,
                                              Field4 = invoiceDoc.strField4,
                                              Field5 = invoiceDoc.strField5,
                                              Field6 = invoiceDoc.strField6,
                                              Field7 = invoiceDoc.strField7,
                                              Field8 = invoiceDoc.strField8,
                                              Field9 = invoiceDoc.strField9,
                                              Field10 = invoiceDoc.strField10,
                                              Field11 = invoiceDoc.strField11,
                                              Field12 = invoiceDoc.strField12,
                                              Field13 = invoiceDoc.dteField13,
                                              Field14 = invoiceDoc.dteField14,
                                              SubFormated = invoiceDoc.strSubFormated,
                                              VATFormatted = invoiceDoc.strVATFormatted,
                                              TotFormatted = invoiceDoc.strTotFormatted,
                                              DiscPerc = invoiceDoc.decDiscPerc,
                                              DiscAmt = invoiceDoc.decDiscAmt,
                                              DiscAmtF = invoiceDoc.decDiscAmtF,
                                              DiscFormatted = invoiceDoc.strDiscFormatted,
                                              StatusTypeCode = invoiceDoc.strStatusTypeCode,
                                              CNReasonCode = invoiceDoc.strCNReasonCode,
                                              TotalWeight = invoiceDoc.decTotalWeight,
                                              TotalVolWeight = invoiceDoc.decTotalVolWeight,
                                              DeliveryCost = invoiceDoc.decDeliveryCost,
                                              DeliveryCostF = invoiceDoc.decDeliveryCostF,
                                              DeliveryCostFormatted = invoiceDoc.strDeliveryCostFormatted,
                                              DelMethodCode = invoiceDoc.strDelMethodCode,
                                              PaidByText = invoiceDoc.strPaidBy,
                                              FromSO = invoiceDoc.bitFromSO,
                                              OrdDocID = invoiceDoc.strOrdDocID,
                                              Account = invoiceDoc.intAccount,
                                              OrdFQDocID = invoiceDoc.strOrdFQDocID,
                                              Bookmark = invoiceDoc.bitBookmark,
                                              VATText = invoiceDoc.strVAT,
                                              StoreNumber = invoiceDoc.strStoreNumber,
                                              EDI = invoiceDoc.strEDI

                                          }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Answers the report engine's request for data: only the data source "dsCustStatements"
        /// together with the data set "tblCustomerStat" gets the statement table; any other pair
        /// receives null.
        /// </summary>
        private void runtime_LocateDataSource(object sender, LocateDataSourceEventArgs args)
        {
            object data = null;
            string datasetName = args.DataSetName;
            string dataSourceName = args.DataSourceName;

            if (StringsAreEqual("dsCustStatements", dataSourceName))
            {
                if (StringsAreEqual("tblCustomerStat", datasetName))
                {
                    data = datatableStatement;
                }
            }
            args.Data = data;

        }

        /// <summary>
        /// Compares case-insensitively under the invariant culture, so "DSCUSTSTATEMENTS" matches
        /// "dsCustStatements".
        /// </summary>
        private static bool StringsAreEqual(string str1, string str2)
        {
            return String.Compare(str1, str2, true, CultureInfo.InvariantCulture) == 0;
        }

        /// <summary>
        /// Returns the absolute path of fileName plus ".pdf" inside directory, and throws
        /// ArgumentException when that path would land outside the directory.
        /// </summary>
        private static string GetPdfFilePath(string directory, string fileName)
        {
            // A single trailing separator is forced onto the base so that the prefix check below
            // cannot accept a sibling folder such as "db10" when the base is "db1".
            string basePath = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves "." and ".." segments, so "..\other" is turned into its real
            // location before the check.
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName + ".pdf"));
            // The comparison ignores case, matching the case-insensitive file paths of Windows.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new System.ArgumentException("Invalid document name.", nameof(fileName));
            }
            return fullPath;
        }

        /// <summary>
        /// Looks up a customer by exact name and fills the nine address, term and currency fields
        /// used by the statement header; returns null when none matches.
        /// </summary>
        public CustomerEntity GetCustomerData(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomer>().Table()
                                         .Where(c => c.strCustName == customerName)
                                         .Select(customer => new CustomerEntity
                                         {
                                             CustomerName = customer.strCustName,
                                             Street1 = customer.strStreet1,
                                             Street2 = customer.strStreet2,
                                             City = customer.strCity,
                                             Province = customer.strProvince,
                                             Postal = customer.strPostal,
                                             Description = customer.strCustDesc,
                                             Term = customer.strTerm,
                                             Currency = customer.strCurrency
                                         }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the currency symbol, a space and the amount rounded to the currency's decimals,
        /// or "#,##0.00" text when the lookup or the checks fail.
        /// </summary>
        public string FormatNumberToCurrency(decimal numberToFormat, string currencyCode)
        {
            try
            {
                // A missing currency gives null here, and the next line then throws; the catch
                // below turns that into the plain two-decimal format.
                tblCurrency entity = _dBContext.Repository<tblCurrency>().Table().Where(c => c.strCurrency == currencyCode).FirstOrDefault();

                // Only 0, 1 or 2 decimals are accepted; anything else throws and also ends in the
                // plain fallback format.
                if (entity.intDecimals > 2 | entity.intDecimals < 0)
                {
                    throw new System.ArgumentException(ExceptionMessage.CurrDecimalsInvalidMessage);
                }

                if (string.IsNullOrEmpty(entity.strThousSymb))
                {
                    entity.strThousSymb = ",";
                }
                if (string.IsNullOrEmpty(entity.strDecSymb))
                {
                    entity.strDecSymb = ".";
                }

                // Math.Round uses banker's rounding by default, so 2.345 with 2 decimals becomes
                // 2.34 while 2.355 becomes 2.36.
                decimal rounded = Math.Round(numberToFormat, (int)entity.intDecimals);
                // The rounded value is printed with decimal.ToString in the current culture, so
                // 1234.567 with 2 decimals becomes the symbol followed by " 1234.57", with no
                // thousands grouping.
                return entity.strCurrSymbol + " " + rounded.ToString();
            }
            catch (Exception)
            {
                //No Currency in the System so formatting the amount with 2 decimal places
                return numberToFormat.ToString("#,##0.00");

            }
        }

        /// <summary>
        /// Builds a DataTable named after T with one column per public instance property and one
        /// row per item; an empty list yields the columns and no rows.
        /// </summary>
        public DataTable ToDataTable<T>(List<T> items)
        {
            DataTable dataTable = new DataTable(typeof(T).Name);
            PropertyInfo[] Props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            for (int i = 0; i < Props.Length; i++)
            {
                // Columns are added with a name only, so each one takes the DataColumn default
                // type, string.
                dataTable.Columns.Add(Props[i].Name);
            }

            foreach (T item in items)
            {
                var values = new object[Props.Length];
                for (int i = 0; i < Props.Length; i++)
                {
                    //inserting property values to datatable rows
                    values[i] = Props[i].GetValue(item, null);
                }
                // Values are placed in the same order as the columns, because both are taken from
                // the same Props array.
                dataTable.Rows.Add(values);
            }

            return dataTable;
        }
    }
}
