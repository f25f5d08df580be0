/*
 * Reads and writes workshop document data: delivery-cost lines, documents matching a reference, a
 * quotation number traced back from an invoice job, EFD invoice details, project lines for
 * order-document lines, and stored document signatures. The query methods choose the
 * process-document tables or the invoice-document tables according to the WSTransactionType they
 * receive. Every stored-procedure call here uses the shared _dBContext in the same order: set
 * ProcedureName, call CreateParameters, add the parameters, then execute with GetExecuteSqlCommand
 * and the collected Parameters. SaveDocumentSignature may first call GenerateWorkshopOrderDocPDF,
 * which exports a PDF into a per-database folder named from the session's dbName, and then reads
 * that file back as the stored document.
 */
#region

using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using Palladium.Model.DBContext;
using GrapeCity.ActiveReports.Expressions.ExpressionObjectModel;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using Exception = System.Exception;
using ArgumentException = Palladium.Common.Helpers.ArgumentException;
#endregion

#region Class CreateQuotationService

namespace Palladium.BusinessService.Workshop
{
    public partial class CreateQuotationService : BaseService
    {
        /// <summary>
        /// Returns the delivery-cost lines of one document, projected into OrderDocDTEntity. The
        /// Where/Select calls are deferred, so the database is read only when the caller enumerates
        /// the result, and errors raised then fall outside this try block.
        /// </summary>
        public IEnumerable<OrderDocDTEntity> FetchDeliveryCosts(WSTransactionType transactionType, string docNumber)
        {
            try
            {
                switch (transactionType)
                {
                    // Quotations and process jobs share tblWSProcessDocDT, so for both cases the
                    // lines are picked out only by IsDelCost and a ProcessDocID equal to
                    // docNumber.
                    case WSTransactionType.Quotation:
                    case WSTransactionType.ProcessJob:
                        return _dBContext.Repository<tblWSProcessDocDT>().Table()
                            .Where(x => x.IsDelCost == true && x.ProcessDocID == docNumber)
                            .Select(inv => new OrderDocDTEntity()
                            {
                                PartNumber = inv.PartNumber,
                                PartDesc = inv.PartDesc,
                                LineTotInc = inv.LineTotInc,
                                TaxCode = inv.TaxCode,
                                BillingMethod = inv.BillingMethod
                            });
                    // Invoice-job lines use the prefixed columns of tblInvoiceDocDT, which are
                    // mapped onto the same entity fields so callers can handle both sources alike.
                    case WSTransactionType.InvoiceJob:
                        return _dBContext.Repository<tblInvoiceDocDT>().Table()
                            .Where(x => x.bitDelCost == true && x.strInvDocID == docNumber)
                            .Select(inv => new OrderDocDTEntity()
                            {
                                PartNumber = inv.strPartNumber,
                                PartDesc = inv.strPartDesc,
                                LineTotInc = inv.decLineTotInc,
                                TaxCode = inv.strTaxCode,
                                BillingMethod = inv.intBillingMethod
                            });
                    // Any other transaction type gives an empty sequence, not null, so callers can
                    // enumerate the result without a null check.
                    default:
                        return Array.Empty<OrderDocDTEntity>();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the IDs of documents that carry the given reference for one customer. The query
        /// is deferred, and any transaction type other than InvoiceJob or ProcessJob returns null
        /// rather than an empty sequence.
        /// </summary>
        public IEnumerable<string> GetDocumentsUsingReferenceForWS(WSTransactionType transactionType, string referenceNumber, string customerName)
            {
                try
                {
                    if (transactionType == WSTransactionType.InvoiceJob)
                    {
                        // For invoice jobs, customerName is compared with the strCustName column.
                        return _dBContext.Repository<tblInvoiceDoc>().Table()
                            .Where(i => i.strReference == referenceNumber && i.strCustName == customerName)
                            .Select(i => i.strInvDocID);
                    }

                    if (transactionType == WSTransactionType.ProcessJob)
                    {
                        // For process jobs the same argument is compared with CustomerCode
                        // instead. The DocType filter leaves out rows of other document types in
                        // tblWSProcessDoc.
                        return _dBContext.Repository<tblWSProcessDoc>().Table()
                        .Where(i => i.ReferenceNumber == referenceNumber && i.DocType == (int)WSTransactionType.ProcessJob
                        && i.CustomerCode == customerName)
                        .Select(i => i.ProcessDocID);
                    }

                    return null;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

        /// <summary>
        /// Get Quotation Doc number from Invoice job doc number
        /// </summary>
        /// <param name="InvoiceJobDocNumber"></param>
        /// <returns></returns>
        public string GetQuotationDocNumberFromInvoiceJob(string InvoiceJobDocNumber)
        {
            try
            {
                // First step of a two-step lookup: invoice job, then its ProcessDocID in
                // tblWSInvoiceDoc, then that process document's QuoteDocID.
                string processDocId = _dBContext.Repository<tblWSInvoiceDoc>().Table().Where(i => i.strInvDocID == InvoiceJobDocNumber).Select(i => i.ProcessDocID).FirstOrDefault();

                // An unknown invoice job gives null here, and the method returns string.Empty. A
                // ProcessDocID with no tblWSProcessDoc row returns null from the second query, so
                // callers can receive either value.
                if(!string.IsNullOrWhiteSpace(processDocId))
                {
                    return _dBContext.Repository<tblWSProcessDoc>().Table().Where(p => p.ProcessDocID == processDocId).Select(i => i.QuoteDocID).FirstOrDefault();
                }
                else
                {
                    return string.Empty;
                }
                
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Method to save eFD invoice details
        /// </summary>
        /// <param name="workshopHelperEntity"></param>
        public void InsertEFDInvoiceDetails(WorkshopHelperEntity workshopHelperEntity)
        {
            try
            {
                // Nothing is written unless an EFD entity is present and flagged as a Zambia
                // transaction. In that case ProcessDocEntity must be non-null, because its
                // ProcessDocID is used as the invoice document.
                if (workshopHelperEntity.EFDInvoiceEntity != null && workshopHelperEntity.EFDInvoiceEntity.IsZambiaTransaction == true)
                {
                    _dBContext.ProcedureName = "AddEFDInvoiceDetails";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvoiceDoc", workshopHelperEntity.ProcessDocEntity.ProcessDocID);
                    _dBContext.AddParameters("TransactionType", workshopHelperEntity.EFDInvoiceEntity.TransactionType);
                    // Missing optional values are sent as DBNull.Value, so the procedure receives
                    // SQL NULL instead of a null reference. The object cast gives both sides of ??
                    // a common type.
                    _dBContext.AddParameters("RequestData", workshopHelperEntity.EFDInvoiceEntity.RequestData ?? (object)DBNull.Value);
                    _dBContext.AddParameters("ResponseData", workshopHelperEntity.EFDInvoiceEntity.ResponseData ?? (object)DBNull.Value);
                    _dBContext.AddParameters("RcptNo", (object)workshopHelperEntity.EFDInvoiceEntity.orgInvcNo ?? DBNull.Value);
                    _dBContext.AddParameters("StrsdcId", workshopHelperEntity.EFDInvoiceEntity.orgSdcId ?? (object)DBNull.Value);

                    // The procedure is executed, and then Save commits the context's pending work.
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Method to save eFD invoice details
        /// </summary>
        /// <param name="eFDInvoiceEntity"></param>
        /// <param name="processDocID"></param>
        public string AddEFDInvoiceDetails(EFDInvoiceEntity eFDInvoiceEntity, string processDocID)
        {
            try
            {
                // Does the same insert as InsertEFDInvoiceDetails, but takes the EFD entity and
                // the document ID directly.
                if (eFDInvoiceEntity != null && eFDInvoiceEntity.IsZambiaTransaction == true)
                {
                    _dBContext.ProcedureName = "AddEFDInvoiceDetails";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvoiceDoc", processDocID);
                    _dBContext.AddParameters("TransactionType", eFDInvoiceEntity.TransactionType);
                    _dBContext.AddParameters("RequestData", eFDInvoiceEntity.RequestData ?? (object)DBNull.Value);
                    _dBContext.AddParameters("ResponseData", eFDInvoiceEntity.ResponseData ?? (object)DBNull.Value);
                    _dBContext.AddParameters("RcptNo", (object)eFDInvoiceEntity.orgInvcNo ?? DBNull.Value);
                    _dBContext.AddParameters("StrsdcId", eFDInvoiceEntity.orgSdcId ?? (object)DBNull.Value);

                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                // Returns "Done" whether or not a row was written, so the result does not show
                // that the Zambia check skipped the insert.
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }


        public int GetEFDInvoiceDocumentCount(string DocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetEFDTransactionCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", DocNumber);
                // FirstOrDefault returns 0 when the procedure produces no rows.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Streams the project lines as rows for a table-valued parameter. One SqlDataRecord is
        /// reused: each loop pass overwrites its three fields and yields the same instance, so each
        /// row must be consumed before the next is requested. The column names, order and types
        /// must match the InvOrderDocDTPrjTableType table type. As an iterator, this method does no
        /// work until the parameter is enumerated during execution.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<InvOrderDocDTPrjEntity> orderDocDTPrjList)
        {
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData("InvOrdDocID", SqlDbType.NVarChar, 50L),
                    new SqlMetaData("LineNo", SqlDbType.Int),
                    new SqlMetaData("ProjNumber", SqlDbType.NVarChar, 50L)
                    );
            foreach (var docDTPrj in orderDocDTPrjList)
            {
                fileRow.SetSqlString(0, docDTPrj.InvOrdDocID);
                fileRow.SetSqlInt32(1, docDTPrj.LineNo);
                fileRow.SetSqlString(2, docDTPrj.ProjNumber);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Inserts project lines for order-document lines. On SQL Server all rows go in one
        /// procedure call through a table-valued parameter. Other providers make one call per row
        /// and save after each row.
        /// </summary>
        public void OrderDocDTPrjDataInsert(List<InvOrderDocDTPrjEntity> orderDocDTPrjList)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // An empty list sends null instead of an empty record sequence, because
                    // SqlClient rejects a structured parameter that enumerates no rows. A null
                    // list throws at Count().
                    SqlParameter orderDocDTPrjParameter = new SqlParameter
                    {
                        ParameterName = "@WorkshopOrderDocDTPrjData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = orderDocDTPrjList.Count() > 0 ? CreateSqlDataRecords(orderDocDTPrjList) : null,
                        TypeName = "InvOrderDocDTPrjTableType"
                    };
                    // The command text names the parameter explicitly, so it binds by the
                    // "@WorkshopOrderDocDTPrjData" name given above.
                    _dBContext.ExecuteWithStoreProcedure("WorkshopOrderDocDTPrjInsert @WorkshopOrderDocDTPrjData",
                        orderDocDTPrjParameter);
                    _dBContext.Save();
                }
                else
                {
                    // Each iteration rebuilds the parameter set before adding its three values.
                    foreach (var docDTPrj in orderDocDTPrjList)
                    {
                        _dBContext.ProcedureName = "WorkshopOrderDocDTPrjInsert";
                        _dBContext.CreateParameters();

                        _dBContext.AddParameters("InvOrdDocID", docDTPrj.InvOrdDocID);
                        _dBContext.AddParameters("LineNo", docDTPrj.LineNo);
                        _dBContext.AddParameters("ProjNumber", docDTPrj.ProjNumber);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public bool SaveDocumentSignature(DocumentEntity documentEntity, string documentCount = null)
        {
            try
            {
                // A null count is normalised to "" before it is joined into the file name below.
                if (documentCount == null)
                {
                    documentCount = "";
                }

                // In the captured-delivery-note case the stored file is the workshop PDF and not
                // the bytes the caller supplied. DocumentNumber must be at least three characters
                // long, or Substring throws.
                if (documentEntity.IsCapturedDeliveryNote == true)
                {
                    string sDocumentNumber = Convert.ToString(documentEntity.DocumentNumber.Substring(0, 3));
                    // Compares the prefix case-insensitively. For example, "wq-0012" becomes "WQ-"
                    // and matches, so a PDF is generated. A document starting "INV" skips
                    // generation, and the PDF must then already exist or the read below throws.
                    if (sDocumentNumber.ToUpper() == Convert.ToString("WQ-").ToUpper() || sDocumentNumber.ToUpper() == Convert.ToString("PJB").ToUpper())
                    {
                        //Generate PDF 
                        GenerateWorkshopOrderDocPDF(documentEntity, "");
                    }

                    // Bytes
                    string relativeDownlaodPath = "~/DeliveryAdvicePDF/" + HttpContext.Current.Session["dbName"]?.ToString();
                    // MapPath turns the app-relative per-database folder into a physical path.
                    // This is the same folder GenerateWorkshopOrderDocPDF writes to, so the read
                    // finds the file it just exported.
                    string downlaodAbsolutePath = HttpContext.Current.Server.MapPath(relativeDownlaodPath);
                    if (!Directory.Exists(downlaodAbsolutePath))
                    {
                        Directory.CreateDirectory(downlaodAbsolutePath);
                    }

                    // GetPathInsideFolder throws if the document number would make the path
                    // resolve outside the folder.
                    byte[] bytes = File.ReadAllBytes(GetPathInsideFolder(downlaodAbsolutePath, "Workshop_" + documentEntity.DocumentNumber + ".pdf"));
                    documentEntity.File = bytes;
                    documentEntity.FileName = "Workshop_" + documentEntity.DocumentNumber + ".pdf";
                }
                else
                {
                    // Otherwise the caller's bytes are kept, and the name is built from the
                    // number, the count and Extension. For example, "PJB5", "2" and ".jpg" give
                    // "Workshop_PJB52.jpg".
                    documentEntity.File = documentEntity.File;
                    documentEntity.FileName = "Workshop_" + documentEntity.DocumentNumber + documentCount + documentEntity.Extension;
                }


                _dBContext.ProcedureName = "DocumentInsert";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber);
                _dBContext.AddParameters("FileName", documentEntity.FileName);
                // The Extension sent to the database comes from FileName. It is ".pdf" in the
                // captured case and the caller's extension otherwise.
                _dBContext.AddParameters("Extension", Path.GetExtension(documentEntity.FileName));
                _dBContext.AddParameters("File", documentEntity.File);
                _dBContext.AddParameters("Type", documentEntity.Type);
                _dBContext.AddParameters("Modified", DateTime.Now);
                // File must be non-null here, otherwise Length throws a NullReferenceException.
                _dBContext.AddParameters("Size", documentEntity.File.Length);
                // The row is always stored as a non-item-line document with line number 0 and not
                // posted.
                _dBContext.AddParameters("ItemLine", false);
                _dBContext.AddParameters("LineNo", 0);
                _dBContext.AddParameters("Posted", false);
                _dBContext.AddParameters("Longitude", documentEntity.Longitude);
                _dBContext.AddParameters("Latitude", documentEntity.Latitude);


                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception exception)
            {
                throw exception;
            }

            // The method returns true only when nothing threw; failures propagate as exceptions
            // instead of returning false.
            return true;
        }

        /// <summary>
        /// Renders arWSProcessJobReport.rdlx for the document and exports it to
        /// DeliveryAdvicePDF/{dbName}/Workshop_{docNumber}.pdf. The report gets company details,
        /// the captured signature and the tracked location as parameters.
        /// </summary>
        private void GenerateWorkshopOrderDocPDF(DocumentEntity documentEntity, string customerName)
        {
            string strRelativeDownlaodPath = string.Empty;

            string absoluteReportPath = System.Web.HttpContext.Current.Server.MapPath("~/Reports/arWSProcessJobReport.rdlx");

            string docNumber = documentEntity.DocumentNumber;
            string sDocumentNumber = Convert.ToString(docNumber.Substring(0, 2));

                try
                {
                    // The report definition is loaded from the physical path on every call.
                    var rpt = new GrapeCity.ActiveReports.Document.PageDocument(new GrapeCity.ActiveReports.PageReport(new FileInfo(absoluteReportPath)));

                    ManageConnectionString cs = new ManageConnectionString();

                    // Set the connection string of the report's first data source.
                    rpt.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = cs.GetConnection(string.Empty);

                    // Company data and a tracked location are both required. If either is missing,
                    // a NoDataFoundException is thrown before any parameter is filled.
                    CompanyEntity companyEntity = GetCompanyData();
                    if (companyEntity == null)
                    {
                        throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);
                    }

                    UsersLocationEntity tblWraLocation = GetTrackLocationByDocNumber(docNumber);
                    if (tblWraLocation == null)
                    {
                        throw new NoDataFoundException(ExceptionMessage.DataNotFoundForReport);
                    }

                    ParameterValue parameterValue1 = new ParameterValue();
                    parameterValue1.Value = companyEntity.Name;
                    // These parameters are set without a Contains check, so the report definition
                    // must declare CoName, DocNumber, ReportFooter, logoPath, CustomerName,
                    // strNote, ReportName, podSign, podLocation and podLink.
                    rpt.Parameters["CoName"].Values.Add(parameterValue1);

                    ParameterValue parameterValue2 = new ParameterValue();
                    parameterValue2.Value = docNumber;
                    rpt.Parameters["DocNumber"].Values.Add(parameterValue2);

                    ParameterValue parameterValue4 = new ParameterValue();
                    parameterValue4.Value = SystemVariables.PL_ReportFooter;
                    rpt.Parameters["ReportFooter"].Values.Add(parameterValue4);

                    ParameterValue parameterValue5 = new ParameterValue();
                    // The logo is passed as a Base64 string, or as an empty string when the
                    // company has none.
                    if (companyEntity.Logo == null)
                    {
                        parameterValue5.Value = string.Empty;
                    }
                    else
                    {
                        parameterValue5.Value = Convert.ToBase64String(companyEntity.Logo);
                    }
                    rpt.Parameters["logoPath"].Values.Add(parameterValue5);

                    ParameterValue parameterValue6 = new ParameterValue();
                    parameterValue6.Value = documentEntity.CustDesc;
                    rpt.Parameters["CustomerName"].Values.Add(parameterValue6);

                    ParameterValue parameterValue8 = new ParameterValue();
                    parameterValue8.Value = documentEntity.Description;
                    rpt.Parameters["strNote"].Values.Add(parameterValue8);

                    ParameterValue reaportNameval = new ParameterValue();
                    // double.Equals here resolves to object.Equals on two boxed booleans, so it
                    // simply tests StartsWith. "PJB" gives "PROCESS JOB", and every other prefix,
                    // "WQ" included, gives "QUOTE".
                    if (double.Equals(docNumber.StartsWith("PJB"), true))
                    {
                        reaportNameval.Value = "PROCESS JOB";
                    }
                    else if (double.Equals(docNumber.StartsWith("WQ"), true))
                    {
                        reaportNameval.Value = "QUOTE";
                    }
                    else
                    {
                        reaportNameval.Value = "QUOTE";
                    }
                    rpt.Parameters["ReportName"].Values.Add(reaportNameval);

                    // Process Job Transaction Type
                    if (double.Equals(docNumber.StartsWith("PJB"), true))
                    {
                        ParameterValue transactionTypeParameter = new ParameterValue();
                        // The string "2" is passed only for PJB documents, and only when the
                        // report declares a TransactionType parameter.
                        transactionTypeParameter.Value = Convert.ToString(2);
                        if (rpt.Parameters.Contains("TransactionType") == true)
                        {
                            rpt.Parameters["TransactionType"].Values.Add(transactionTypeParameter);
                        }
                    }

                    ParameterValue parameterValueCustVAT = new ParameterValue();
                    // CustVAT is always sent empty, and only if the report declares it.
                    parameterValueCustVAT.Value = string.Empty;
                    if (rpt.Parameters.Contains("CustVAT") == true)
                    {
                        rpt.Parameters["CustVAT"].Values.Add(parameterValueCustVAT);
                    }

                    ParameterValue parameterValue9 = new ParameterValue();
                    // The document's File bytes, which are the captured signature, are embedded as
                    // Base64. Null bytes give an empty string.
                    if (documentEntity.File == null)
                    {
                        parameterValue9.Value = string.Empty;
                    }
                    else
                    {
                        parameterValue9.Value = Convert.ToBase64String(documentEntity.File);
                    }
                    rpt.Parameters["podSign"].Values.Add(parameterValue9);

                    ParameterValue parameterValue10 = new ParameterValue();
                    // Both coordinates are rounded to three decimals, for example -26.20412
                    // becomes -26.204. ToString uses the current culture, so the decimal separator
                    // depends on it.
                    parameterValue10.Value = "Location: " + Math.Round(tblWraLocation.Latitude, 3).ToString() + "," + Math.Round(tblWraLocation.Longitude, 3).ToString();
                    rpt.Parameters["podLocation"].Values.Add(parameterValue10);

                    ParameterValue parameterValue11 = new ParameterValue();
                    // The map link reuses the same rounded coordinates as its query, with zoom
                    // level 18.
                    parameterValue11.Value = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(tblWraLocation.Latitude, 3).ToString() + "," + Math.Round(tblWraLocation.Longitude, 3).ToString();
                    rpt.Parameters["podLink"].Values.Add(parameterValue11);


                    // This relative path is built here but is not returned or used after the
                    // export.
                    strRelativeDownlaodPath = "/DeliveryAdvicePDF/" + HttpContext.Current.Session["dbName"]?.ToString();
                    string relativeDownlaodPath = "~" + strRelativeDownlaodPath;
                    string downlaodAbsolutePath = System.Web.HttpContext.Current.Server.MapPath(relativeDownlaodPath);
                    if (!Directory.Exists(downlaodAbsolutePath))
                    {
                        Directory.CreateDirectory(downlaodAbsolutePath);
                    }

                    // The file name must match the one SaveDocumentSignature reads back,
                    // "Workshop_" + document number + ".pdf".
                    string downloadFileName = GetPathInsideFolder(downlaodAbsolutePath, "Workshop_" + docNumber + ".pdf");

                    strRelativeDownlaodPath = strRelativeDownlaodPath + "/Workshop_" + docNumber + ".pdf";

                    //Export PDF
                    var renderExtension = new PdfExport();
                    // PdfExport renders the page document straight to the physical file path.
                    renderExtension.Export(rpt, downloadFileName);
                }
                catch (Exception e)
                {
                    throw e;
                }
        }

        /// <summary>
        /// Resolves fileName inside folder and refuses any result outside it. The folder is
        /// normalised to a full path with exactly one trailing separator, so a sibling such as
        /// "db2" cannot pass as a prefix of "db". For example, a docNumber of "/../../x" gives
        /// "Workshop_/../../x.pdf", which resolves to the folder's parent, fails the StartsWith
        /// test and throws. A rooted fileName, which Path.Combine returns unchanged, is rejected
        /// the same way.
        /// </summary>
        private static string GetPathInsideFolder(string folder, string fileName)
        {
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseFull, fileName));
            if (!fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                // Because of the alias at the top, this is
                // Palladium.Common.Helpers.ArgumentException, not System.ArgumentException.
                throw new ArgumentException("Invalid document number.");
            }
            return fullPath;
        }

        /// <summary>
        /// To Get the Track Location as per Doc Number
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>     
        public UsersLocationEntity GetTrackLocationByDocNumber(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetTrackLocationByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // The result is materialised to a list and its first row is returned, or null when
                // the procedure returns none. GenerateWorkshopOrderDocPDF treats null as missing
                // report data.
                return _dBContext.ExecWithStoreProcedure<UsersLocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
#endregion
