/*
 * Reports sales invoices, credit requests, credit-request status checks and credit notes to a
 * remote EFRIS service, and records each accepted reply in the database.
 * ProcessUgandaEFRISTransactions picks a Process method by transaction type. Each Process method
 * loads document and customer data through stored procedures, turns it into goods and tax lists,
 * and hands it to a builder that serializes JSON, Base64-encodes it and calls SendToHQ. SendToHQ
 * posts the envelope, decodes the reply and, on return code "00", stores it through
 * InsertInvoiceDetails. Every database step uses either the inherited _dBContext or the caller's
 * connection and transaction, a choice fixed in the constructor.
 */
using Newtonsoft.Json;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Palladium.BusinessService.HelperService
{
    /// <summary>
    /// Settings are fetched once, in the constructor, and every request this instance builds uses
    /// the object returned then. The database route chosen at construction applies to every lookup
    /// and insert the instance makes.
    /// </summary>
    public class UgandaEFRISTaxHelper : BaseService
    {
        /// <summary>
        /// Filled by loadUgandaEFRISSettings. It supplies tin, deviceNo and ipAddress for the
        /// envelope, the seller's contact fields, invoiceKind and interfaceCode. invoiceKind 1
        /// switches on tax lists and tax sums throughout this class.
        /// </summary>
        private UgandaEFRISTransactionHelperEntity UgandaEFRISConfigSettings;
        /// <summary>
        /// Created with each instance and used only to fetch the settings above.
        /// </summary>
        UgandaEFRISRegisterConfigService ugandaEFRISRegisterConfigService = new UgandaEFRISRegisterConfigService();
        /// <summary>
        /// Being static, this one lock serializes log appends from every instance in the process.
        /// Being public, it can also be taken by code outside this class.
        /// </summary>
        public static object _lock = new object();
        /// <summary>
        /// Caller-owned transaction, attached to every raw SqlCommand here, so those reads and
        /// writes become part of the caller's unit of work.
        /// </summary>
        private SqlTransaction trans;
        /// <summary>
        /// Caller-owned connection, used only when IsUseDefaultDatabaseConnection is false. This
        /// class never opens, commits or closes it, so it must already be open when any data method
        /// runs.
        /// </summary>
        private SqlConnection conn;

        /// <summary>
        /// Read by every data method to choose between the inherited _dBContext (true) and the raw
        /// conn/trans pair (false). Nothing changes it after construction.
        /// </summary>
        bool IsUseDefaultDatabaseConnection = true;

        /// <summary>
        /// With the default arguments the inherited context is used. A connection passed without
        /// also passing false for the last argument is stored but never used. The settings are
        /// fetched here, before any request can be built.
        /// </summary>
        public UgandaEFRISTaxHelper(SqlConnection _conn = null, SqlTransaction _trans = null, bool _isUseDefaultDatabaseConnection = true) : base(false)
        {
            conn = _conn;
            trans = _trans;

            IsUseDefaultDatabaseConnection = _isUseDefaultDatabaseConnection;
            loadUgandaEFRISSettings();
        }

        /// <summary>
        /// If the service returns null, the first settings field read by SendToHQ or a builder
        /// throws NullReferenceException. That read happens outside SendToHQ's try block.
        /// </summary>
        private void loadUgandaEFRISSettings()
        {
            UgandaEFRISConfigSettings = ugandaEFRISRegisterConfigService.GetEFRISRegisterUgandaSettings();
        }

        /// <summary>
        /// Turns the Base64 content field of a reply into UTF-8 JSON text. Invalid Base64 raises
        /// FormatException, and a null argument raises ArgumentNullException. Inside SendToHQ,
        /// either exception reaches its catch and becomes the returned error message.
        /// </summary>
        public string Base64Decode(string base64EncodedData)
        {
            // The bytes are read as UTF-8, the same encoding the builders use before they
            // Base64-encode a request.
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Wraps already Base64-encoded content in a ContentObject envelope, posts it and
        /// interprets the reply. Only return code "00" leads to a database write, and the fields
        /// written depend on type. InvoiceSetting must be non-null for CreditRequest, CreditInquiry
        /// and Creditnote, because those cases read it; other types use documentNumber instead.
        /// strRequest is the plain JSON before encoding and is stored as given. Errors raised while
        /// sending, parsing or storing come back as IsSuccess false with a message instead of
        /// propagating.
        /// </summary>
        public UgandaEFRISReturnEntity SendToHQ(string content, string InterfaceCode, string strusername, string documentNumber, UgandaEFRISTransactionType type, UgandaEFRISTransactionCommonEntity InvoiceSetting = null, string strRequest = null)
        {
            UgandaEFRISReturnEntity returnEntity = new UgandaEFRISReturnEntity();
            // The braces that follow form an ordinary statement block, not an object initializer.
            // data and globalInfo must exist before the assignments below, or those assignments
            // throw NullReferenceException.
            ContentObject contentObject = new ContentObject();
            {
                contentObject.data = new data();
                contentObject.globalInfo = new globalInfo();
            };
            contentObject.globalInfo.userName = strusername;
            // The request goes out with an empty returnStateInfo; the copy in the reply carries
            // the return code checked below.
            contentObject.returnStateInfo = new returnStateInfo();
            contentObject.data.content = content;
            contentObject.globalInfo.interfaceCode = InterfaceCode;
            // The envelope identifies the taxpayer and device from the settings, while userName
            // comes from the caller, usually the document's user.
            contentObject.globalInfo.tin = UgandaEFRISConfigSettings.tin;
            contentObject.globalInfo.deviceNo = UgandaEFRISConfigSettings.deviceNo;
            ReturnInfo returnInfo = new ReturnInfo();
            try
            {
                // This is a relative address. WebClient combines it with BaseAddress, so ipAddress
                // must hold an absolute URI. By the Uri combining rule, a base path without a
                // trailing slash loses its last segment in that combination.
                string URI = "getInformation";
                // The client is disposed when this block ends, whether the call succeeds or
                // throws.
                using (System.Net.WebClient webclient = new System.Net.WebClient())
                {
                    // used to pass the value of the URI to the webclient object
                    webclient.BaseAddress = UgandaEFRISConfigSettings.ipAddress;
                    // The same fixed browser-style user-agent is sent with every request.
                    webclient.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
                    webclient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // content1 is the whole envelope text. It is stored as RequestData, while
                    // strRequest keeps only the inner JSON.
                    var content1 = Newtonsoft.Json.JsonConvert.SerializeObject(contentObject);
                    // UploadString posts the body and blocks until the reply is read. A network
                    // failure or an HTTP error status raises WebException, which the catch at the
                    // end handles.
                    var response = webclient.UploadString(URI, content1);
                    // A reply with no returnStateInfo leaves that property null, so the code check
                    // below throws and ends in the catch.
                    var remainingData = Newtonsoft.Json.JsonConvert.DeserializeObject<ContentObject>(response);
                    // Only "00" counts as success: the Base64 reply content is decoded according
                    // to type and stored. Every other code leaves the database untouched.
                    if (remainingData.returnStateInfo.returnCode == "00")
                    {
                        returnInfo.content = remainingData.data.content;
                        returnInfo.returnCode = "00";

                        // Each case reads a different shape from the decoded reply and passes
                        // InsertInvoiceDetails a different set of fields. The numbers 3, -1, 4 and
                        // (int)Invoice are the PalladiumTransactionType values stored with each
                        // kind of record.
                        switch (type)
                        {
                            case UgandaEFRISTransactionType.CreditRequest:
                                // For a credit request only referenceNo is read from the reply.
                                // The record is stored under the original invoice (INDocNo), with
                                // CreditRequestRecallId as its invoice number, the credit request
                                // document as CRNumber and referenceNo as CRReferenceNo.
                                // CreditNoteInquiry later sends CRReferenceNo as its referenceNo
                                // when GetCustomerInvoiceDetails returns it.
                                RefDebit refDebit = Newtonsoft.Json.JsonConvert.DeserializeObject<RefDebit>(Base64Decode(returnInfo.content));
                                InsertInvoiceDetails(InvoiceSetting.INDocNo, (int)type, content1, Newtonsoft.Json.JsonConvert.SerializeObject(remainingData), InvoiceSetting.CreditRequestRecallId, string.Empty, string.Empty, string.Empty, 3, documentNumber, string.Empty, refDebit.referenceNo, string.Empty, false, strRequest);
                                break;
                            case UgandaEFRISTransactionType.CreditInquiry:
                                // Only the first record of the inquiry reply counts, which matches
                                // the page size of 1 the inquiry asks for. An empty records list
                                // makes FirstOrDefault return null, so the property read throws
                                // into the catch.
                                RerutnClass returnClassInquiry = Newtonsoft.Json.JsonConvert.DeserializeObject<RerutnClass>(Base64Decode(returnInfo.content));
                                // "101" is the only approveStatus stored as approved. The row is
                                // written with IsCRApproved true, the original invoice number from
                                // the reply, and the reply's invoiceNo as CRInvoiceNo. Any other
                                // status returns at once without writing anything.
                                if (returnClassInquiry.records.FirstOrDefault().approveStatus == "101")
                                {
                                    InsertInvoiceDetails(InvoiceSetting.INDocNo, (int)type, content1, Newtonsoft.Json.JsonConvert.SerializeObject(remainingData), returnClassInquiry.records.FirstOrDefault().oriInvoiceNo, string.Empty, string.Empty, string.Empty, -1, documentNumber, string.Empty, InvoiceSetting.CRReferenceNo, returnClassInquiry.records.FirstOrDefault().invoiceNo, true, strRequest);
                                }
                                else
                                {
                                    // This early return skips the IsSuccess = true further down,
                                    // so the caller sees a failure even though the reply code was
                                    // "00".
                                    returnEntity.IsSuccess = false;
                                    returnEntity.ErrorMessage = "This Credit Request has not been Approved by URA, which will prevent the Credit Request from being Converted.";
                                    return returnEntity;
                                }

                                break;
                            case UgandaEFRISTransactionType.Creditnote:
                                // For a credit note, the reply to the T108 lookup is decoded in
                                // the invoice shape. Its number, id, antifake code and QR code are
                                // stored together with the CR and CN document numbers taken from
                                // InvoiceSetting.
                                ContentObject1 creditNoteContent = Newtonsoft.Json.JsonConvert.DeserializeObject<ContentObject1>(Base64Decode(returnInfo.content));
                                InsertInvoiceDetails(InvoiceSetting.INDocNo, (int)type, content1, Newtonsoft.Json.JsonConvert.SerializeObject(remainingData), creditNoteContent.basicInformation.invoiceNo, creditNoteContent.basicInformation.invoiceId, creditNoteContent.basicInformation.antifakeCode, creditNoteContent.summary.qrCode, 4, InvoiceSetting.CRDocNo, InvoiceSetting.CNDocNo, InvoiceSetting.CRReferenceNo, InvoiceSetting.CRInvoiceNo, false, strRequest);
                                break;

                            default:
                                // The default case covers Invoice and every type not listed above.
                                // The reply is decoded as an invoice and stored under
                                // documentNumber, always with PalladiumTransactionType
                                // (int)Invoice whatever type was passed.
                                ContentObject1 contentObject1 = Newtonsoft.Json.JsonConvert.DeserializeObject<ContentObject1>(Base64Decode(returnInfo.content));
                                InsertInvoiceDetails(documentNumber, (int)type, content1, Newtonsoft.Json.JsonConvert.SerializeObject(remainingData), contentObject1.basicInformation.invoiceNo, contentObject1.basicInformation.invoiceId, contentObject1.basicInformation.antifakeCode, contentObject1.summary.qrCode, (int)UgandaEFRISTransactionType.Invoice, string.Empty, string.Empty, string.Empty, string.Empty, false, strRequest);
                                break;
                        }
                        // This line is reached only after the matching insert has finished. If the
                        // insert throws, this line is skipped and the catch reports the database
                        // error, even though the remote side has already accepted the document.
                        returnEntity.IsSuccess = true;
                        returnEntity.ErrorMessage = "";
                    }
                    else if (remainingData.returnStateInfo.returnCode == "2825")
                    {
                        returnEntity.IsSuccess = false;
                        returnEntity.ErrorMessage = "Partial Credit Notes are not allowed when Uganda ESD Integration has been Activated.";
                        // Logger rethrows if the log file cannot be written. The catch below then
                        // replaces this message with that IO error.
                        Logger(new Exception(returnEntity.ErrorMessage));
                    }
                    else
                    {
                        // For any other code, the reply's code and message are joined as "CODE -
                        // message" and also written to the error log.
                        returnInfo.returnCode = remainingData.returnStateInfo.returnCode;
                        returnInfo.content = remainingData.returnStateInfo.returnMessage;
                        returnEntity.IsSuccess = false;
                        returnEntity.ErrorMessage = returnInfo.returnCode + " - " + returnInfo.content;
                        Logger(new Exception(returnEntity.ErrorMessage));
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception from encoding, transport, parsing or the insert ends here
                // without being logged. Only its Message is kept, and inner exceptions are
                // dropped.
                returnEntity.IsSuccess = false;
                returnEntity.ErrorMessage = ex.Message;
            }
            return returnEntity;
        }

        /// <summary>
        /// Appends one line per exception to ErrorLog.log under the roaming application-data
        /// folder, then recurses into InnerException. A chain of three exceptions therefore writes
        /// three lines, outermost first. AppendAllText creates the file but not the Palladium
        /// folder, so a missing folder raises DirectoryNotFoundException, which is rethrown to the
        /// caller.
        /// </summary>
        public void Logger(Exception ex)
        {
            try
            {
                // The lock is released before the recursion, so another thread's line can fall
                // between an exception's line and its inner exception's line.
                lock (_lock)
                {
                    // The timestamp is local time, printed in the current culture's default date
                    // format.
                    File.AppendAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Palladium\\ErrorLog.log", DateTime.Now.ToString() + " : " + ex.Message + " " + ex.StackTrace + " " + Environment.NewLine);
                }

                if (ex.InnerException != null)
                {
                    Logger(ex.InnerException);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds the invoice payload from the goods and tax lists and the sums already computed,
        /// encodes it and sends it through the configured interfaceCode. InvoiceId travels as the
        /// seller referenceNo and as the document key SendToHQ stores under. InvoiceSettings is
        /// passed through for the SendToHQ cases that read it.
        /// </summary>
        public UgandaEFRISReturnEntity CreateContent(List<Item> goods, string InvoiceId, List<taxDetails> taxes, buyerDetails bDetails, string strusername, decimal SumGrossAmt_taxDetail, decimal SumTaxAmt_taxDetail, decimal SumNetAmt_taxDetail, UgandaEFRISTransactionType type, UgandaEFRISTransactionCommonEntity InvoiceSettings = null)
        {
            {
                sellerDetails sellerDetails = new sellerDetails();
                ContentObject1 contentObject1 = new ContentObject1();
                // Seller identity and contact fields come from the settings object loaded at
                // construction; only referenceNo is specific to the document.
                sellerDetails.legalName = UgandaEFRISConfigSettings.legalName; ;
                sellerDetails.tin = UgandaEFRISConfigSettings.tin;
                sellerDetails.emailAddress = UgandaEFRISConfigSettings.emailAddress;
                sellerDetails.dataSource = "106";
                sellerDetails.mobilePhone = UgandaEFRISConfigSettings.mobilePhone;
                sellerDetails.linePhone = UgandaEFRISConfigSettings.linePhone;
                sellerDetails.referenceNo = InvoiceId;
                sellerDetails.branchId = UgandaEFRISConfigSettings.branchId;
                sellerDetails.address = UgandaEFRISConfigSettings.address;
                sellerDetails.businessName = UgandaEFRISConfigSettings.businessName;
                sellerDetails.placeOfBusiness = UgandaEFRISConfigSettings.placeOfBusiness;
                sellerDetails.referenceNo = InvoiceId;
                sellerDetails.dataSource = "101";


                contentObject1.sellerDetails = sellerDetails;
                // invoiceNo is left empty, invoiceKind comes from the settings as text, and
                // issuedDate is local time in yyyy-MM-dd HH:mm:ss form.
                contentObject1.basicInformation = new basicInformation()
                {
                    invoiceKind = UgandaEFRISConfigSettings.invoiceKind.ToString(),
                    invoiceNo = "",
                    invoiceType = "1",
                    invoiceIndustryCode = "101",
                    issuedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    Operator = strusername,
                };
                contentObject1.buyerDetails = bDetails;
                contentObject1.goodsDetails = goods;
                // invoiceKind 1 adds the tax lines, and itemCount counts only goods whose
                // discountFlag is not "0". A discounted line and its discount line therefore count
                // once: goods flagged "1", "0" and "2" give itemCount 2. Goods with no flag, such
                // as "CN-" lines, are counted.
                if (UgandaEFRISConfigSettings.invoiceKind == 1)
                {
                    contentObject1.taxDetails = taxes;
                    // float.Parse reads each total in the current culture, the same culture
                    // decimal.ToString used when the totals were produced.
                    contentObject1.summary = new summary()
                    {
                        grossAmount = Math.Truncate(goods.Sum(x => float.Parse(x.total))).ToString(),
                        itemCount = goods.Where(x => x.discountFlag != "0").Count().ToString(),
                        netAmount = Math.Round(taxes.Sum(x => float.Parse(x.netAmount)), 2).ToString(),
                        taxAmount = Math.Round(taxes.Sum(x => float.Parse(x.taxAmount)), 2).ToString(),
                        modeCode = "0"
                    };

                }
                else
                    contentObject1.summary = new summary()
                    {
                        grossAmount = Math.Truncate(goods.Sum(x => float.Parse(x.total))).ToString(),
                        itemCount = goods.Count.ToString(),
                        modeCode = "0"
                    };

                // These three assignments replace whatever the branches above computed, so the
                // summary carries the caller's sums rounded to two places. When invoiceKind is not
                // 1, ProcessSalesInvoice never adds to the tax and net sums, so both go out as
                // "0".
                contentObject1.summary.grossAmount = Math.Round(SumGrossAmt_taxDetail, 2).ToString();
                contentObject1.summary.taxAmount = Math.Round(SumTaxAmt_taxDetail, 2).ToString();
                contentObject1.summary.netAmount = Math.Round(SumNetAmt_taxDetail, 2).ToString();
                // A single payment entry carries the sum of all goods totals, rounded to one
                // place. Discount lines are included, so a discounted line of 1062 and its
                // discount line of 118 give 1180.
                contentObject1.payWay = new List<payWay>()
                    {
                        new payWay()
                        {
                            orderNumber = "a",
                            paymentAmount = Math.Round(goods.Sum(x => float.Parse(x.total)),1).ToString(),
                            paymentMode = "102",
                        }
                    };
                // The summary's operator field is serialized under the C# property name Operator
                // and lowercased by this text replace. The replace acts on the whole JSON text, so
                // any value containing that exact word is changed too.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(contentObject1).Replace("Operator", "operator");
                // The same JSON is passed twice: Base64-encoded as the content, and raw as
                // strRequest, which InsertInvoiceDetails stores as its Request parameter.
                return SendToHQ(System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json)), UgandaEFRISConfigSettings.interfaceCode, strusername, InvoiceId, type, InvoiceSettings, json);
            }
        }

        /// <summary>
        /// Builds a credit application against the original invoice named by strInvDocID and always
        /// sends it as a CreditRequest through "T110". InvoiceId is the credit request's own
        /// document number; it becomes sellersReferenceNo and SendToHQ's documentNumber, which the
        /// CreditRequest case stores as CRNumber. InvoiceSetting is required, because that case
        /// reads its INDocNo and CreditRequestRecallId.
        /// </summary>
        public UgandaEFRISReturnEntity CreateContentCreditNote(List<Item> goods, string InvoiceId, string strInvDocID, List<taxDetails> taxes, buyerDetails bDetails, string strusername, decimal SumGrossAmt_taxDetail, decimal SumTaxAmt_taxDetail, decimal SumNetAmt_taxDetail, UgandaEFRISTransactionCommonEntity InvoiceSetting = null)
        {
            {
                // The original invoice id and number come from getRecallInvoiceDetails. If the
                // default context finds no row, that call returns null and the next line throws;
                // ProcessCreditRequest's catch turns the exception into the returned message.
                CreditNote sellerDetails = new CreditNote()
                {
                    source = "101"
                };
                InvoiceDetails InvoiceDetails = getRecallInvoiceDetails(strInvDocID);
                sellerDetails.oriInvoiceId = InvoiceDetails.InvoiceId;
                sellerDetails.oriInvoiceNo = InvoiceDetails.InvoiceNo;
                // The reason code, reason text, currency and category are fixed for every credit
                // application built here.
                sellerDetails.reasonCode = "102";
                sellerDetails.reason = " Cancellation of the purchase";
                sellerDetails.sellersReferenceNo = InvoiceId;
                sellerDetails.currency = "UGX";
                // applicationTime is local time in the same format as an invoice's issuedDate.
                sellerDetails.applicationTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); ;
                sellerDetails.contactEmail = UgandaEFRISConfigSettings.emailAddress;
                sellerDetails.contactMobileNum = UgandaEFRISConfigSettings.mobilePhone;
                sellerDetails.sellersReferenceNo = InvoiceId;
                sellerDetails.invoiceApplyCategoryCode = "101";
                sellerDetails.buyerDetails = bDetails;
                sellerDetails.goodsDetails = goods;
                sellerDetails.taxDetails = taxes;
                summary summary = new summary();
                // Each of the three figures is made non-positive: a sum of 1180 becomes -1180, and
                // a sum of -50 stays -50.
                double SumGrossAmt = Math.Round(goods.Sum(x => float.Parse(x.total)), 2);
                double SumGrossAmt1 = SumGrossAmt < 0 ? SumGrossAmt : SumGrossAmt * -1;
                summary.grossAmount = SumGrossAmt1.ToString();
                summary.itemCount = goods.Count.ToString();
                double SumNetAmt = Math.Round(taxes.Sum(x => float.Parse(x.netAmount)), 2);
                double SumNetAmt1 = SumNetAmt < 0 ? SumNetAmt : SumNetAmt * -1;
                summary.netAmount = SumNetAmt1.ToString();
                double SumTaxAmt = Math.Round(taxes.Sum(x => float.Parse(x.taxAmount)), 2);
                double SumTaxAmt1 = SumTaxAmt < 0 ? SumTaxAmt : SumTaxAmt * -1;
                summary.taxAmount = SumTaxAmt1.ToString();
                summary.modeCode = "0";
                sellerDetails.summary = summary;

                // These assignments replace the sign-forced figures above, so the summary sent
                // holds the caller's sums rounded to two places, with the sign they had when they
                // were summed.
                summary.grossAmount = Math.Round(SumGrossAmt_taxDetail, 2).ToString();
                summary.taxAmount = Math.Round(SumTaxAmt_taxDetail, 2).ToString();
                summary.netAmount = Math.Round(SumNetAmt_taxDetail, 2).ToString();

                // The payment amount is the negated goods total rounded to two places: totals that
                // sum to 1180 give "-1180".
                sellerDetails.payWay = new List<payWay>()
                    {
                        new payWay()
                        {
                            orderNumber = "a",
                            paymentAmount = Math.Round(goods.Sum(x => float.Parse(x.total)) * -1, 2).ToString(),
                            paymentMode = "102",
                        }
                    };

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(sellerDetails);
                return SendToHQ(System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json)), "T110", strusername, InvoiceId, UgandaEFRISTransactionType.CreditRequest, InvoiceSetting, json);
            }
        }
        /// <summary>
        /// Returns customer and credit-request state for one document. On the default path it
        /// returns the first mapped row, or null when there is none. On the raw path a fresh entity
        /// is filled from each row in turn, so no rows leave it with default values and several
        /// rows leave the last row's values. IsCreditInquiry is passed to the procedure unchanged.
        /// </summary>
        public UgandaEFRISTransactionCommonEntity GetCustomerInvoiceDetails(string InvDocID,bool IsCreditInquiry = false)
        {
            UgandaEFRISTransactionCommonEntity ugandaEFRISTransactionCommonEntity = new UgandaEFRISTransactionCommonEntity();
            try
            {
                if (IsUseDefaultDatabaseConnection)
                {
                    // The context is used as a sequence: set the procedure name, reset and add the
                    // parameters, execute, call Save, then clear the parameters so the next call
                    // starts empty.
                    _dBContext.ProcedureName = "GetCustomerInvoiceDetails";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvDocID", InvDocID);
                    _dBContext.AddParameters("IsCreditInquiry", IsCreditInquiry);
                    ugandaEFRISTransactionCommonEntity = _dBContext.ExecWithStoreProcedure<UgandaEFRISTransactionCommonEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    _dBContext.ClearParameters();
                }
                else
                {
                    // This runs on the caller's connection inside its transaction. CommandTimeout
                    // is in seconds, so 6000 allows 100 minutes.
                    var cmd = new SqlCommand()
                    {
                        Connection = conn,
                        Transaction = trans,
                        CommandTimeout = 6000,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "GetCustomerInvoiceDetails",
                    };
                    // InvDocID goes as VarChar with no size given, so the provider infers the size
                    // from the value.
                    cmd.Parameters.Add("InvDocID", System.Data.SqlDbType.VarChar).Value = InvDocID;
                    cmd.Parameters.Add("IsCreditInquiry", System.Data.SqlDbType.Bit).Value = IsCreditInquiry;
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // A null column reads as an empty string, because DBNull.ToString()
                        // returns one. The buyer checks in the Process methods compare against
                        // that empty string.
                        ugandaEFRISTransactionCommonEntity.CustomerVATNo = reader["CustomerVATNo"].ToString();
                        ugandaEFRISTransactionCommonEntity.CustomerName = reader["CustomerName"].ToString();
                        ugandaEFRISTransactionCommonEntity.RefrenceOrNIN = reader["RefrenceOrNIN"].ToString();
                        ugandaEFRISTransactionCommonEntity.UserName = reader["UserName"].ToString();
                        ugandaEFRISTransactionCommonEntity.CreditRequestRecallId = reader["CreditRequestRecallId"].ToString();
                        // Convert.ToDateTime and Convert.ToBoolean throw on DBNull, so
                        // SystemDatetime and IsCRApproved must not be null in this result.
                        ugandaEFRISTransactionCommonEntity.SystemDatetime = Convert.ToDateTime(reader["SystemDatetime"]);
                        ugandaEFRISTransactionCommonEntity.CustomerNumber = reader["CustomerNumber"].ToString();
                        ugandaEFRISTransactionCommonEntity.CRReferenceNo = reader["CRReferenceNo"].ToString();
                        ugandaEFRISTransactionCommonEntity.CRInvoiceNo = reader["CRInvoiceNo"].ToString();
                        ugandaEFRISTransactionCommonEntity.CRDocNo = reader["CRDocNo"].ToString();
                        ugandaEFRISTransactionCommonEntity.IsCRApproved = Convert.ToBoolean( reader["IsCRApproved"]);
                        ugandaEFRISTransactionCommonEntity.INDocNo = reader["INDocNo"].ToString();

                    }
                    // Closing the reader frees the connection for the caller's next command.
                    reader.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return ugandaEFRISTransactionCommonEntity;
        }
        /// <summary>
        /// Looks up the stored invoice number and id for a document. It follows the same two-path
        /// pattern as GetCustomerInvoiceDetails: null on the default path when nothing matches, an
        /// empty entity on the raw path, and the last row's values when several rows come back.
        /// Both callers pass the CreditRequestRecallId as InvDocID.
        /// </summary>
        public InvoiceDetails getRecallInvoiceDetails(string InvDocID)
        {
            InvoiceDetails ugandaEFRISTransactionCommonEntity = new InvoiceDetails();
            try
            {
                if (IsUseDefaultDatabaseConnection)
                {
                    _dBContext.ProcedureName = "GetRecallInvoiceDetails";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvDocID", InvDocID);
                    ugandaEFRISTransactionCommonEntity = _dBContext.ExecWithStoreProcedure<InvoiceDetails>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    _dBContext.ClearParameters();
                }
                else
                {
                    var cmd = new SqlCommand()
                    {
                        Connection = conn,
                        Transaction = trans,
                        CommandTimeout = 6000,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "GetRecallInvoiceDetails",
                    };
                    cmd.Parameters.Add("InvDocID", System.Data.SqlDbType.VarChar).Value = InvDocID;
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        ugandaEFRISTransactionCommonEntity.InvoiceNo = reader["InvoiceNo"].ToString();
                        ugandaEFRISTransactionCommonEntity.InvoiceId = reader["InvoiceId"].ToString();


                    }
                    reader.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return ugandaEFRISTransactionCommonEntity;
        }

        /// <summary>
        /// Asks the service for the status of one credit application by its reference number,
        /// narrowed to the original invoice number and a three-day window around invoiceDate. It
        /// sends through "T111" under InvoiceSetting.UserName, so InvoiceSetting must not be null.
        /// No strRequest is passed, so the stored Request of an approval record is empty.
        /// </summary>
        public UgandaEFRISReturnEntity CreditNoteInquiry(string ReferenceNo, string recallId, DateTime invoiceDate, string docnumber, UgandaEFRISTransactionType type, UgandaEFRISTransactionCommonEntity InvoiceSetting = null)
        {
            CreditNoteQuery sellerDetails = new CreditNoteQuery()
            {
                referenceNo = ReferenceNo,
            };
            // recallId names the invoice whose stored number becomes oriInvoiceNo. A null result
            // on the default path makes the next assignment throw.
            InvoiceDetails InvoiceDetails = getRecallInvoiceDetails(recallId);
            DateTime invcDate = invoiceDate;
            sellerDetails.oriInvoiceNo = InvoiceDetails.InvoiceNo;
            sellerDetails.invoiceNo = "";
            // The window runs from the day before to the day after invoiceDate, in yyyy-MM-dd
            // form; the format drops the time of day.
            sellerDetails.startDate = invcDate.AddDays(-1).ToString("yyyy-MM-dd");
            sellerDetails.endDate = invcDate.AddDays(1).ToString("yyyy-MM-dd");
            sellerDetails.combineKeywords = "";
            sellerDetails.queryType = "1";
            sellerDetails.invoiceApplyCategoryCode = "101";
            sellerDetails.approveStatus = "";
            // pageNo 1 with pageSize 1 asks for a single record, the one that SendToHQ's
            // CreditInquiry case reads.
            sellerDetails.pageNo = "1";
            sellerDetails.pageSize = "1";

            string json = Newtonsoft.Json.JsonConvert.SerializeObject(sellerDetails);
            return SendToHQ(System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json)), "T111", InvoiceSetting.UserName, docnumber, type, InvoiceSetting, string.Empty);
        }

        /// <summary>
        /// Fetches an issued document through "T108". The invoiceNo sent is
        /// InvoiceSetting.CreditRequestRecallId, not the InvoiceID argument; InvoiceID only becomes
        /// SendToHQ's documentNumber. InvoiceSetting must be non-null.
        /// </summary>
        public UgandaEFRISReturnEntity InvoiceDetailsInquiry(string InvoiceID, UgandaEFRISTransactionType type, UgandaEFRISTransactionCommonEntity InvoiceSetting = null)
        {
            {
                InvoiceQuery sellerDetails = new InvoiceQuery()
                {
                    invoiceNo = InvoiceSetting.CreditRequestRecallId
                };

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(sellerDetails);
                return SendToHQ(System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json)), "T108", InvoiceSetting.UserName, InvoiceID, type, InvoiceSetting, string.Empty);
            }
        }
        /// <summary>
        /// Routes a transaction type to its Process method. returnInvoiceNo matters only for credit
        /// notes and credit requests, where it names the original sales invoice. A type outside the
        /// four handled ones returns IsSuccess false with "Invalid Transaction Type"; in each
        /// handled case the preset failure entity is replaced by the called method's result.
        /// </summary>
        public UgandaEFRISReturnEntity ProcessUgandaEFRISTransactions(UgandaEFRISTransactionType ugandaEFRISTransactionType, string documentNumber, string returnInvoiceNo = "")
        {
            UgandaEFRISReturnEntity ugandaEFRISReturnEntity = new UgandaEFRISReturnEntity();
            ugandaEFRISReturnEntity.IsSuccess = false;
            ugandaEFRISReturnEntity.ErrorMessage = "Sales Invoice Transaction Failed.";
            switch (ugandaEFRISTransactionType)
            {
                case UgandaEFRISTransactionType.Invoice:
                    ugandaEFRISReturnEntity = ProcessSalesInvoice(documentNumber);
                    break;
                case UgandaEFRISTransactionType.Creditnote:
                    ugandaEFRISReturnEntity = ProcessCreditNote(documentNumber, returnInvoiceNo);
                    break;
                case UgandaEFRISTransactionType.CreditRequest:
                    ugandaEFRISReturnEntity = ProcessCreditRequest(documentNumber, returnInvoiceNo);
                    break;
                case UgandaEFRISTransactionType.CreditInquiry:
                    ugandaEFRISReturnEntity = ProcessCreditInquiry(documentNumber);
                    break;
                default:
                    return new UgandaEFRISReturnEntity() { IsSuccess = false, ErrorMessage = "Invalid Transaction Type" };
            }

            return ugandaEFRISReturnEntity;
        }

        /// <summary>
        /// Turns the lines of one sales invoice, or of a document whose number starts with "CN-",
        /// into goods and tax lines and sends them through CreateContent. It classifies the buyer,
        /// loads which tax codes are price-inclusive, then walks the document lines. Each line's
        /// tax code is validated, and each partly discounted line is split into the line itself
        /// plus a separate discount line. Order numbers, tax details and the gross, tax and net
        /// sums are built along the way. Every exception is caught and returned as the message.
        /// </summary>
        private UgandaEFRISReturnEntity ProcessSalesInvoice(string documentNumber)
        {
            UgandaEFRISReturnEntity ugandaEFRISReturnEntity = new UgandaEFRISReturnEntity();
            ugandaEFRISReturnEntity.IsSuccess = false;
            ugandaEFRISReturnEntity.ErrorMessage = "Sales Invoice Transaction Failed.";
            try
            {
                List<Item> goods = new List<Item>();
                List<taxDetails> taxDetails = new List<taxDetails>();
                // bDetails is filled by three independent checks below, not an else-if chain. A
                // non-empty reference or NIN selects only the last check, since the first two
                // require an empty one.
                buyerDetails bDetails = new buyerDetails();
                // These sums grow per document line; tax and net grow only when invoiceKind is 1.
                decimal SumTaxAmt = 0, SumNetAmt = 0, SumGrossAmt = 0;

                string unitOfMeasureStr = string.Empty;
                decimal quantityStr = 0;
                decimal unitPrice = 0;
                string item = string.Empty;
                decimal TaxAmount = 0, grossAmount = 0;
                string taxRateName = string.Empty, taxCategory = string.Empty, taxCategoryCode = string.Empty, itemCode = string.Empty;
                decimal TaxRateOld = 0, priceExc = 0, taxAmountold = 0;
                decimal discPerc = 0, Disc = 0, discOld = 0, GrossAmtDefault = 0, TaxAmt = 0;
                // This is the running order number for goods, and a discount line takes the next
                // number. For a discounted line A followed by line B, A gets 0, A's discount line
                // gets 1 and B gets 2.
                int i = 0;
                UgandaEFRISTransactionCommonEntity CustomerInvoiceDetails = new UgandaEFRISTransactionCommonEntity();
                // If the default context finds no row, this returns null and the next line throws
                // into the outer catch.
                CustomerInvoiceDetails = GetCustomerInvoiceDetails(documentNumber);
                CustomerInvoiceDetails.INDocNo = documentNumber;
                //Sales Receipt  Casesale
                if (CustomerInvoiceDetails.CustomerVATNo == "" && CustomerInvoiceDetails.RefrenceOrNIN == "")
                {
                    bDetails.buyerType = "1";
                    bDetails.buyerBusinessName = "Cash";
                    bDetails.buyerLegalName = "Cash";
                }
                //B2B without Reference Number
                if (CustomerInvoiceDetails.CustomerVATNo != "" && CustomerInvoiceDetails.RefrenceOrNIN == "")
                {
                    bDetails.buyerType = "1";
                    bDetails.buyerLegalName = CustomerInvoiceDetails.CustomerName;
                    bDetails.buyerBusinessName = CustomerInvoiceDetails.CustomerName;
                    bDetails.buyerTin = CustomerInvoiceDetails.CustomerVATNo;
                }
                //B2G 
                if (CustomerInvoiceDetails.RefrenceOrNIN != "")
                {
                    // A reference or NIN gives buyer type "0" with the NIN/BRN and any TIN the
                    // customer has.
                    bDetails.buyerType = "0";
                    bDetails.buyerLegalName = CustomerInvoiceDetails.CustomerName;
                    bDetails.buyerBusinessName = CustomerInvoiceDetails.CustomerName;
                    bDetails.buyerNinBrn = CustomerInvoiceDetails.RefrenceOrNIN;
                    bDetails.buyerTin = CustomerInvoiceDetails.CustomerVATNo;
                }

                try
                {
                    // Maps each tax code to its price-inclusive flag. Add throws on a duplicate
                    // code. The lookups below throw KeyNotFoundException when "01" is missing, but
                    // only for lines with a rate above zero, because && stops at a zero rate.
                    Dictionary<string, bool> dicIsIncludeTax = new Dictionary<string, bool>();
                    if (IsUseDefaultDatabaseConnection)
                    {
                        _dBContext.ProcedureName = "GetTaxCodeIncludedFlag";
                        _dBContext.CreateParameters();
                        var data = _dBContext.ExecWithStoreProcedure<TaxCodeExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        _dBContext.ClearParameters();
                        foreach (var item1 in data)
                        {
                            // The first row for a tax code sets its flag.
                            dicIsIncludeTax.Add(item1.TaxCode, item1.IsIncluded);
                        }

                        _dBContext.ProcedureName = "GetSalesInvoiceDocDTData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentNumber", documentNumber);
                        // Each returned row becomes one iteration of the loop below, in the order
                        // the procedure returns them.
                        var SalesInvoicedata = _dBContext.ExecWithStoreProcedure<InvoiceDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        _dBContext.ClearParameters();
                        foreach (var item2 in SalesInvoicedata)
                        {
                            // This dictionary is created fresh for each line, so it holds at most
                            // one entry. The first line without a URA code stops the whole
                            // invoice, and the message names only that part number.
                            Dictionary<string, string> PartDescDiC = new Dictionary<string, string>();
                            _dBContext.ProcedureName = "GetURACodeBasedOnPartNumber";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("PartNumber", item2.PartNumber);
                            // The first value the procedure returns is taken as the code; null or
                            // empty counts as not configured.
                            var data1 = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                            _dBContext.Save();
                            if (string.IsNullOrEmpty(data1))
                            {
                                PartDescDiC.Add(item2.PartNumber, item2.PartDesc);
                            }
                            if (PartDescDiC.Count > 0)
                            {
                                string strMsg = "Below items are not configure on the EFRIS Portal, Item Code: ";
                                foreach (var missingItem in PartDescDiC)
                                {
                                    strMsg = strMsg + missingItem.Key + System.Environment.NewLine;
                                }
                                ugandaEFRISReturnEntity.IsSuccess = false;
                                ugandaEFRISReturnEntity.ErrorMessage = strMsg;
                                return ugandaEFRISReturnEntity;
                            }

                            // The rate and tax code are reset for each line, while taxCategory and
                            // taxRateName keep their value from the previous line until a branch
                            // below sets them.
                            TaxRateOld = 0m;
                            taxCategoryCode = string.Empty;
                            Item item3 = new Item();
                            taxDetails item4 = new taxDetails();
                            itemCode = item2.PartNumber;
                            item = item2.PartDesc;
                            quantityStr = item2.Qty;
                            unitOfMeasureStr = item2.Unit;
                            unitPrice = item2.PriceEaInc;
                            grossAmount = item2.LineTotInc;
                            TaxAmount = item2.LineTaxAmt;
                            priceExc = item2.PriceEaExc;
                            discPerc = item2.LineDiscPerc;
                            TaxRateOld = item2.TaxRate;
                            taxCategoryCode = item2.TaxCode;
                            string URACategoryCode = item2.URACategoryCode;

                            item3.itemCode = itemCode;
                            item3.item = item;
                            item3.orderNumber = i.ToString();
                            item3.unitPrice = unitPrice.ToString();
                            Disc = item2.LineDiscAmt;
                            // Substring throws for a document number shorter than three
                            // characters, and the outer catch returns that error as the message.
                            string strInvoice = documentNumber.Substring(0, 3);
                            // Lines of a "CN-" document go out with code, description, quantity,
                            // unit price, total and, for invoiceKind 1, tax only, with no rate,
                            // unit, category or discount split. taxCategory and taxRateName are
                            // never set for such a document, so its tax details carry empty
                            // category and names.
                            if (strInvoice == "CN-")
                            {
                                item3.qty = quantityStr.ToString();
                                if (UgandaEFRISConfigSettings.invoiceKind == 1)
                                {
                                    item3.tax = TaxAmount.ToString();
                                }
                                item3.total = grossAmount.ToString();
                                goods.Add(item3);
                            }
                            else
                            {
                                // The discount percent is compared as text against "0.0000" and
                                // "100.0000". Any other printout, such as "12.5000", marks a
                                // partial discount; no discount and a full discount take the
                                // branch further down.
                                if (discPerc.ToString() != "0.0000" && discPerc.ToString() != "100.0000")
                                {
                                    item3.discountTotal = Disc.ToString();
                                    // discOld is the discount negated. The line total sent is the
                                    // rounded gross plus discOld, so a gross of 1180 with a
                                    // discount of 118 goes out as 1062.
                                    discOld = Disc * -1;
                                    item3.discountFlag = "1";
                                    item3.item = item;
                                    item3.qty = quantityStr.ToString();
                                    item3.unitPrice = unitPrice.ToString();
                                    GrossAmtDefault = Math.Round(grossAmount, 2);
                                    item3.total = (GrossAmtDefault + discOld).ToString();
                                    item3.unitOfMeasure = unitOfMeasureStr;
                                    item3.goodsCategoryId = URACategoryCode;
                                    item3.goodsCategoryName = "";
                                    item3.deemedFlag = "2";
                                    item3.exciseFlag = "2";
                                    item3.itemCode = itemCode;
                                    // This is the discount per unit. A quantity of zero raises
                                    // DivideByZeroException, which the catch turns into a failed
                                    // invoice.
                                    decimal rateSingle = Disc / quantityStr;
                                    // This backs the tax out of a tax-inclusive discount at the
                                    // line's own tax share. For example, with line tax 180 on
                                    // gross 1180, Disc 118 over qty 2 gives rateSingle 59, tax 50
                                    // and TaxAmt (59 - 50) * 2 = 18.
                                    decimal tax = grossAmount != 0 ? rateSingle * (1 - TaxAmount / grossAmount) : rateSingle;
                                    TaxAmt = (rateSingle - tax) * quantityStr;
                                    // The line keeps its tax minus the discount's share. In the
                                    // example above, 180 - 18 gives 162 as the line's tax, while
                                    // 18 goes to the discount line.
                                    taxAmountold = TaxAmt * -1 + TaxAmount;
                                    item3.tax = Math.Round(taxAmountold, 2).ToString();
                                    item3.orderNumber = i.ToString();
                                    // The tax code sets the rate text: "02" sends "0", "03" sends
                                    // "-", "01" sends the stored rate, and any other code stops
                                    // the invoice. The same mapping sets item4's rate and the
                                    // category names used in the tax details.
                                    if (taxCategoryCode == "02")
                                    {
                                        item3.taxRate = "0";
                                        item4.taxRate = "0";
                                        taxRateName = "Zero Rated";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else if (taxCategoryCode == "03")
                                    {
                                        item3.taxRate = "-";
                                        item4.taxRate = "-";
                                        taxRateName = "Exempt";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else if (taxCategoryCode == "01")
                                    {

                                        // A positive rate on a tax code not flagged
                                        // price-inclusive stops the invoice. Every amount sent
                                        // here comes from the inclusive prices and line totals.
                                        if (Convert.ToDecimal(TaxRateOld) > 0 && !dicIsIncludeTax[taxCategoryCode])
                                        {
                                            ugandaEFRISReturnEntity.IsSuccess = false;
                                            ugandaEFRISReturnEntity.ErrorMessage = "Please Activate 'Included In Price' for the Tax Codes that contain a Rate.";
                                            return ugandaEFRISReturnEntity;
                                        }
                                        item3.taxRate = TaxRateOld.ToString();
                                        item4.taxRate = TaxRateOld.ToString();
                                        taxRateName = "Standard";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else
                                    {
                                        ugandaEFRISReturnEntity.IsSuccess = false;
                                        ugandaEFRISReturnEntity.ErrorMessage = "Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.";
                                        return ugandaEFRISReturnEntity;
                                    }
                                }
                                // This handles lines with no discount or a full discount, which
                                // are sent with discountFlag "2" and no discount line.
                                if (discPerc.ToString() == "0.0000" || discPerc.ToString() == "100.0000")
                                {
                                    // Undiscounted and fully discounted lines send the line's own
                                    // tax and gross, both rounded to two places.
                                    item3.tax = Math.Round(TaxAmount, 2).ToString();
                                    item3.discountTotal = "";
                                    item3.discountFlag = "2";
                                    item3.item = item;
                                    item3.qty = quantityStr.ToString();
                                    item3.unitPrice = unitPrice.ToString();
                                    item3.total = Math.Round(grossAmount, 2).ToString();
                                    item3.unitOfMeasure = unitOfMeasureStr;
                                    item3.goodsCategoryId = URACategoryCode;
                                    item3.goodsCategoryName = "";
                                    item3.deemedFlag = "2";
                                    item3.exciseFlag = "2";
                                    item3.itemCode = itemCode;
                                    item3.orderNumber = i.ToString();

                                    if (taxCategoryCode == "02")
                                    {
                                        item3.taxRate = "0";
                                        item4.taxRate = "0";
                                        taxRateName = "Zero Rated";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else if (taxCategoryCode == "03")
                                    {
                                        item3.taxRate = "-";
                                        item4.taxRate = "-";
                                        taxRateName = "Exempt";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else if (taxCategoryCode == "01")
                                    {
                                        if (Convert.ToDecimal(TaxRateOld) > 0 && !dicIsIncludeTax[taxCategoryCode])
                                        {
                                            ugandaEFRISReturnEntity.IsSuccess = false;
                                            ugandaEFRISReturnEntity.ErrorMessage = "Please Activate 'Included In Price' for the Tax Codes that contain a Rate.";
                                            return ugandaEFRISReturnEntity;
                                        }
                                        item3.taxRate = TaxRateOld.ToString();
                                        item4.taxRate = TaxRateOld.ToString();
                                        taxRateName = "Standard";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else
                                    {
                                        ugandaEFRISReturnEntity.IsSuccess = false;
                                        ugandaEFRISReturnEntity.ErrorMessage = "Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.";
                                        return ugandaEFRISReturnEntity;
                                    }
                                }

                                // amt stays empty unless the line is discounted; its item text
                                // decides below whether it is added to goods.
                                Item amt = new Item();
                                if (item3.discountFlag == "1")
                                {
                                    // The discount line takes the next order number, and the i++
                                    // at the end of the row then moves past it.
                                    i++;
                                    // The discount line carries the discount's tax share, 18 in
                                    // the example above, and the discount amount as its total,
                                    // with empty quantity and price and discountFlag "0".
                                    amt.tax = Math.Round(TaxAmt, 2).ToString();
                                    amt.discountTotal = "";
                                    amt.discountFlag = "0";
                                    amt.item = item + " (Discount)";
                                    amt.qty = "";
                                    amt.unitPrice = "";
                                    // Negating discOld gives back Disc itself, for example 118.
                                    amt.total = (discOld * -1).ToString();
                                    amt.unitOfMeasure = unitOfMeasureStr;
                                    amt.goodsCategoryId = URACategoryCode;
                                    amt.goodsCategoryName = "";
                                    amt.deemedFlag = "2";
                                    amt.exciseFlag = "2";
                                    amt.itemCode = itemCode;
                                    amt.orderNumber = i.ToString();

                                    // The tax-code mapping is repeated for the discount line, so
                                    // both lines carry the same rate.
                                    if (taxCategoryCode == "02")
                                    {
                                        amt.taxRate = "0";
                                        item4.taxRate = "0";
                                        taxRateName = "Zero Rated";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else if (taxCategoryCode == "03")
                                    {
                                        amt.taxRate = "-";
                                        item4.taxRate = "-";
                                        taxRateName = "Exempt";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else if (taxCategoryCode == "01")
                                    {
                                        if (Convert.ToDecimal(TaxRateOld) > 0 && !dicIsIncludeTax[taxCategoryCode])
                                        {
                                            ugandaEFRISReturnEntity.IsSuccess = false;
                                            ugandaEFRISReturnEntity.ErrorMessage = "Please Activate 'Included In Price' for the Tax Codes that contain a Rate.";
                                            return ugandaEFRISReturnEntity;
                                        }
                                        amt.taxRate = TaxRateOld.ToString();
                                        item4.taxRate = TaxRateOld.ToString();
                                        taxRateName = "Standard";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else
                                    {
                                        ugandaEFRISReturnEntity.IsSuccess = false;
                                        ugandaEFRISReturnEntity.ErrorMessage = "Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.";
                                        return ugandaEFRISReturnEntity;
                                    }
                                }
                                // The line is added before its discount line, which keeps the pair
                                // adjacent and in order-number order.
                                goods.Add(item3);
                                // Only a discounted line gave amt an item text, so only a
                                // discounted line adds a second entry.
                                if (!string.IsNullOrWhiteSpace(amt.item) && amt.item != null)
                                {
                                    goods.Add(amt);
                                }

                            }
                            // Category and names are filled only for invoiceKind 1; otherwise a
                            // non-"CN-" tax detail carries only its rate and gross amount.
                            if (UgandaEFRISConfigSettings.invoiceKind == 1)
                            {
                                item4.taxCategoryCode = taxCategory;
                                item4.taxRateName = taxRateName;
                                item4.taxCategory = taxRateName;
                            }
                            // "CN-" documents keep unrounded amounts, and net is gross minus tax:
                            // 1180 and 180 give 1000.
                            if (strInvoice == "CN-")
                            {
                                item4.grossAmount = grossAmount.ToString();
                                item4.taxAmount = TaxAmount.ToString();
                                item4.netAmount = (grossAmount - TaxAmount).ToString();
                            }
                            else
                            {
                                // Other documents round to two places. Tax and net are set only
                                // for invoiceKind 1, which is also the only case that parses them
                                // into the sums below.
                                item4.grossAmount = Math.Round(grossAmount, 2).ToString();
                                if (UgandaEFRISConfigSettings.invoiceKind == 1)
                                {
                                    item4.taxAmount = Math.Round(TaxAmount, 2).ToString();
                                    item4.netAmount = Math.Round(grossAmount - TaxAmount, 2).ToString();
                                }
                            }

                            // There is one tax detail per document line, even when a discount line
                            // was also added to goods.
                            taxDetails.Add(item4);
                            if (UgandaEFRISConfigSettings.invoiceKind == 1)
                            {
                                SumTaxAmt += decimal.Parse(item4.taxAmount);
                                SumNetAmt += decimal.Parse(item4.netAmount);
                            }
                            // Parsing the text back yields the rounded figure, so the sums match
                            // the per-line amounts that were sent.
                            SumGrossAmt += decimal.Parse(item4.grossAmount);
                            i++;
                        }
                    }
                    else
                    {
                        SqlDataReader reader1;
                        // The same flow runs on the caller's connection: tax flags first, then the
                        // document lines read column by column. This command sets no
                        // CommandTimeout, so the SqlCommand default of 30 seconds applies.
                        SqlCommand cmd1 = new SqlCommand()
                        {
                            Connection = conn,
                            Transaction = trans,
                            CommandType = CommandType.StoredProcedure,
                            CommandText = "GetTaxCodeIncludedFlag",
                        };

                        reader1 = cmd1.ExecuteReader();
                        while (reader1.Read())
                        {
                            // Convert.ToBoolean throws on a null IsIncluded value.
                            dicIsIncludeTax.Add(Convert.ToString(reader1["TaxCode"]), Convert.ToBoolean(reader1["IsIncluded"]));
                        }
                        // The flag reader must be closed before the line query runs on the same
                        // connection.
                        reader1.Close();
                        var cmd = new SqlCommand()
                        {
                            Connection = conn,
                            Transaction = trans,
                            CommandTimeout = 6000,
                            CommandType = CommandType.StoredProcedure,
                            CommandText = "GetSalesInvoiceDocDTData",
                        };
                        cmd.Parameters.Add("DocumentNumber", System.Data.SqlDbType.VarChar).Value = documentNumber;
                        // The line reader stays open through the whole loop and is closed in
                        // finally, including on an early return.
                        var reader = cmd.ExecuteReader();
                        try
                        {
                        while (reader.Read())
                        {
                            TaxRateOld = 0;
                            taxCategoryCode = string.Empty;
                            Item item3 = new Item();
                            taxDetails item4 = new taxDetails();
                            itemCode = reader["PartNumber"].ToString();
                            item = reader["PartDesc"].ToString();
                            // Numeric columns are parsed from text in the current culture. A null
                            // column gives empty text and a FormatException.
                            quantityStr = decimal.Parse(reader["Qty"].ToString());
                            unitOfMeasureStr = reader["Unit"].ToString().ToString();
                            unitPrice = decimal.Parse(reader["PriceEaInc"].ToString());
                            grossAmount = decimal.Parse(reader["LineTotInc"].ToString());
                            TaxAmount = decimal.Parse(reader["LineTaxAmt"].ToString());
                            priceExc = decimal.Parse(reader["PriceEaExc"].ToString());
                            discPerc = decimal.Parse(reader["LineDiscPerc"].ToString());
                            decimal decLineTotExc = decimal.Parse(reader["LineTotExc"].ToString());
                            TaxAmount = decimal.Parse(reader["LineTaxAmt"].ToString());
                            taxCategoryCode = reader["TaxCode"].ToString();
                            // TaxRate is the only numeric column here allowed to be null; it then
                            // counts as 0, which skips the price-inclusive check.
                            TaxRateOld = reader["TaxRate"] != DBNull.Value ? decimal.Parse(reader["TaxRate"].ToString()) : 0;
                            string URACategoryCode = reader["URACategoryCode"].ToString();
                            item3.itemCode = itemCode;
                            item3.item = item;
                            item3.orderNumber = i.ToString();
                            item3.unitPrice = unitPrice.ToString();
                            Disc = decimal.Parse(reader["LineDiscAmt"].ToString());
                            // The prefix test is made for every row, but the result is the same
                            // for every row of one document.
                            string strInvoice = documentNumber.Substring(0, 3);
                            if (strInvoice == "CN-")
                            {
                                item3.qty = quantityStr.ToString();
                                if (UgandaEFRISConfigSettings.invoiceKind == 1)
                                {
                                    item3.tax = TaxAmount.ToString();
                                }
                                item3.total = grossAmount.ToString();
                                goods.Add(item3);
                            }
                            else
                            {
                                if (discPerc.ToString() != "0.0000" && discPerc.ToString() != "100.0000")
                                {
                                    item3.discountTotal = Disc.ToString();
                                    discOld = Disc * -1;
                                    item3.discountFlag = "1";
                                    item3.item = item;
                                    item3.qty = quantityStr.ToString();
                                    item3.unitPrice = unitPrice.ToString();
                                    GrossAmtDefault = Math.Round(grossAmount, 2);
                                    item3.total = (GrossAmtDefault + discOld).ToString();
                                    item3.unitOfMeasure = unitOfMeasureStr;
                                    item3.goodsCategoryId = URACategoryCode;
                                    item3.goodsCategoryName = "";
                                    item3.deemedFlag = "2";
                                    item3.exciseFlag = "2";
                                    item3.itemCode = itemCode;
                                    decimal rateSingle = Disc / quantityStr;
                                    // This is the same tax back-out as in the other path. When
                                    // grossAmount is 0 the whole per-unit discount is treated as
                                    // net, so TaxAmt is 0 and the line keeps its full tax.
                                    decimal tax = grossAmount != 0 ? rateSingle * (1 - TaxAmount / grossAmount) : rateSingle;
                                    TaxAmt = (rateSingle - tax) * quantityStr;
                                    taxAmountold = TaxAmt * -1 + TaxAmount;
                                    item3.tax = Math.Round(taxAmountold, 2).ToString();
                                    item3.orderNumber = i.ToString();
                                    // On this path, zero-rated and exempt lines, and their
                                    // discount lines, send tax "0" whatever LineTaxAmt holds.
                                    if (taxCategoryCode == "02")
                                    {
                                        item3.taxRate = "0";
                                        item4.taxRate = "0";
                                        taxRateName = "Zero Rated";
                                        taxCategory = taxCategoryCode;
                                        item3.tax = "0";
                                    }
                                    else if (taxCategoryCode == "03")
                                    {
                                        item3.taxRate = "-";
                                        item4.taxRate = "-";
                                        taxRateName = "Exempt";
                                        taxCategory = taxCategoryCode;
                                        item3.tax = "0";
                                    }
                                    else if (taxCategoryCode == "01")
                                    {
                                        if (Convert.ToDecimal(TaxRateOld) > 0 && !dicIsIncludeTax[taxCategoryCode])
                                        {
                                            ugandaEFRISReturnEntity.IsSuccess = false;
                                            ugandaEFRISReturnEntity.ErrorMessage = "Please Activate 'Included In Price' for the Tax Codes that contain a Rate.";
                                            return ugandaEFRISReturnEntity;
                                        }
                                        item3.taxRate = TaxRateOld.ToString();
                                        item4.taxRate = TaxRateOld.ToString();
                                        taxRateName = "Standard";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else
                                    {
                                        ugandaEFRISReturnEntity.IsSuccess = false;
                                        ugandaEFRISReturnEntity.ErrorMessage = "Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.";
                                        return ugandaEFRISReturnEntity;
                                    }
                                }
                                if (discPerc.ToString() == "0.0000" || discPerc.ToString() == "100.0000")
                                {
                                    item3.tax = Math.Round(TaxAmount, 2).ToString();
                                    item3.discountTotal = "";
                                    item3.discountFlag = "2";
                                    item3.item = item;
                                    item3.qty = quantityStr.ToString();
                                    item3.unitPrice = unitPrice.ToString();
                                    item3.total = Math.Round(grossAmount, 2).ToString();
                                    item3.unitOfMeasure = unitOfMeasureStr;
                                    item3.goodsCategoryId = URACategoryCode;
                                    item3.goodsCategoryName = "";
                                    item3.deemedFlag = "2";
                                    item3.exciseFlag = "2";
                                    item3.itemCode = itemCode;
                                    item3.orderNumber = i.ToString();
                                    if (taxCategoryCode == "02")
                                    {
                                        item3.taxRate = "0";
                                        item4.taxRate = "0";
                                        taxRateName = "Zero Rated";
                                        taxCategory = taxCategoryCode;
                                        item3.tax = "0";
                                    }
                                    else if (taxCategoryCode == "03")
                                    {
                                        item3.taxRate = "-";
                                        item4.taxRate = "-";
                                        taxRateName = "Exempt";
                                        taxCategory = taxCategoryCode;
                                        item3.tax = "0";
                                    }
                                    else if (taxCategoryCode == "01")
                                    {
                                        if (Convert.ToDecimal(TaxRateOld) > 0 && !dicIsIncludeTax[taxCategoryCode])
                                        {
                                            ugandaEFRISReturnEntity.IsSuccess = false;
                                            ugandaEFRISReturnEntity.ErrorMessage = "Please Activate 'Included In Price' for the Tax Codes that contain a Rate.";
                                            return ugandaEFRISReturnEntity;
                                        }
                                        item3.taxRate = TaxRateOld.ToString();
                                        item4.taxRate = TaxRateOld.ToString();
                                        taxRateName = "Standard";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else
                                    {
                                        ugandaEFRISReturnEntity.IsSuccess = false;
                                        ugandaEFRISReturnEntity.ErrorMessage = "Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.";
                                        return ugandaEFRISReturnEntity;
                                    }
                                }

                                Item amt = new Item();
                                if (item3.discountFlag == "1")
                                {
                                    i++;
                                    amt.tax = Math.Round(TaxAmt, 2).ToString();
                                    amt.discountTotal = "";
                                    amt.discountFlag = "0";
                                    amt.item = item + " (Discount)";
                                    amt.qty = "";
                                    amt.unitPrice = "";
                                    amt.total = (discOld * -1).ToString();
                                    amt.unitOfMeasure = unitOfMeasureStr;
                                    amt.goodsCategoryId = URACategoryCode;
                                    amt.goodsCategoryName = "";
                                    amt.deemedFlag = "2";
                                    amt.exciseFlag = "2";
                                    amt.itemCode = itemCode;
                                    amt.orderNumber = i.ToString();
                                    if (taxCategoryCode == "02")
                                    {
                                        amt.taxRate = "0";
                                        item4.taxRate = "0";
                                        taxRateName = "Zero Rated";
                                        taxCategory = taxCategoryCode;
                                        amt.tax = "0";
                                    }
                                    else if (taxCategoryCode == "03")
                                    {
                                        amt.taxRate = "-";
                                        item4.taxRate = "-";
                                        taxRateName = "Exempt";
                                        taxCategory = taxCategoryCode;
                                        amt.tax = "0";
                                    }
                                    else if (taxCategoryCode == "01")
                                    {
                                        if (Convert.ToDecimal(TaxRateOld) > 0 && !dicIsIncludeTax[taxCategoryCode])
                                        {
                                            ugandaEFRISReturnEntity.IsSuccess = false;
                                            ugandaEFRISReturnEntity.ErrorMessage = "Please Activate 'Included In Price' for the Tax Codes that contain a Rate.";
                                            return ugandaEFRISReturnEntity;
                                        }
                                        amt.taxRate = TaxRateOld.ToString();
                                        item4.taxRate = TaxRateOld.ToString();
                                        taxRateName = "Standard";
                                        taxCategory = taxCategoryCode;
                                    }
                                    else
                                    {
                                        ugandaEFRISReturnEntity.IsSuccess = false;
                                        ugandaEFRISReturnEntity.ErrorMessage = "Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.";
                                        return ugandaEFRISReturnEntity;
                                    }
                                }
                                goods.Add(item3);
                                if (!string.IsNullOrWhiteSpace(amt.item) && amt.item != null)
                                {
                                    goods.Add(amt);
                                }
                            }
                            // Tax details follow the same invoiceKind and "CN-" rules as the
                            // default-context path.
                            if (UgandaEFRISConfigSettings.invoiceKind == 1)
                            {
                                item4.taxCategoryCode = taxCategory;
                                item4.taxRateName = taxRateName;
                                item4.taxCategory = taxRateName;
                            }
                            if (strInvoice == "CN-")
                            {
                                item4.grossAmount = grossAmount.ToString();
                                item4.taxAmount = TaxAmount.ToString();
                                item4.netAmount = (grossAmount - TaxAmount).ToString();
                            }
                            else
                            {
                                item4.grossAmount = Math.Round(grossAmount, 2).ToString();
                                if (UgandaEFRISConfigSettings.invoiceKind == 1)
                                {
                                    item4.taxAmount = Math.Round(TaxAmount, 2).ToString();
                                    item4.netAmount = Math.Round(grossAmount - TaxAmount, 2).ToString();
                                }
                            }

                            taxDetails.Add(item4);
                            if (UgandaEFRISConfigSettings.invoiceKind == 1)
                            {
                                SumTaxAmt += decimal.Parse(item4.taxAmount);
                                SumNetAmt += decimal.Parse(item4.netAmount);
                            }
                            SumGrossAmt += decimal.Parse(item4.grossAmount);
                            i++;
                        }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }


                    // This runs only after every line has passed validation. goods and taxDetails
                    // are sent in the order they were built, and CustomerInvoiceDetails.UserName
                    // becomes both the operator and the envelope user name.
                    ugandaEFRISReturnEntity = CreateContent(goods, documentNumber, taxDetails, bDetails, CustomerInvoiceDetails.UserName, SumGrossAmt, SumTaxAmt, SumNetAmt, UgandaEFRISTransactionType.Invoice, CustomerInvoiceDetails);
                }
                catch (Exception ex)
                {
                    // The inner and outer catches do the same thing: any failure ends as IsSuccess
                    // false with the exception message.
                    ugandaEFRISReturnEntity.IsSuccess = false;
                    ugandaEFRISReturnEntity.ErrorMessage = ex.Message;
                }
            }
            catch (Exception ex)
            {
                ugandaEFRISReturnEntity.IsSuccess = false;
                ugandaEFRISReturnEntity.ErrorMessage = ex.Message;

            }
            return ugandaEFRISReturnEntity;
        }

        /// <summary>
        /// Issues a credit note only for an approved credit request. It loads the credit-request
        /// state of the original invoice returnInvoiceNo and, when IsCRApproved is true, fetches
        /// the issued document through InvoiceDetailsInquiry. An empty CRReferenceNo means no
        /// credit request is known yet; a reference without approval means the request is still
        /// waiting. Exceptions are rethrown to the caller after the entity is set.
        /// </summary>
        private UgandaEFRISReturnEntity ProcessCreditNote(string documentNumber, string returnInvoiceNo)
        {
            UgandaEFRISReturnEntity ugandaEFRISReturnEntity = new UgandaEFRISReturnEntity();
            ugandaEFRISReturnEntity.IsSuccess = false;
            ugandaEFRISReturnEntity.ErrorMessage = "Credit Notes Transaction Failed.";
            try
            {
                UgandaEFRISTransactionCommonEntity ugandaEFRISTransactionCommonEntity = new UgandaEFRISTransactionCommonEntity();
                // A null result is replaced by an empty entity. The checks below then see
                // IsCRApproved false and a null reference, which gives the no-credit-request
                // message.
                ugandaEFRISTransactionCommonEntity = GetCustomerInvoiceDetails(returnInvoiceNo,true) ?? new UgandaEFRISTransactionCommonEntity();
                // CNDocNo carries this credit note's number into SendToHQ's Creditnote case, which
                // stores it as CNNumber.
                ugandaEFRISTransactionCommonEntity.CNDocNo = documentNumber;
                if (ugandaEFRISTransactionCommonEntity != null && ugandaEFRISTransactionCommonEntity.IsCRApproved)
                {
                    ugandaEFRISReturnEntity = InvoiceDetailsInquiry(documentNumber, UgandaEFRISTransactionType.Creditnote, ugandaEFRISTransactionCommonEntity);
                }
                else if (string.IsNullOrWhiteSpace(ugandaEFRISTransactionCommonEntity.CRReferenceNo))
                {
                    ugandaEFRISReturnEntity.IsSuccess = false;
                    ugandaEFRISReturnEntity.ErrorMessage = "Uganda EFRIS Document Processing is Activated, So Please First Create the Credit Request, Then Process the Credit Note.";
                }
                else
                {
                    ugandaEFRISReturnEntity.IsSuccess = false;
                    ugandaEFRISReturnEntity.ErrorMessage = "Your Credit Request is not Approved. Please wait for the Approval.";
                }
            }
            catch (Exception ex)
            {
                ugandaEFRISReturnEntity.IsSuccess = false;
                ugandaEFRISReturnEntity.ErrorMessage = ex.Message;
                // The rethrow means the caller receives the exception, not the message set just
                // above.
                throw;
            }
            return ugandaEFRISReturnEntity;
        }
        /// <summary>
        /// Checks whether the credit request for documentNumber has been approved. If it has not,
        /// the method asks the service through CreditNoteInquiry, using the stored reference, the
        /// recall id and SystemDatetime as the search date; SendToHQ stores an approving reply. If
        /// it is already approved, the method reports success without sending anything.
        /// </summary>
        private UgandaEFRISReturnEntity ProcessCreditInquiry(string documentNumber)
        {
            UgandaEFRISTransactionCommonEntity ugandaEFRISTransactionCommonEntity = new UgandaEFRISTransactionCommonEntity();

            UgandaEFRISReturnEntity ugandaEFRISReturnEntity = new UgandaEFRISReturnEntity();
            ugandaEFRISReturnEntity.IsSuccess = false;
            ugandaEFRISReturnEntity.ErrorMessage = "Credit Inquiry Transaction Failed.";
            try
            {
                // A null result from the default context makes the next line throw, and the catch
                // rethrows the exception.
                ugandaEFRISTransactionCommonEntity = GetCustomerInvoiceDetails(documentNumber,true);

                if (ugandaEFRISTransactionCommonEntity.IsCRApproved == false)
                {
                    ugandaEFRISReturnEntity = CreditNoteInquiry(ugandaEFRISTransactionCommonEntity.CRReferenceNo, ugandaEFRISTransactionCommonEntity.CreditRequestRecallId, ugandaEFRISTransactionCommonEntity.SystemDatetime, documentNumber, UgandaEFRISTransactionType.CreditInquiry, ugandaEFRISTransactionCommonEntity);
                }
                else
                {
                    // Success here means nothing is left to check; the message tells the caller
                    // the request was already approved.
                    ugandaEFRISReturnEntity.IsSuccess = true;
                    ugandaEFRISReturnEntity.ErrorMessage = "Credit Request is Already Approved.";
                }
            }

            catch (Exception ex)
            {
                ugandaEFRISReturnEntity.IsSuccess = false;
                ugandaEFRISReturnEntity.ErrorMessage = ex.Message;
                throw;
            }

            return ugandaEFRISReturnEntity;
        }

        /// <summary>
        /// Stores one request/reply pair and the identifiers taken from it through
        /// InsertEFDInvoiceDocUgandaData, on whichever connection the instance uses. It rethrows
        /// every failure, so SendToHQ reports a failed insert as a failed transaction. RowUpdated
        /// is local time at the moment of the call.
        /// </summary>
        public void InsertInvoiceDetails(string InvDocID, int transactionType, string RequestData, string ResponseData, string InvoiceNo, string InvoiceId, string AntifakeCode, string qrCode, int PalladiumTransactionType, string CRNumber, string CNNumber, string CRReferenceNo, string CRInvoiceNo, bool IsCRApproved, string strRequest)
        {
            try
            {
                if (IsUseDefaultDatabaseConnection)
                {
                    _dBContext.ProcedureName = "InsertEFDInvoiceDocUgandaData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvDocID", InvDocID);
                    _dBContext.AddParameters("TransactionType", transactionType);
                    // On this path a null request, response or QR value is sent as DBNull; the
                    // other arguments go as given.
                    _dBContext.AddParameters("RequestData", RequestData ?? System.DBNull.Value as object);
                    _dBContext.AddParameters("ResponseData", ResponseData ?? System.DBNull.Value as object);
                    _dBContext.AddParameters("QRCode", qrCode ?? System.DBNull.Value as object);
                    _dBContext.AddParameters("InvoiceNo", InvoiceNo);
                    _dBContext.AddParameters("AntifakeCode", AntifakeCode);
                    _dBContext.AddParameters("InvoiceId", InvoiceId);
                    _dBContext.AddParameters("RowUpdated", DateTime.Now);
                    _dBContext.AddParameters("PalladiumTransactionType", PalladiumTransactionType);
                    _dBContext.AddParameters("CRNumber", CRNumber);
                    _dBContext.AddParameters("CNNumber", CNNumber);
                    _dBContext.AddParameters("CRReferenceNo", CRReferenceNo);
                    _dBContext.AddParameters("CRInvoiceNo", CRInvoiceNo);
                    _dBContext.AddParameters("IsCRApproved", IsCRApproved);
                    _dBContext.AddParameters("Request", strRequest);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    _dBContext.ClearParameters();
                }
                else
                {
                    // On the raw path each parameter is typed explicitly: VarChar for the invoice
                    // texts and NVarChar for the credit-request fields. No length is given, so the
                    // provider infers each size from the value.
                    SqlCommand cmd = new SqlCommand()
                    {
                        Connection = conn,
                        Transaction = trans,
                        CommandTimeout = 6000,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "InsertEFDInvoiceDocUgandaData",
                    };
                    cmd.Parameters.Add("@InvDocID", System.Data.SqlDbType.VarChar).Value = InvDocID;
                    cmd.Parameters.Add("@TransactionType", System.Data.SqlDbType.Int).Value = transactionType;
                    cmd.Parameters.Add("@RequestData", System.Data.SqlDbType.VarChar).Value = RequestData;
                    cmd.Parameters.Add("@ResponseData", System.Data.SqlDbType.VarChar).Value = ResponseData;
                    cmd.Parameters.Add("@QRCode", System.Data.SqlDbType.VarChar).Value = qrCode;
                    cmd.Parameters.Add("@InvoiceNo", System.Data.SqlDbType.VarChar).Value = InvoiceNo;
                    cmd.Parameters.Add("@AntifakeCode", System.Data.SqlDbType.VarChar).Value = AntifakeCode;
                    cmd.Parameters.Add("@InvoiceId", System.Data.SqlDbType.VarChar).Value = InvoiceId;
                    cmd.Parameters.Add("@RowUpdated", System.Data.SqlDbType.DateTime).Value = DateTime.Now;
                    cmd.Parameters.Add("@PalladiumTransactionType", System.Data.SqlDbType.Int).Value = PalladiumTransactionType;
                    cmd.Parameters.Add("@CRNumber", System.Data.SqlDbType.NVarChar).Value = CRNumber;
                    cmd.Parameters.Add("@CNNumber", System.Data.SqlDbType.NVarChar).Value = CNNumber;
                    cmd.Parameters.Add("@CRReferenceNo", System.Data.SqlDbType.NVarChar).Value = CRReferenceNo;
                    cmd.Parameters.Add("@CRInvoiceNo", System.Data.SqlDbType.NVarChar).Value = CRInvoiceNo;
                    cmd.Parameters.Add("@IsCRApproved", System.Data.SqlDbType.Bit).Value = IsCRApproved;
                    cmd.Parameters.Add("@Request", System.Data.SqlDbType.NVarChar).Value = strRequest;
                    // The insert runs inside the caller's transaction and is kept only if the
                    // caller commits.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a credit application for credit request documentNumber against original invoice
        /// returnInvoiceNo. It reads the JSON request stored for the original invoice to reuse its
        /// order numbers, then reads the credit request lines. Goods and tax details are built with
        /// unrounded tax amounts and sums that always accumulate, then handed to
        /// CreateContentCreditNote. A partly discounted line goes out as one line flagged "1", with
        /// no separate discount line. Exceptions are caught and returned as the message.
        /// </summary>
        private UgandaEFRISReturnEntity ProcessCreditRequest(string documentNumber, string returnInvoiceNo)
        {
            UgandaEFRISReturnEntity ugandaEFRISReturnEntity = new UgandaEFRISReturnEntity();
            ugandaEFRISReturnEntity.IsSuccess = false;
            ugandaEFRISReturnEntity.ErrorMessage = "Credit Request Transaction Failed.";
            // Without the original invoice there is no stored request to match, so the method
            // returns before it touches the database.
            if (string.IsNullOrWhiteSpace(returnInvoiceNo))
            {
                ugandaEFRISReturnEntity.ErrorMessage = "Uganda EFRIS Document Processing is Activated, You cannot Process Credit Request without Sales Invoice Document.";
                return ugandaEFRISReturnEntity;
            }
            try
            {
                decimal SumTaxAmt = 0, SumNetAmt = 0, SumGrossAmt = 0;

                string unitOfMeasureStr = string.Empty;
                decimal quantityStr = 0;
                decimal unitPrice = 0;
                string item = string.Empty;
                decimal TaxAmount = 0, grossAmount = 0;
                string taxRateName = string.Empty, taxCategory = string.Empty, taxCategoryCode = string.Empty, itemCode = string.Empty;
                decimal TaxRateOld = 0, priceExc = 0, taxAmountold = 0;
                decimal discPerc = 0, Disc = 0;
                decimal orderNo = 0;
                List<Item> goods = new List<Item>();
                List<taxDetails> taxDetails = new List<taxDetails>();
                buyerDetails bDetails = new buyerDetails();
                UgandaEFRISTransactionCommonEntity CustomerInvoiceDetails = new UgandaEFRISTransactionCommonEntity();
                // INDocNo is the key under which SendToHQ's CreditRequest case stores the reply;
                // CRDocNo keeps the credit request's number on the same object.
                CustomerInvoiceDetails = GetCustomerInvoiceDetails(returnInvoiceNo);
                CustomerInvoiceDetails.INDocNo = returnInvoiceNo;
                CustomerInvoiceDetails.CRDocNo = documentNumber;
                //Sales Receipt  Casesale
                if (CustomerInvoiceDetails.CustomerVATNo == "" && CustomerInvoiceDetails.RefrenceOrNIN == "")
                {
                    // These buyer checks mirror the sales path and use the original invoice's
                    // customer.
                    bDetails.buyerType = "1";
                    bDetails.buyerBusinessName = "Cash";
                    bDetails.buyerLegalName = "Cash";
                }
                //B2B without Reference Number
                if (CustomerInvoiceDetails.CustomerVATNo != "" && CustomerInvoiceDetails.RefrenceOrNIN == "")
                {
                    bDetails.buyerType = "1";
                    bDetails.buyerLegalName = CustomerInvoiceDetails.CustomerName;
                    bDetails.buyerBusinessName = CustomerInvoiceDetails.CustomerName;
                    bDetails.buyerTin = CustomerInvoiceDetails.CustomerVATNo;
                }
                //B2G 
                if (CustomerInvoiceDetails.RefrenceOrNIN != "")
                {
                    bDetails.buyerType = "0";
                    bDetails.buyerLegalName = CustomerInvoiceDetails.CustomerName;
                    bDetails.buyerBusinessName = CustomerInvoiceDetails.CustomerName;
                    bDetails.buyerNinBrn = CustomerInvoiceDetails.RefrenceOrNIN;
                    bDetails.buyerTin = CustomerInvoiceDetails.CustomerVATNo;
                }
                // Keyed by InvDocID. Add throws if the procedure returns the same id twice, and
                // the indexer below throws KeyNotFoundException when no row matches
                // returnInvoiceNo.
                Dictionary<string, string> dicInvDocRequest = new Dictionary<string, string>();
                try
                {
                    if (IsUseDefaultDatabaseConnection)
                    {
                        _dBContext.ProcedureName = "GetEFDInvoiceDocUganda";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvDocID", returnInvoiceNo);
                        var datainv = _dBContext.ExecWithStoreProcedure<InvoiceDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        _dBContext.ClearParameters();
                        foreach (var item1 in datainv)
                        {
                            dicInvDocRequest.Add(item1.InvDocID, item1.Request);
                        }
                        // The stored Request is read in the invoice payload shape that
                        // CreateContent sends. A null goodsDetails makes the List constructor
                        // throw ArgumentNullException.
                        List<Item> lstGoodsDetails = new List<Item>(JsonConvert.DeserializeObject<ContentObject1>(dicInvDocRequest[returnInvoiceNo]).goodsDetails);


                        _dBContext.ProcedureName = "GetCreditRequestDocData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentNumber", documentNumber);
                        var SalesInvoicedata = _dBContext.ExecWithStoreProcedure<InvoiceDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        _dBContext.ClearParameters();
                        // One credit line becomes one goods entry and one tax detail; nothing is
                        // added for discounts.
                        foreach (var item2 in SalesInvoicedata)
                        {
                            TaxRateOld = 0;
                            taxCategoryCode = string.Empty;
                            Item item3 = new Item();
                            taxDetails item4 = new taxDetails();
                            itemCode = item2.PartNumber;
                            item = item2.PartDesc;
                            quantityStr = item2.Qty;
                            unitOfMeasureStr = item2.Unit;
                            unitPrice = item2.PriceEaInc;
                            grossAmount = item2.LineTotInc;
                            priceExc = item2.PriceEaExc;
                            TaxAmount = item2.LineTaxAmt;
                            taxCategoryCode = item2.TaxCode;
                            TaxRateOld = item2.TaxRate;
                            discPerc = item2.LineDiscPerc;
                            string URACategoryCode = item2.URACategoryCode;
                            Disc = item2.LineDiscAmt;
                            // LineNo is read here, but the order number finally sent comes from
                            // the match against the original invoice further down.
                            orderNo = item2.LineNo;
                            item3.itemCode = itemCode;
                            item3.item = item;
                            item3.orderNumber = (orderNo - 1).ToString();
                            item3.unitPrice = unitPrice.ToString();
                            string strInvoice = documentNumber.Substring(0, 3);
                            item3.itemCode = itemCode;
                            item3.item = item;
                            item3.unitPrice = unitPrice.ToString();
                            strInvoice = documentNumber.Substring(0, 3);
                            // A partly discounted credit line keeps its rounded gross as total and
                            // its full LineTaxAmt as tax; no discount is subtracted.
                            if (discPerc.ToString() != "0.0000" && discPerc.ToString() != "100.0000")
                            {
                                item3.discountTotal = Disc.ToString();
                                item3.discountFlag = "1";
                                item3.item = item;
                                item3.qty = quantityStr.ToString();
                                item3.unitPrice = unitPrice.ToString();
                                item3.total = (Math.Round(grossAmount,2)).ToString();
                                item3.unitOfMeasure = unitOfMeasureStr;
                                item3.goodsCategoryId = URACategoryCode;
                                item3.goodsCategoryName = "";
                                item3.deemedFlag = "2";
                                item3.exciseFlag = "2";
                                item3.itemCode = itemCode;
                                decimal rateSingle = Disc / quantityStr;
                                decimal tax = (rateSingle / 1.18m);
                                decimal TaxAmt = (rateSingle - tax) * quantityStr;
                                taxAmountold = TaxAmt * -1 + TaxAmount;
                                item3.tax = Math.Round(TaxAmount, 2).ToString();
                                if (taxCategoryCode == "02")
                                {
                                    item3.taxRate = "0";
                                    item4.taxRate = "0";
                                    taxRateName = "Zero Rated";
                                    taxCategory = taxCategoryCode;
                                }
                                else if (taxCategoryCode == "03")
                                {
                                    item3.taxRate = "-";
                                    item4.taxRate = "-";
                                    taxRateName = "Exempt";
                                    taxCategory = taxCategoryCode;
                                }
                                else if (taxCategoryCode == "01")
                                {
                                    item3.taxRate = TaxRateOld.ToString();
                                    item4.taxRate = TaxRateOld.ToString();
                                    taxRateName = "Standard";
                                    taxCategory = taxCategoryCode;
                                }
                                else
                                {
                                    ugandaEFRISReturnEntity.IsSuccess = false;
                                    ugandaEFRISReturnEntity.ErrorMessage = "Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.";
                                    return ugandaEFRISReturnEntity;
                                }
                            }
                            if (discPerc.ToString() == "0.0000" || discPerc.ToString() == "100.0000")
                            {
                                item3.tax = Math.Round(TaxAmount, 2).ToString();
                                item3.discountTotal = "";
                                item3.discountFlag = "2";
                                item3.item = item;
                                item3.qty = quantityStr.ToString();
                                item3.unitPrice = unitPrice.ToString();
                                item3.total = Math.Round(grossAmount, 2).ToString();
                                item3.unitOfMeasure = unitOfMeasureStr;
                                item3.goodsCategoryId = URACategoryCode;
                                item3.goodsCategoryName = "";
                                item3.deemedFlag = "2";
                                item3.exciseFlag = "2";
                                item3.itemCode = itemCode;

                                if (taxCategoryCode == "02")
                                {
                                    item3.taxRate = "0";
                                    item4.taxRate = "0";
                                    taxRateName = "Zero Rated";
                                    taxCategory = taxCategoryCode;
                                }
                                else if (taxCategoryCode == "03")
                                {
                                    item3.taxRate = "-";
                                    item4.taxRate = "-";
                                    taxRateName = "Exempt";
                                    taxCategory = taxCategoryCode;
                                }
                                else if (taxCategoryCode == "01")
                                {
                                    item3.taxRate = TaxRateOld.ToString();
                                    item4.taxRate = TaxRateOld.ToString();
                                    taxRateName = "Standard";
                                    taxCategory = taxCategoryCode;
                                }
                                else
                                {
                                    ugandaEFRISReturnEntity.IsSuccess = false;
                                    ugandaEFRISReturnEntity.ErrorMessage = "Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.";
                                    return ugandaEFRISReturnEntity;
                                }
                            }
                            // The order number is the one the original invoice sent for the first
                            // line with the same item text, item code and discountFlag, or null
                            // when none matches. For example, a credit line for item A flagged "1"
                            // takes "0" if A was the first, discounted line of the invoice.
                            item3.orderNumber = lstGoodsDetails.Where(x => x.item == item3.item && x.itemCode == item3.itemCode && x.discountFlag == item3.discountFlag).Select(x => x.orderNumber).FirstOrDefault();
                            goods.Add(item3);
                            // Category and names are set for every line here, whatever invoiceKind
                            // is.
                            item4.taxCategoryCode = taxCategory;
                            item4.taxRateName = taxRateName;
                            item4.taxCategory = taxRateName;
                            // Tax-detail amounts stay unrounded, and net is gross minus tax: 590
                            // and 90 give 500.
                            item4.grossAmount = grossAmount.ToString();
                            item4.taxAmount = TaxAmount.ToString();
                            item4.netAmount = (grossAmount - TaxAmount).ToString();
                            taxDetails.Add(item4);
                            // All three sums accumulate for every line; CreateContentCreditNote
                            // rounds them and sends them as the summary figures.
                            SumTaxAmt += decimal.Parse(item4.taxAmount);
                            SumNetAmt += decimal.Parse(item4.netAmount);
                            SumGrossAmt += decimal.Parse(item4.grossAmount);
                        }
                    }
                    else
                    {
                        // On the caller's connection, the stored request is read and its reader
                        // closed before the credit lines are read. A connection runs one open
                        // reader at a time unless multiple active result sets are enabled.
                        var cmd = new SqlCommand()
                        {
                            Connection = conn,
                            Transaction = trans,
                            CommandTimeout = 6000,
                            CommandType = CommandType.StoredProcedure,
                            CommandText = "GetEFDInvoiceDocUganda",
                        };
                        cmd.Parameters.Add("InvDocID", System.Data.SqlDbType.VarChar).Value = returnInvoiceNo;
                        var reader1 = cmd.ExecuteReader();
                        while (reader1.Read())
                        {
                            dicInvDocRequest.Add(reader1["InvDocID"].ToString(), reader1["Request"].ToString());
                        }
                        reader1.Close();
                        List<Item> lstGoodsDetails = new List<Item>(JsonConvert.DeserializeObject<ContentObject1>(dicInvDocRequest[returnInvoiceNo]).goodsDetails);
                        var cmdCr = new SqlCommand()
                        {
                            Connection = conn,
                            Transaction = trans,
                            CommandTimeout = 6000,
                            CommandType = CommandType.StoredProcedure,
                            CommandText = "GetCreditRequestDocData",
                        };
                        cmdCr.Parameters.Add("DocumentNumber", System.Data.SqlDbType.VarChar).Value = documentNumber;
                        // This reader is closed in finally, including on the early returns for bad
                        // tax codes.
                        var reader = cmdCr.ExecuteReader();
                        try
                        {
                        while (reader.Read())
                        {
                            TaxRateOld = 0;
                            taxCategoryCode = string.Empty;
                            Item item3 = new Item();
                            taxDetails item4 = new taxDetails();
                            itemCode = reader["PartNumber"].ToString();
                            item = reader["PartDesc"].ToString();
                            quantityStr = decimal.Parse(reader["Qty"].ToString());
                            unitOfMeasureStr = reader["Unit"].ToString().ToString();
                            unitPrice = decimal.Parse(reader["PriceEaInc"].ToString());
                            grossAmount = decimal.Parse(reader["LineTotInc"].ToString());
                            priceExc = decimal.Parse(reader["PriceEaExc"].ToString());
                            decimal decLineTotExc = decimal.Parse(reader["LineTotExc"].ToString());
                            TaxAmount = decimal.Parse(reader["LineTaxAmt"].ToString());
                            discPerc = decimal.Parse(reader["LineDiscPerc"].ToString());
                            decLineTotExc = decimal.Parse(reader["LineTotExc"].ToString());
                            taxCategoryCode = reader["TaxCode"].ToString();
                            // A null TaxRate counts as 0.
                            TaxRateOld = reader["TaxRate"] != DBNull.Value ? decimal.Parse(reader["TaxRate"].ToString()) : 0;
                            Disc = decimal.Parse(reader["LineDiscAmt"].ToString());
                            orderNo = decimal.Parse(reader["LineNo"].ToString());
                            string URACategoryCode = reader["URACategoryCode"].ToString();
                            item3.itemCode = itemCode;
                            item3.item = item;
                            item3.unitPrice = unitPrice.ToString();
                            string strInvoice = documentNumber.Substring(0, 3);
                            if (discPerc.ToString() != "0.0000" && discPerc.ToString() != "100.0000")
                            {
                                item3.discountTotal = Disc.ToString();
                                item3.discountFlag = "1";
                                item3.item = item;
                                item3.qty = quantityStr.ToString();
                                item3.unitPrice = unitPrice.ToString();
                                item3.total = (Math.Round(grossAmount,2)).ToString();
                                item3.unitOfMeasure = unitOfMeasureStr;
                                item3.goodsCategoryId = URACategoryCode;
                                item3.goodsCategoryName = "";
                                item3.deemedFlag = "2";
                                item3.exciseFlag = "2";
                                item3.itemCode = itemCode;
                                decimal rateSingle = Disc / quantityStr;
                                decimal tax = (rateSingle / 1.18m);
                                decimal TaxAmt = (rateSingle - tax) * quantityStr;
                                taxAmountold = TaxAmt * -1 + TaxAmount;
                                item3.tax = Math.Round(TaxAmount, 2).ToString();
                                if (taxCategoryCode == "02")
                                {
                                    item3.taxRate = "0";
                                    item4.taxRate = "0";
                                    taxRateName = "Zero Rated";
                                    taxCategory = taxCategoryCode;
                                }
                                else if (taxCategoryCode == "03")
                                {
                                    item3.taxRate = "-";
                                    item4.taxRate = "-";
                                    taxRateName = "Exempt";
                                    taxCategory = taxCategoryCode;
                                }
                                else if (taxCategoryCode == "01")
                                {
                                    item3.taxRate = TaxRateOld.ToString();
                                    item4.taxRate = TaxRateOld.ToString();
                                    taxRateName = "Standard";
                                    taxCategory = taxCategoryCode;
                                }
                                else
                                {
                                    ugandaEFRISReturnEntity.IsSuccess = false;
                                    ugandaEFRISReturnEntity.ErrorMessage = "Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.";
                                    return ugandaEFRISReturnEntity;
                                }
                            }
                            if (discPerc.ToString() == "0.0000" || discPerc.ToString() == "100.0000")
                            {
                                item3.tax = Math.Round(TaxAmount, 2).ToString();
                                item3.discountTotal = "";
                                item3.discountFlag = "2";
                                item3.item = item;
                                item3.qty = quantityStr.ToString();
                                item3.unitPrice = unitPrice.ToString();
                                item3.total = Math.Round(grossAmount, 2).ToString();
                                item3.unitOfMeasure = unitOfMeasureStr;
                                item3.goodsCategoryId = URACategoryCode;
                                item3.goodsCategoryName = "";
                                item3.deemedFlag = "2";
                                item3.exciseFlag = "2";
                                item3.itemCode = itemCode;
                                if (taxCategoryCode == "02")
                                {
                                    item3.taxRate = "0";
                                    item4.taxRate = "0";
                                    taxRateName = "Zero Rated";
                                    taxCategory = taxCategoryCode;
                                }
                                else if (taxCategoryCode == "03")
                                {
                                    item3.taxRate = "-";
                                    item4.taxRate = "-";
                                    taxRateName = "Exempt";
                                    taxCategory = taxCategoryCode;
                                }
                                else if (taxCategoryCode == "01")
                                {
                                    item3.taxRate = TaxRateOld.ToString();
                                    item4.taxRate = TaxRateOld.ToString();
                                    taxRateName = "Standard";
                                    taxCategory = taxCategoryCode;
                                }
                                else
                                {
                                    ugandaEFRISReturnEntity.IsSuccess = false;
                                    ugandaEFRISReturnEntity.ErrorMessage = "Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.";
                                    return ugandaEFRISReturnEntity;
                                }
                            }
                            item3.orderNumber = lstGoodsDetails.Where(x => x.item == item3.item && x.itemCode == item3.itemCode && x.discountFlag == item3.discountFlag).Select(x => x.orderNumber).FirstOrDefault();
                            goods.Add(item3);
                            item4.taxCategoryCode = taxCategory;
                            item4.taxRateName = taxRateName;
                            item4.taxCategory = taxRateName;
                            item4.grossAmount = grossAmount.ToString();
                            item4.taxAmount = TaxAmount.ToString();
                            item4.netAmount = (grossAmount - TaxAmount).ToString();
                            taxDetails.Add(item4);
                            SumTaxAmt += decimal.Parse(item4.taxAmount);
                            SumNetAmt += decimal.Parse(item4.netAmount);
                            SumGrossAmt += decimal.Parse(item4.grossAmount);
                        }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                    // The original invoice's CreditRequestRecallId names the invoice that the
                    // credit note points back to, and documentNumber becomes the seller reference.
                    ugandaEFRISReturnEntity = CreateContentCreditNote(goods, documentNumber, CustomerInvoiceDetails.CreditRequestRecallId, taxDetails, bDetails, CustomerInvoiceDetails.UserName, SumGrossAmt, SumTaxAmt, SumNetAmt, CustomerInvoiceDetails);
                }
                catch (Exception ex)
                {
                    // Failures while building or sending end here as the message; this method does
                    // not rethrow.
                    ugandaEFRISReturnEntity.IsSuccess = false;
                    ugandaEFRISReturnEntity.ErrorMessage = ex.Message;
                }
            }
            catch (Exception ex)
            {
                ugandaEFRISReturnEntity.IsSuccess = false;
                ugandaEFRISReturnEntity.ErrorMessage = ex.Message;
            }
            return ugandaEFRISReturnEntity;
        }
    }
}
