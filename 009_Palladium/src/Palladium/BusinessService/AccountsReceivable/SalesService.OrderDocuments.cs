/*
 * Builds PDF copies of sales quotes, sales orders and delivery advices from report layouts, and
 * reads the order, quote, invoice, line and location data those documents use. Each PDF method
 * loads a layout from the site's Reports folder and points its first data source at the connection
 * from ManageConnectionString. It then fills named report parameters from company data, the
 * document header and delivery proof data, and exports the file into a DeliveryAdvicePDF subfolder
 * named after the session's dbName. The methods rely on HttpContext.Current for path mapping and
 * session values, so they run only inside a web request. The data readers share the _dBContext
 * field, setting a procedure name and parameters on it just before each execution.
 */
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Expressions.ExpressionObjectModel;
using GrapeCity.ActiveReports.Extensibility;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using Common = Palladium.Common.Helpers;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// This class act as a logical layer for Sales transactions.
    /// </summary>
    public partial class SalesService : BaseService
    {
        #region GenerateSalesOrderDocPDF
        /// <summary>
        /// Loads the quote or order layout, reads the header row, GPS fix and company record, fills
        /// each report parameter, and exports the PDF to disk. It returns nothing, so a caller that
        /// needs the file must rebuild the path from the document number. documentEntity must carry
        /// a DocumentNumber of at least two characters, because the prefix steers every later
        /// choice.
        /// </summary>
        private void GenerateSalesOrderDocPDF(DocumentEntity documentEntity, string customerName)
        {
            string strmail = "";
            string attachment = string.Empty;
            string reportLocation = string.Empty;
            string localreport = string.Empty;
            string strDocNumber = documentEntity.DocumentNumber;
            // Takes the first two characters as the document type. A number shorter than two
            // characters makes Substring throw ArgumentOutOfRangeException. Both sides of each
            // later test are upper-cased, so "qu123" counts as "QU".
            string type = Convert.ToString(strDocNumber.Substring(0, 2));
            // Only a QU prefix gets the quote layout and the label "Quote". Every other prefix, QS
            // and SO included, gets the sales order layout and "Sales Order".
            if (type.ToUpper() == Convert.ToString("QU").ToUpper())
            {
                // MapPath turns the app-relative layout path into a physical file path on the
                // server.
                localreport = HttpContext.Current.Server.MapPath("~/Reports/arEnt_SalesQuote.rdlx");
                strmail = "Quote";
            }
            else
            {
                localreport = HttpContext.Current.Server.MapPath("~/Reports/arEnt_SalesOrder.rdlx");
                strmail = "Sales Order";
            }
            try
            {
                // The layout is loaded from this file when PageReport is constructed, so a missing
                // .rdlx fails here, inside the try.
                FileInfo fInfo = new FileInfo(localreport);
                ManageConnectionString mConStr = new ManageConnectionString();
                // Subreports are looked up under the Reports folder beneath the application base
                // directory rather than through MapPath.
                string _basePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Reports");
                GrapeCity.ActiveReports.PageReport report = new GrapeCity.ActiveReports.PageReport(fInfo);
                // The locator gets both the folder and the live connection string, so subreports
                // can be found and can query the same database as the main report.
                report.ResourceLocator = new CustomSubreportLocatorService(_basePath, mConStr.GetConnection(""));
                var pdfPageDoc = new PageDocument(report);
                // Replaces the connection string stored in the layout's first data source with the
                // current one, so report queries run against this database. The layout must define
                // at least one data source.
                pdfPageDoc.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = mConStr.GetConnection("");
            
                OrderDocEntity odfq = new OrderDocEntity();
                // The header source uses a different prefix test than the layout choice. Only QS
                // reads from the quote table through GetOrderDocQ; every other prefix, QU
                // included, goes through GetOrderDocData.
                if (type.ToUpper() == Convert.ToString("QS").ToUpper())
                {
                    odfq = GetOrderDocQ(strDocNumber);
                }
                else
                {
                    odfq = GetOrderDocData(strDocNumber);
                }
                // With no header row the method throws before any parameter is set, so no file is
                // written.
                if (odfq == null)
                {
                    throw new NoDataFoundException(Common.Shared.ExceptionMessage.DataNotFoundForReport);
                }

                // The GPS fix is optional. A null result is handled further down by the
                // podLocation and podLink branches.
                UsersLocationEntity gpsLocation = GetTrackLocationByDocNumber(strDocNumber);

                //Get CompanyInfo from the Company table.
                CompanyEntity company = _contractBillingService.GetCompanyData();

                // A missing company record stops the export, because the company parameters and
                // the logo come from it.
                if (company == null)
                {
                    throw new NoDataFoundException(Common.Shared.ExceptionMessage.CompanyInfoMissing);
                }

                // The Title parameter receives "Sales Order" for every non-QU prefix. The quote
                // layout gets no Title value at all.
                if (strmail != "Quote")
                {
                    ParameterValue CoName1 = new ParameterValue();
                    CoName1.Value = strmail;
                    pdfPageDoc.Parameters["Title"].Values.Add(CoName1);
                }

                // Each report parameter is filled by adding one ParameterValue to that parameter's
                // Values collection. The company fields are passed through as stored, null
                // included.
                ParameterValue CoName = new ParameterValue();
                CoName.Value = company.Name;
                pdfPageDoc.Parameters["CoName"].Values.Add(CoName);

                ParameterValue CoAddress1 = new ParameterValue();
                CoAddress1.Value = company.Street1;
                pdfPageDoc.Parameters["CoAddress1"].Values.Add(CoAddress1);

                ParameterValue CoAddress2 = new ParameterValue();
                CoAddress2.Value = company.Street2;
                pdfPageDoc.Parameters["CoAddress2"].Values.Add(CoAddress2);

                ParameterValue CoCity = new ParameterValue();
                CoCity.Value = company.City;
                pdfPageDoc.Parameters["CoCity"].Values.Add(CoCity);

                ParameterValue CoProvince = new ParameterValue();
                CoProvince.Value = company.Province;
                pdfPageDoc.Parameters["CoProvince"].Values.Add(CoProvince);

                ParameterValue CoPostal = new ParameterValue();
                CoPostal.Value = company.Postal;
                pdfPageDoc.Parameters["CoPostal"].Values.Add(CoPostal);

                ParameterValue CoPhone1 = new ParameterValue();
                CoPhone1.Value = company.Phone1;
                pdfPageDoc.Parameters["CoPhone1"].Values.Add(CoPhone1);

                ParameterValue CoPhone2 = new ParameterValue();
                CoPhone2.Value = company.Phone2;
                pdfPageDoc.Parameters["CoPhone2"].Values.Add(CoPhone2);

                ParameterValue CoFax = new ParameterValue();
                CoFax.Value = company.Fax;
                pdfPageDoc.Parameters["CoFax"].Values.Add(CoFax);

                ParameterValue CoEmail = new ParameterValue();
                CoEmail.Value = company.Email;
                pdfPageDoc.Parameters["CoEmail"].Values.Add(CoEmail);

                ParameterValue CoCK = new ParameterValue();
                CoCK.Value = company.CK;
                pdfPageDoc.Parameters["CoCK"].Values.Add(CoCK);

                ParameterValue CoVAT = new ParameterValue();
                CoVAT.Value = company.VAT;
                pdfPageDoc.Parameters["CoVAT"].Values.Add(CoVAT);

                ParameterValue DocNumber = new ParameterValue();
                DocNumber.Value = strDocNumber;
                pdfPageDoc.Parameters["DocNumber"].Values.Add(DocNumber);

                //company report footer Message
                ParameterValue ReportFooter = new ParameterValue();
                // The footer text comes from a shared system variable, not from the company
                // record.
                ReportFooter.Value = Common.Shared.SystemVariables.PL_ReportFooter;
                pdfPageDoc.Parameters["ReportFooter"].Values.Add(ReportFooter);

                ParameterValue logoPath = new ParameterValue();

                // The logo bytes are Base64-encoded so the layout can render the image from a
                // string parameter. For example, 3 bytes become 4 characters. With no logo, the
                // parameter gets an empty string instead.
                if (company.Logo == null)
                {
                    logoPath.Value = string.Empty;
                }
                else
                {
                    logoPath.Value = Convert.ToBase64String(company.Logo);
                }
                pdfPageDoc.Parameters["logoPath"].Values.Add(logoPath);

                ParameterValue IsLogoDisplayed = new ParameterValue();
                // Chooses which setting key decides logo visibility. QS uses the quotes key and
                // every other prefix uses the orders key, following the same test as the header
                // source.
                if(type.ToUpper() == Convert.ToString("QS").ToUpper())
                {
                    IsLogoDisplayed.Value = GetDisplayCompanyLogo("PL_LogoARQuotes");
                }
                else
                {
                    IsLogoDisplayed.Value = GetDisplayCompanyLogo("PL_LogoAROrders");
                }
                pdfPageDoc.Parameters["IsLogoDisplayed"].Values.Add(IsLogoDisplayed);

                ParameterValue CustVAT = new ParameterValue();
                // GetCustomerDescription is called with the header's customer name. The
                // null-conditional operator turns a missing customer record into a null CustVAT
                // instead of an exception.
                CustVAT.Value = new SalesDocInfoService().GetCustomerDescription(odfq.CustomerName)?.VAT;
                pdfPageDoc.Parameters["CustVAT"].Values.Add(CustVAT);

                if (odfq == null)
                {
                    throw new NoDataFoundException(Common.Shared.SystemVariables.OrderInfoMissing);
                }

                ParameterValue note = new ParameterValue();
                note.Value = odfq.Notes;
                pdfPageDoc.Parameters["strNote"].Values.Add(note);

                ParameterValue subFormated = new ParameterValue();
                subFormated.Value = odfq.SubFormatted;
                pdfPageDoc.Parameters["strSubFormated"].Values.Add(subFormated);

                ParameterValue strDiscFormatted = new ParameterValue();
                // Only an exactly empty string is replaced with "R 0.00". A null DiscountFormatted
                // does not match the comparison and is passed through as null.
                if (odfq.DiscountFormatted == string.Empty)
                {
                    strDiscFormatted.Value = "R 0.00";
                }
                else
                {
                    strDiscFormatted.Value = odfq.DiscountFormatted;
                }
                pdfPageDoc.Parameters["strDiscFormatted"].Values.Add(strDiscFormatted);
                ParameterValue vatFormated = new ParameterValue();
                vatFormated.Value = odfq.VATFormatted;
                pdfPageDoc.Parameters["strVATFormatted"].Values.Add(vatFormated);


                ParameterValue strTotFormated = new ParameterValue();
                strTotFormated.Value = odfq.TotalFormatted;
                pdfPageDoc.Parameters["strTotFormatted"].Values.Add(strTotFormated);

                ParameterValue SalesPerson = new ParameterValue();
                SalesPerson.Value = odfq.SalesName;
                pdfPageDoc.Parameters["SalesPerson"].Values.Add(SalesPerson);

                // Only an SO prefix sends the delivery method code. Quotes and any other prefix
                // leave strDelMethodCode without a value.
                if (type.ToUpper() == Convert.ToString("SO").ToUpper())
                {
                ParameterValue delMethodCode = new ParameterValue();
                delMethodCode.Value = odfq.DelMethodCode;
                pdfPageDoc.Parameters["strDelMethodCode"].Values.Add(delMethodCode);
            }
               
                ParameterValue SoldTo = new ParameterValue();
                SoldTo.Value = odfq.SoldTo;
                pdfPageDoc.Parameters["SoldTo"].Values.Add(SoldTo);

                ParameterValue ShipTo = new ParameterValue();
                ShipTo.Value = odfq.ShipTo;
                pdfPageDoc.Parameters["ShipTo"].Values.Add(ShipTo);

                ParameterValue Date = new ParameterValue();
                Date.Value = odfq.JournalDate;
                pdfPageDoc.Parameters["Date"].Values.Add(Date);

                ParameterValue strRef = new ParameterValue();
                strRef.Value = odfq.Reference;
                pdfPageDoc.Parameters["strRef"].Values.Add(strRef);

                ParameterValue Required = new ParameterValue();
                Required.Value = odfq.Required;
                pdfPageDoc.Parameters["Required"].Values.Add(Required);

                ParameterValue Account = new ParameterValue();
                Account.Value = odfq.CustomerName;
                pdfPageDoc.Parameters["Account"].Values.Add(Account);

                ParameterValue strAddress = new ParameterValue();
                strAddress.Value = odfq.AdditionalInfo;
                pdfPageDoc.Parameters["strAddress"].Values.Add(strAddress);

                ParameterValue strTerm = new ParameterValue();
                strTerm.Value = odfq.Term;
                pdfPageDoc.Parameters["strTerm"].Values.Add(strTerm);

                // Customer stock codes are switched off for every document built here.
                ParameterValue IsCustStockCodes = new ParameterValue();
                IsCustStockCodes.Value = false;
                pdfPageDoc.Parameters["IsCustStockCodes"].Values.Add(IsCustStockCodes);

                ParameterValue podSign = new ParameterValue();
                // The bytes in documentEntity.File go to podSign as Base64. When no file is
                // attached, the parameter receives an empty string.
                if (documentEntity.File == null)
                {
                    podSign.Value = string.Empty;
                }
                else
                {
                    podSign.Value = Convert.ToBase64String(documentEntity.File);
                }
                pdfPageDoc.Parameters["podSign"].Values.Add(podSign);

                ParameterValue podLocation = new ParameterValue();
                if (gpsLocation != null)
                {
                    // Rounds each coordinate to three decimals. For example, -26.20412 and
                    // 28.04731 become "Location: -26.204,28.047". ToString follows the current
                    // culture, so the decimal separator depends on the server's settings. Without
                    // a fix, the label is sent with nothing after it.
                    podLocation.Value = "Location: " + Math.Round(gpsLocation.Latitude, 3).ToString() + "," + Math.Round(gpsLocation.Longitude, 3).ToString();
                }
                else
                {
                    podLocation.Value = "Location: " ;
                }
                pdfPageDoc.Parameters["podLocation"].Values.Add(podLocation);

                ParameterValue podLink = new ParameterValue();
                if (gpsLocation != null)
                {
                    // Puts the same rounded coordinate pair into the query of a map link. With no
                    // fix the link is an empty string.
                    podLink.Value = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(gpsLocation.Latitude, 3).ToString() + "," + Math.Round(gpsLocation.Longitude, 3).ToString();
                }
                else
                {
                    podLink.Value = "";
                }
                pdfPageDoc.Parameters["podLink"].Values.Add(podLink);

                // Output goes to one subfolder per session dbName, so each database's PDFs are
                // kept apart. A missing session value concatenates as an empty string, which
                // leaves just the base folder.
                reportLocation = "/DeliveryAdvicePDF/" + HttpContext.Current.Session["dbName"];

                string folder = "~" + reportLocation;
                string mailFolder = HttpContext.Current.Server.MapPath(folder);
                // The folder is created first so that Export has an existing directory to write
                // into.
                if (!System.IO.Directory.Exists(mailFolder))
                {
                    System.IO.Directory.CreateDirectory(mailFolder);
                }

                //Save path in Directory for Mail Attachemnt
                string mailSavePath = mailFolder + "/Sales_" + strDocNumber + ".pdf";

                //Save path in Database for access the file
                attachment = reportLocation + "/Sales_" + strDocNumber + ".pdf";

                var pdfReport = new PdfExport();
                // Renders every page of the filled report and writes the PDF to the physical path.
                pdfReport.Export(pdfPageDoc, mailSavePath);
            }
            catch (Exception ex)
            {
                // Any failure in loading, lookup or export is passed on to the caller.
                throw ex;
            }

            return;
        }

        /// <summary>
        /// Runs the GetTrackLocationByDocNumber stored procedure through the shared _dBContext. It
        /// sets the procedure name, creates the parameters and adds DocNumber in that order before
        /// building the command. The procedure name and parameter list live on _dBContext, so they
        /// must be set immediately before the execute call.
        /// </summary>
        public UsersLocationEntity GetTrackLocationByDocNumber(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetTrackLocationByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // Keeps only the first returned row. FirstOrDefault yields null when the document
                // has no recorded location.
                return _dBContext.ExecWithStoreProcedure<UsersLocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        #region GenerateDeliveryAdviceDocPdf
        /// <summary>
        /// To generate Delivery Advice PDF and also store Delivery Advice PDF
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>

        public CreateEmailAttachmentEntity GenerateDeliveryAdviceDocPdf(string docNumber, string customerName)
        {
            // Loads the delivery advice layout, fills its parameters from company data and the
            // arguments, and exports the PDF. It then reads the email text and the customer's
            // email and returns them with the file's virtual path. The inner try covers rendering
            // and export; the outer one also covers the email lookups after the file is written.
            try
            {
                string reportLocation = string.Empty;

                // The delivery advice always uses this one layout, whatever the document prefix.
                string localreport = "~/Reports/arEnt_DeliveryAdvice.rdlx";
                localreport = HttpContext.Current.Server.MapPath(localreport);
                try
                {
                    var report = new GrapeCity.ActiveReports.PageReport(new System.IO.FileInfo(localreport));
                    var pdfPageDoc = new PageDocument(report);
                    ManageConnectionString mConStr = new ManageConnectionString();

                    // Only the first data source is repointed. Unlike the sales order path, no
                    // ResourceLocator is set here.
                    pdfPageDoc.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = mConStr.GetConnection("");

                    CompanyEntity company = _contractBillingService.GetCompanyData();

                    // The company record is required even though only its Logo is used in this
                    // method.
                    if (company == null)
                    {
                        throw new NoDataFoundException(Common.Shared.ExceptionMessage.CompanyInfoMissing);
                    }

                    ParameterValue DocNumber = new ParameterValue();
                    DocNumber.Value = docNumber;
                    pdfPageDoc.Parameters["DocNumber"].Values.Add(DocNumber);

                    //company report footer Message
                    ParameterValue ReportFooter = new ParameterValue();
                    ReportFooter.Value = Common.Shared.SystemVariables.PL_ReportFooter;
                    pdfPageDoc.Parameters["ReportFooter"].Values.Add(ReportFooter);

                    ParameterValue logoPath = new ParameterValue();

                    if (company.Logo == null)
                    {
                        logoPath.Value = string.Empty;
                    }
                    else
                    {
                        logoPath.Value = Convert.ToBase64String(company.Logo);
                    }
                    pdfPageDoc.Parameters["logoPath"].Values.Add(logoPath);

                    ParameterValue IsLogoDisplayed = new ParameterValue();
                    // Logo visibility for delivery advices is read under its own setting key.
                    IsLogoDisplayed.Value = GetDisplayCompanyLogo("PL_LogoARDeliveryAdvices");
                    pdfPageDoc.Parameters["IsLogoDisplayed"].Values.Add(IsLogoDisplayed);

                    ParameterValue IsCustStockCodes = new ParameterValue();
                    IsCustStockCodes.Value = false;
                    pdfPageDoc.Parameters["IsCustStockCodes"].Values.Add(IsCustStockCodes);

                    // The print, price and customer stock code flags are all fixed to false for
                    // this PDF.
                    ParameterValue IsChkPrintChecked = new ParameterValue();
                    IsChkPrintChecked.Value = false;
                    pdfPageDoc.Parameters["IsChkPrintChecked"].Values.Add(IsChkPrintChecked);

                    ParameterValue IsShowPricesDAPrint = new ParameterValue();
                    IsShowPricesDAPrint.Value = false;
                    pdfPageDoc.Parameters["IsShowPricesDAPrint"].Values.Add(IsShowPricesDAPrint);

                    ParameterValue strCustomername = new ParameterValue();
                    strCustomername.Value = customerName;
                    // The customerName argument goes straight into the CustomerName parameter; the
                    // layout reads the rest of the document data itself through its data source.
                    pdfPageDoc.Parameters["CustomerName"].Values.Add(strCustomername);

                    // Builds the per-database output folder from the session dbName in the same
                    // way as the sales order path.
                    reportLocation = "/DeliveryAdvicePDF/ " + HttpContext.Current.Session["dbName"];

                    string folder = "~" + reportLocation;
                    string mailFolder = HttpContext.Current.Server.MapPath(folder);
                    if (!System.IO.Directory.Exists(mailFolder))
                    {
                        // The folder is created before export so that the PDF can be written into
                        // it.
                        System.IO.Directory.CreateDirectory(mailFolder);
                    }

                    //Save path in Directory for Mail Attachemnt
                    string mailSavePath = mailFolder + "/" + docNumber + ".pdf";

                    //Save path in Database for access the file
                    reportLocation = reportLocation + "/" + docNumber + ".pdf";
                    var pdfReport = new PdfExport();
                    pdfReport.Export(pdfPageDoc, mailSavePath);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // The body text comes from the global form set's RecMsgDA. A null form set or a
                // null property both fall back to an empty string.
                string emailTextLayout = _FormsSetsService.GetGlobalFormsSets()?.RecMsgDA ?? string.Empty;
                // The returned entity combines the stored file path, the address from
                // GetCustomerEmailOso and the body text.
                return new CreateEmailAttachmentEntity()
                {
                    FilePath = reportLocation,
                    CustmerEmail = GetCustomerEmailOso(customerName),
                    EmailText = emailTextLayout
                };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the email of the customer at the customer name passed in.
        /// </summary>
        /// <param name="customerName">The customer name to search the email for.</param>
        /// <returns>The email of the customer.</returns>
        public string GetCustomerEmailInv(string customerName)
        {
            // Matches tblCustomer on an exact strCustName and returns that row's strEmailInv. With
            // no match the result is null. With duplicate names, the first row the query returns
            // wins.
            try
            {

                return _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCustName == customerName).Select(s => s.strEmailInv).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Reads one header from tblOrderDocQ, projecting the listed columns into an OrderDocEntity
        /// inside the query, so only those columns are fetched. Here OrdFQDocID takes strOrdDocID
        /// and DocumentNumber is left unset, which differs from GetOrderDoc.
        /// </summary>
        public OrderDocEntity GetOrderDocQ(string docNumber)
        {
            try
            {
                // The MobileDatabaseVersion check decides whether the signature column is read. A
                // value of 1346 includes it, while 1345 or lower skips it.
                if (MobileDatabaseVersion > 1345)
                {
                    // FirstOrDefault gives null when no quote has this number. A missing related
                    // customer yields empty description and email strings rather than null.
                    return _dBContext.Repository<Model.tblOrderDocQ>().Table().Where(s => s.strOrdDocID == docNumber)
                       .Select(orderDoc => new OrderDocEntity
                       {
                           OrdFQDocID = orderDoc.strOrdDocID,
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
                           TotalCost = orderDoc.decTotalCost,
                           TotalMarkup = orderDoc.decTotalMarkup,
                           IsDeclined = orderDoc.bitDeclined,
                           IsApproved = orderDoc.bitApproved,
                           CustomerDescription = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strCustDesc,
                           CustomerEmail = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strEmail,
                           DocumentSignature = orderDoc.varDocumentSignature
                       }).FirstOrDefault();
                }
                else
                {
                    // The same projection without DocumentSignature, so this query never refers to
                    // varDocumentSignature and the property keeps its default.
                    return _dBContext.Repository<Model.tblOrderDocQ>().Table().Where(s => s.strOrdDocID == docNumber)
                       .Select(orderDoc => new OrderDocEntity
                       {
                           OrdFQDocID = orderDoc.strOrdDocID,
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
                           TotalCost = orderDoc.decTotalCost,
                           TotalMarkup = orderDoc.decTotalMarkup,
                           IsDeclined = orderDoc.bitDeclined,
                           IsApproved = orderDoc.bitApproved,
                           CustomerDescription = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strCustDesc,
                           CustomerEmail = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strEmail
                       }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Reads one header from tblOrderDoc. DocumentNumber takes strOrdDocID and OrdFQDocID takes
        /// strOrdFQDocID, Field13 and Field14 come from date columns, and Bookmark and CNReasonCode
        /// are included. Customer fields, cost, markup and approval flags are not filled here. The
        /// result is null when no row matches.
        /// </summary>
        public OrderDocEntity GetOrderDoc(string docNumber)
        {
            try
            {
                return _dBContext.Repository<Model.tblOrderDoc>().Table().Where(s => s.strOrdDocID == docNumber)
                   .Select(orderDoc => new OrderDocEntity
                   {
                       DocumentNumber = orderDoc.strOrdDocID,
                       OrdFQDocID = orderDoc.strOrdFQDocID,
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
                       Bookmark = orderDoc.bitBookmark,
                       CNReasonCode = orderDoc.strCNReasonCode

                   }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public InvoiceDocEntity GetInvoiceDoc(string docNumber)
        {
            try
            {
                // The document number is the only parameter sent.
                List<SqlParameter> parameters = new List<SqlParameter>()
                    {
                        new SqlParameter()
                        {
                            ParameterName = "DocNumber", Value = docNumber
                        }
                    };
                // This path bypasses the repository. It passes the connection string, the name
                // GetInvoiceDoc and the parameter to ADONetOperations, then converts the returned
                // table into InvoiceDocEntity rows.
                var listUsers = ADONetOperations.ConvertToList<InvoiceDocEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetInvoiceDoc", parameters));
                // Only the first converted row is returned; an empty table gives null.
                return listUsers.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion


        /// <summary>
        /// Runs the GetOrderDocDT stored procedure for a document's lines. It passes the document
        /// number, the two calculation settings and the default inventory location as four named
        /// parameters on the shared _dBContext.
        /// </summary>
        public IEnumerable<OrderDocDTEntity> GetOrderDocDT(string docNumber, int gpCalcInvLevel, int gpCalcLPP, string defaultInvLocation)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                _dBContext.AddParameters("DefaultInvLocation", defaultInvLocation);
                // Wrapping the result in a new List enumerates it at once. The rows are read
                // before the method returns, and the caller gets its own list.
                return new List<OrderDocDTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
