/*
 * Writes point-of-sale invoice data through stored procedures on the shared _dBContext: the
 * invoice header and its tracing link, drawer session totals and rows, queued SMS messages, and
 * the offline invoice, order/quote, customer and receipt sync records. InsertInvoiceHeaderRecord
 * builds the header parameters from a SalesHelperEntity and converts foreign-currency amounts. On
 * a duplicate-key error it finds an unused document number, calls itself again, then calls
 * UpdateInvoiceTracing. InsertSplitPayments turns the tenders into rows in _invoiceDocSplitPmtList
 * and returns their net cash through an out parameter. Every database call follows the same order
 * on the shared context: set ProcedureName, CreateParameters, AddParameters, then execute. Because
 * of that, the steps for one procedure must not be mixed with another's.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using System.Web;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.PointOfSale;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using Settings = NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService : BaseService
    {
        /// <summary>
        /// Builds and runs InsertInvoiceHeader for one sale. Null strings become empty strings, and
        /// unset dates fall back to the current time or the session date. On SQL error 2627 the
        /// method searches for a free document number, retries itself with it, then updates the
        /// invoice tracing. Any other error is thrown on. isInvoiceConvert is only passed along to
        /// the retry.
        /// </summary>
        private void InsertInvoiceHeaderRecord(SalesHelperEntity salesHelperEntity, InvEntry invEntries, long jourIDGL, bool isInvoiceConvert, bool isTerminal)
        {
            try
            {
                // The entity's Reference is used only when IsReference is set and the text is
                // non-empty; otherwise the drawer name is used. For example, IsReference true with
                // Reference "" gives PL_POSDrawerName.
                var invReferenceRef = (salesHelperEntity.IsReference && !string.IsNullOrEmpty(salesHelperEntity.Reference)) ? salesHelperEntity.Reference : salesHelperEntity.PL_POSDrawerName;
                var invNote = "";
                // The note always starts with the formatted change amount, so it is never empty.
                invNote = invNote + "CHANGE: " + salesHelperEntity.SplitPaymentChangeAmountFormatted;

                // AutoInv text goes on its own line under the change line, and only when present.
                if (!string.IsNullOrEmpty(salesHelperEntity.AutoInv))
                {
                    invNote += Environment.NewLine;
                    invNote += salesHelperEntity.AutoInv;
                }
                // Notes keeps only its first 500 characters; a 520-character note loses its last
                // 20, which may fall inside the AutoInv text.
                if (invNote.Length > 500)
                {
                    invNote = invNote.Substring(0, 500);
                }


                // From here to the execute call, the parameters are collected on the shared
                // context, so the procedure name is set first and nothing else may use the context
                // until it runs.
                _dBContext.ProcedureName = "InsertInvoiceHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("FixDocNumber", salesHelperEntity.IsFixDocNumber);
                _dBContext.AddParameters("InvDocID", salesHelperEntity.DocumentNumber);
                _dBContext.AddParameters("InvTrackID", invEntries.InvTrackingID);
                _dBContext.AddParameters("JourID", jourIDGL);
                // DateTime.MinValue marks an unset date. SystemDate then falls back to the current
                // local time, while JournalDate and Required fall back to the session date in
                // Settings.mSysVariables.
                _dBContext.AddParameters("SystemDate",
                    salesHelperEntity.SystemDate != DateTime.MinValue
                        ? (object)salesHelperEntity.SystemDate
                        : DateTime.Now);
                _dBContext.AddParameters("JournalDate",
                    salesHelperEntity.JournalDate != DateTime.MinValue
                        ? (object)salesHelperEntity.JournalDate
                        : Settings.mSysVariables.dteSessionDate);
                _dBContext.AddParameters("Required",
                    salesHelperEntity.Required != DateTime.MinValue
                        ? salesHelperEntity.Required
                        : Settings.mSysVariables.dteSessionDate);
                _dBContext.AddParameters("UserName", salesHelperEntity.UserName);
                _dBContext.AddParameters("CustName", salesHelperEntity.CustName);
                _dBContext.AddParameters("SoldTo", (salesHelperEntity.SoldTo == null ? string.Empty : salesHelperEntity.SoldTo));
                _dBContext.AddParameters("ShipTo", (salesHelperEntity.ShipTo == null ? string.Empty : salesHelperEntity.ShipTo));
                _dBContext.AddParameters("Reference", (invReferenceRef == null ? string.Empty : invReferenceRef));
                _dBContext.AddParameters("DiscountPercentage", salesHelperEntity.DiscountPercentage);

                // Home-currency sale: the amounts are passed unchanged.
                if (!salesHelperEntity.IsForeign)
                {
                    _dBContext.AddParameters("SubTotal", salesHelperEntity.SubTotal);
                    _dBContext.AddParameters("DiscountAmount", salesHelperEntity.DiscountAmount);
                    _dBContext.AddParameters("VAT", salesHelperEntity.VAT);
                    _dBContext.AddParameters("Total", salesHelperEntity.Total);
                    _dBContext.AddParameters("DeliveryCost", salesHelperEntity.DeliveryCost);
                }
                else
                {
                    // Foreign sale: the main amount columns get values multiplied by ExchangeValue
                    // and rounded to two places, and the unconverted values go to the F columns
                    // further down. For example, SubTotal 100 at ExchangeValue 1.5 is stored as
                    // 150.00 in SubTotal and 100 in SubTotalF.
                    var subTotal = salesHelperEntity.SubTotal * salesHelperEntity.ExchangeValue;
                    var discount = salesHelperEntity.DiscountAmount * salesHelperEntity.ExchangeValue;
                    var vat = salesHelperEntity.VAT * salesHelperEntity.ExchangeValue;
                    var total = subTotal + discount + vat;
                    var delCost = salesHelperEntity.DeliveryCost * salesHelperEntity.ExchangeValue;
                    _dBContext.AddParameters("SubTotal", Math.Round(subTotal, 2));
                    _dBContext.AddParameters("DiscountAmount", Math.Round(discount, 2));
                    _dBContext.AddParameters("VAT", Math.Round(vat, 2));
                    _dBContext.AddParameters("Total", total);
                    _dBContext.AddParameters("DeliveryCost", Math.Round(delCost, 2));
                }
                // An invoice made from a sales order carries that order's number; any other
                // invoice sends a null OrdDocID.
                if (salesHelperEntity.IsSoToInvoice)
                {
                    _dBContext.AddParameters("IsFromSO", true);
                    _dBContext.AddParameters("OrdDocID", salesHelperEntity.ExistingSoNumber);
                }
                else
                {
                    _dBContext.AddParameters("IsFromSO", false);
                    _dBContext.AddParameters("OrdDocID", DBNull.Value);
                }
                _dBContext.AddParameters("Notes", invNote);
                // PaidBy takes the selected payment index, while PaidByString below is always the
                // fixed text "Split Payment".
                _dBContext.AddParameters("PaidBy", salesHelperEntity.SelectedPaymentIndex);
                _dBContext.AddParameters("Account", DBNull.Value);
                // A null or empty sales person is sent as database null, not as an empty string.
                _dBContext.AddParameters("SalesName",
                    !string.IsNullOrEmpty(salesHelperEntity.SelectedSalesPerson)
                        ? (object)salesHelperEntity.SelectedSalesPerson
                        : DBNull.Value);
                _dBContext.AddParameters("AddInfo", (salesHelperEntity.AdditionalInfo == null ? string.Empty : salesHelperEntity.AdditionalInfo));

                // Home sales store the home currency code, zero foreign amounts and an exchange
                // rate of 1. Foreign sales store the customer currency, the unconverted amounts
                // and the rate used above.
                if (!salesHelperEntity.IsForeign)
                {
                    _dBContext.AddParameters("Currency", salesHelperEntity.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("SubTotalF", 0);
                    _dBContext.AddParameters("DiscountAmountF", 0);
                    _dBContext.AddParameters("VATF", 0);
                    _dBContext.AddParameters("TotalF", 0);
                    _dBContext.AddParameters("Exchange", 1);
                    _dBContext.AddParameters("DeliveryCostF", 0);
                }
                else
                {
                    _dBContext.AddParameters("Currency", salesHelperEntity.CustomerCurrencyCode);
                    _dBContext.AddParameters("SubTotalF", salesHelperEntity.SubTotal);
                    _dBContext.AddParameters("DiscountAmountF", salesHelperEntity.DiscountAmount);
                    _dBContext.AddParameters("VATF", salesHelperEntity.VAT);
                    _dBContext.AddParameters("TotalF", salesHelperEntity.Total);
                    _dBContext.AddParameters("Exchange", salesHelperEntity.ExchangeValue);
                    _dBContext.AddParameters("DeliveryCostF", salesHelperEntity.DeliveryCost);
                }

                _dBContext.AddParameters("IsForeign", salesHelperEntity.IsForeign);
                _dBContext.AddParameters("Term", (salesHelperEntity.Term == null ? string.Empty : salesHelperEntity.Term));
                // Dept is null when it has no value, is 0, or departments are switched off in
                // PL_DepartmentsEnabled; only otherwise is the number passed.
                if (salesHelperEntity.Dept == 0 || !salesHelperEntity.Dept.HasValue || salesHelperEntity.PL_DepartmentsEnabled == false)
                    _dBContext.AddParameters("Dept", DBNull.Value);
                else
                    _dBContext.AddParameters("Dept", salesHelperEntity.Dept);
                // Custom fields 1 to 12 and the formatted totals are sent as empty strings when
                // null. DeliveryCostFormatted is the exception and is sent as null.
                _dBContext.AddParameters("Field1", (salesHelperEntity.Field1 == null ? string.Empty : salesHelperEntity.Field1));
                _dBContext.AddParameters("Field2", (salesHelperEntity.Field2 == null ? string.Empty : salesHelperEntity.Field2));
                _dBContext.AddParameters("Field3", (salesHelperEntity.Field3 == null ? string.Empty : salesHelperEntity.Field3));
                _dBContext.AddParameters("Field4", (salesHelperEntity.Field4 == null ? string.Empty : salesHelperEntity.Field4));
                _dBContext.AddParameters("Field5", (salesHelperEntity.Field5 == null ? string.Empty : salesHelperEntity.Field5));
                _dBContext.AddParameters("Field6", (salesHelperEntity.Field6 == null ? string.Empty : salesHelperEntity.Field6));
                _dBContext.AddParameters("Field7", (salesHelperEntity.Field7 == null ? string.Empty : salesHelperEntity.Field7));
                _dBContext.AddParameters("Field8", (salesHelperEntity.Field8 == null ? string.Empty : salesHelperEntity.Field8));
                _dBContext.AddParameters("Field9", (salesHelperEntity.Field9 == null ? string.Empty : salesHelperEntity.Field9));
                _dBContext.AddParameters("Field10", (salesHelperEntity.Field10 == null ? string.Empty : salesHelperEntity.Field10));
                _dBContext.AddParameters("Field11", (salesHelperEntity.Field11 == null ? string.Empty : salesHelperEntity.Field11));
                _dBContext.AddParameters("Field12", (salesHelperEntity.Field12 == null ? string.Empty : salesHelperEntity.Field12));
                _dBContext.AddParameters("SubFormatted", (salesHelperEntity.SubFormatted == null ? string.Empty : salesHelperEntity.SubFormatted));
                _dBContext.AddParameters("DiscountFormatted", (salesHelperEntity.DiscountFormatted == null ? string.Empty : salesHelperEntity.DiscountFormatted));
                _dBContext.AddParameters("VATFormatted", (salesHelperEntity.VATFormatted == null ? string.Empty : salesHelperEntity.VATFormatted));
                _dBContext.AddParameters("TotalFormatted", (salesHelperEntity.TotalFormatted == null ? string.Empty : salesHelperEntity.TotalFormatted));
                _dBContext.AddParameters("DeliveryCostFormatted", salesHelperEntity.DeliveryCostFormatted ?? (object)DBNull.Value);
                // Unset Field13 and Field14 dates take the current time.
                _dBContext.AddParameters("Field13", salesHelperEntity.Field13 == DateTime.MinValue ? DateTime.Now : salesHelperEntity.Field13);
                _dBContext.AddParameters("Field14", salesHelperEntity.Field14 == DateTime.MinValue ? DateTime.Now : salesHelperEntity.Field14);
                _dBContext.AddParameters("OrdFQDocID", DBNull.Value);
                _dBContext.AddParameters("StatusTypeCode", DBNull.Value);
                // A null or empty credit note reason is sent as null.
                if (string.IsNullOrEmpty(salesHelperEntity.CNReason))
                {
                    _dBContext.AddParameters("CNReasonCode", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("CNReasonCode", salesHelperEntity.CNReason);
                }

                _dBContext.AddParameters("IsBookmark", false);
                _dBContext.AddParameters("PaidByString", "Split Payment");
                _dBContext.AddParameters("VATString", salesHelperEntity.VATNoText ?? string.Empty);
                _dBContext.AddParameters("DelMethodCode", DBNull.Value);
                _dBContext.AddParameters("TotalWeight", salesHelperEntity.TotalWeight);
                _dBContext.AddParameters("TotalVolWeight", salesHelperEntity.TotalVolWeight);
                // Every header inserted here is marked as a new document revision and tagged with
                // the POS source module.
                _dBContext.AddParameters("RevisionNumber", Settings.mEntEnums.PL_DocumentRevisionStatus.NewDocument);
                _dBContext.AddParameters("StoreNumber", DBNull.Value);
                _dBContext.AddParameters("EDI", DBNull.Value);
                _dBContext.AddParameters("IsFromWorkshop", false);
                _dBContext.AddParameters("DocumentSourceModules", (int)Palladium.Common.Enums.DocumentSourceModules.POS);
                _dBContext.AddParameters("LPO", salesHelperEntity.LPO);
                // Runs the procedure with all the parameters above. A failure here or in any
                // earlier step lands in the catch blocks below.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (SqlException sqlEx)
            {
                // 2627 is SQL Server's error number for a primary key or unique constraint
                // violation. Here it is handled as the document number already being in use.
                if (sqlEx.Number == 2627)
                {
                    var terminalId = GetTerminalId();

                    // Bounds the search for a free number; the counter drops by one for each
                    // number found taken. With NextInvoiceNumber 50 it starts at 1050, so the loop
                    // tries at most 1051 numbers.
                    var nextDocNumberRetriveCounter = salesHelperEntity.NextInvoiceNumber + 1000;

                    while (nextDocNumberRetriveCounter >= 0)
                    {
                        // All the next-number counters move up one step per pass before a new
                        // number is requested. They live on the entity, so the advanced values
                        // remain after the retry.
                        salesHelperEntity.NextInvoiceNumber = salesHelperEntity.NextInvoiceNumber + 1;
                        salesHelperEntity.NextSONumber = salesHelperEntity.NextSONumber + 1;
                        salesHelperEntity.NextLBNumber = salesHelperEntity.NextLBNumber + 1;
                        salesHelperEntity.NextQuoteNumber = salesHelperEntity.NextQuoteNumber + 1;
                        salesHelperEntity.NextCNNumber = salesHelperEntity.NextCNNumber + 1;
                        salesHelperEntity.NextCRNumber = salesHelperEntity.NextCRNumber + 1;

                        // Asks CommonFunctions for the next number from the advanced counters and
                        // this terminal. A null result leaves DocumentNumber unchanged for the
                        // check below.
                        var docNumTemp = CommonFunctions.GetNextDocNumber(salesHelperEntity, 0, 1, null, isTerminal, terminalId, false);

                        if (docNumTemp != null)
                        {
                            salesHelperEntity.DocumentNumber = Convert.ToString(docNumTemp[0]);
                        }

                        // Stops at the first number with no matching invoice document row.
                        if (DocumentNotExistsOnServer(salesHelperEntity.DocumentNumber))
                        {
                            break;
                        }
                        nextDocNumberRetriveCounter--;

                        salesHelperEntity.DocumentNumber = Convert.ToString(docNumTemp[0]);
                    }

                    // When the counter has run down, the search has ended without a free number,
                    // so no retry is made.
                    if (nextDocNumberRetriveCounter <= 0)
                    {
                        throw new Exception("Unable to retrive Unique document number");
                    }


                    // The retry runs the whole method with the new DocumentNumber, so another
                    // duplicate starts a fresh search. After it succeeds, the tracing row is set
                    // to the new number.
                    InsertInvoiceHeaderRecord(salesHelperEntity, invEntries, jourIDGL, isInvoiceConvert, isTerminal);
                    UpdateInvoiceTracing(salesHelperEntity, invEntries);
                }
                else
                {
                    // Errors other than a duplicate key leave the method without a retry.
                    throw sqlEx;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts invoice document rows whose strInvDocID equals documentNumber and returns true
        /// only when there are none. A number already saved once gives false.
        /// </summary>
        private bool DocumentNotExistsOnServer(string documentNumber)
        {
            var invoice = _dBContext.Repository<tblInvoiceDoc>().Table().Where(x => x.strInvDocID == documentNumber).Count();
            if (invoice == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs UpdateInvTracing with the entity's current DocumentNumber and the entry's tracking
        /// ID. Called after a renumbered header insert so the tracing matches the number actually
        /// saved.
        /// </summary>
        private void UpdateInvoiceTracing(SalesHelperEntity salesHelperEntity, InvEntry invEntries)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvTracing";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvDocID", salesHelperEntity.DocumentNumber);
                _dBContext.AddParameters("InvTrackID", invEntries.InvTrackingID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Queues an SMS as an unsent row: Sent is null, ServerID is empty, and it is marked
        /// neither processed nor a reply. Unlike the other calls here, it also calls Save on the
        /// context. Returns "Done" on success.
        /// </summary>
        public string SMSMessageInsert(string cellNumber, string message, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "SMSMessageInsert";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("CellNumber", cellNumber);
                _dBContext.AddParameters("Message", message);
                _dBContext.AddParameters("SentBy", userName);
                _dBContext.AddParameters("Sent", DBNull.Value);
                _dBContext.AddParameters("ServerID", string.Empty);
                _dBContext.AddParameters("IsProcessed", false);
                _dBContext.AddParameters("IsReply", false);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the serialized sale text as one parameter to InsertOfflineInvoiceData. There is
        /// no catch, so errors reach the caller directly; otherwise "Done" is returned.
        /// </summary>
        public string SaveOfflineInvoiceData(string salesHelper)
        {
            _dBContext.ProcedureName = "InsertOfflineInvoiceData";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("InsertOfflineInvoiceData", salesHelper);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());

            return "Done";
        }

        /// <summary>
        /// Same pattern for orders and quotes, with documentType passed alongside the text.
        /// </summary>
        public string SaveOfflineDocumentData(string salesHelper, int documentType)
        {

            _dBContext.ProcedureName = "InsertOfflineOrderAndQuoteData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("InvoiceData", salesHelper);
            _dBContext.AddParameters("DocumentType", documentType);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


            return "Done";
        }

        /// <summary>
        /// Reads every row returned by GetOfflineInvoiceDT into a list; the procedure gets no
        /// parameters, and an empty result gives an empty list.
        /// </summary>
        public List<OfflineInvoiceDTEntity> GetOfflineInvoiceData()
        {
            try
            {
                _dBContext.ProcedureName = "GetOfflineInvoiceDT";

                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<OfflineInvoiceDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads every row returned by GetOfflineOrderAndQuoteData into a list, with no parameters.
        /// </summary>
        public List<OfflineOrderAndQuoteDTEntity> GetOfflineOrderAndQuoteData()
        {
            try
            {
                _dBContext.ProcedureName = "GetOfflineOrderAndQuoteData";

                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<OfflineOrderAndQuoteDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first configuration row, or null when the procedure returns none.
        /// </summary>
        public TerminalServerConfiguration GetTerminalServerConfiguration()
        {
            try
            {
                _dBContext.ProcedureName = "GetTerminalServerConfiguration";

                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<TerminalServerConfiguration>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first value for the drawer session, or 0 when no row comes back. A session
        /// with no row therefore reads as a zero cash balance.
        /// </summary>
        public decimal GetPOSDrsCashBalanceByuidSessionID(string sessionID)
        {
            try
            {
                _dBContext.ProcedureName = "GetPOSDrsCashBalanceByuidSessionID";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SessionId", sessionID);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the sync status of one offline invoice row. There is no catch, so errors reach the
        /// caller.
        /// </summary>
        public string UpdateOfflineInvoiceDTSyncStatus(int status, int invoiceid)
        {

            _dBContext.ProcedureName = "UpdateOfflineInvoiceDTSyncStatus";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("Status", status);
            _dBContext.AddParameters("InvoiceId", invoiceid);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


            return "Done";
        }

        /// <summary>
        /// Sets the sync status of one offline order or quote row, by id, with no catch.
        /// </summary>
        public string UpdateOfflineOrderAndQuoteDTSyncStatus(int status, int id)
        {

            _dBContext.ProcedureName = "UpdateOfflineOrderAndQuoteDTSyncStatus";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("Status", status);
            _dBContext.AddParameters("Id", id);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


            return "Done";
        }

        /// <summary>
        /// Sets the sync status of an offline customer row. A null or empty error message is stored
        /// as null.
        /// </summary>
        public string UpdateOfflineCustomerDTSyncStatus(int status, int id, string errorMessage)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateOfflineCustomerDTSyncStatus";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("Status", status);
                _dBContext.AddParameters("Id", id);
                _dBContext.AddParameters("ErrorMessage", !string.IsNullOrEmpty(errorMessage) ? errorMessage : (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the sync status of an offline receipt row. A null or empty error message is stored
        /// as null.
        /// </summary>
        public string UpdateOfflineReceiptsDTSyncStatus(int status, int id, string errorMessage)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateOfflineReceiptsDTSyncStatus";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("Status", status);
                _dBContext.AddParameters("Id", id);
                _dBContext.AddParameters("ErrorMessage", !string.IsNullOrEmpty(errorMessage) ? errorMessage : (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the drawer session header. The cash balance comes from totalCash and the account
        /// balance from PaymentAccount; cheque, card and gift coupon balances are sent as 0.
        /// TotalSales is paymentAmt, or 0 when IsLBToInvoice is set, while CurrentVal always gets
        /// paymentAmt.
        /// </summary>
        private void UpdatePOSDrsHeader(SalesHelperEntity salesHelperEntity, decimal totalCash, decimal paymentAmt)
        {
            _dBContext.ProcedureName = "UpdatePOSDrsHeader";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CashBal", totalCash);
            _dBContext.AddParameters("CkBal", 0);
            _dBContext.AddParameters("CCBal", 0);
            _dBContext.AddParameters("GiftCouBal", 0);
            _dBContext.AddParameters("AccountBal", salesHelperEntity.PaymentAccount);
            _dBContext.AddParameters("TotalSales", salesHelperEntity.IsLBToInvoice ? decimal.Zero : paymentAmt);
            _dBContext.AddParameters("CurrentVal", paymentAmt);
            // PL_POSDrawerSessionID must parse as a GUID. Otherwise new Guid throws before the
            // procedure runs.
            _dBContext.AddParameters("uidSessionID", new Guid(salesHelperEntity.PL_POSDrawerSessionID));
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// Adds one drawer detail row for this document in the session. Every tender column is 0
        /// except Account, which takes PaymentAccount. Here the session ID is passed as a string,
        /// not as a Guid.
        /// </summary>
        private void InsertDrawerDetails(SalesHelperEntity salesHelperEntity)
        {
            _dBContext.ProcedureName = "InsertPOSDrsDT";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SessionID", salesHelperEntity.PL_POSDrawerSessionID);
            _dBContext.AddParameters("InvDocID", salesHelperEntity.DocumentNumber);
            _dBContext.AddParameters("CustName", salesHelperEntity.CustName);
            _dBContext.AddParameters("Cash", 0);
            _dBContext.AddParameters("Ck", 0);
            _dBContext.AddParameters("CC", 0);
            _dBContext.AddParameters("GiftCoup", 0);
            _dBContext.AddParameters("Account", salesHelperEntity.PaymentAccount);
            _dBContext.AddParameters("Drop", 0);
            _dBContext.AddParameters("DropUser", "");
            _dBContext.AddParameters("OvSht", 0);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// Builds the invoice's split payment rows in _invoiceDocSplitPmtList, replacing any
        /// earlier list, and sums their cash effect into totalCash. It writes nothing to the
        /// database itself. A negative PayScrnAmount flips the signs so that refunds take cash out.
        /// </summary>
        private void InsertSplitPayments(SalesHelperEntity salesHelperEntity, out decimal totalCash)
        {
            totalCash = 0;
            try
            {
                _invoiceDocSplitPmtList = new List<InvoiceDocSplitPmtEntity>();

                // The change is charged against one tender only: the non-foreign cash tender with
                // the largest MethodAmount. When there is none, no change row is added.
                var tenderType = salesHelperEntity.SplitPaymentTenderTypeEntities.Where(s => s.IsCash && !s.IsForeignTenderType)
                                                   .OrderByDescending(s => s.MethodAmount)
                                                   .FirstOrDefault();

                // Finds whether the customer's default tender type is among the tenders, for the
                // zero-total case below.
                var isExistingTendertype = salesHelperEntity.SplitPaymentTenderTypeEntities.Where(s => s.Name.Equals(salesHelperEntity.CustomerDefaultTenderType))
                                                                                  .FirstOrDefault();

                foreach (var tender in salesHelperEntity.SplitPaymentTenderTypeEntities)
                {
                    // Adds the change row for the chosen cash tender, only when there is change.
                    // Example: cash tender 200, change 30 and a positive PayScrnAmount give a
                    // change row of -30 and a tender row of 200, so totalCash is 170.
                    if (tender.IsCash && salesHelperEntity.SplitPaymentChangeAmount != 0 && tenderType != null && tenderType.Name == tender.Name)
                    {
                        _invoiceDocSplitPmtList.Add(new InvoiceDocSplitPmtEntity
                        {
                            InvoiceDocID = salesHelperEntity.DocumentNumber,
                            PaymentTypeName = tender.Name,
                            GLNumber = (!string.IsNullOrWhiteSpace(tender.MethodAccount) ? tender.MethodAccount : null),
                            Total =
                                salesHelperEntity.PayScrnAmount < decimal.Zero
                                    ? salesHelperEntity.SplitPaymentChangeAmount
                                    : (salesHelperEntity.SplitPaymentChangeAmount) * decimal.MinusOne, //Do minus because the cash need to reduce,
                            Reference = tender.MethodReference,
                        });

                        totalCash = totalCash + (salesHelperEntity.PayScrnAmount < decimal.Zero ? salesHelperEntity.SplitPaymentChangeAmount : (salesHelperEntity.SplitPaymentChangeAmount) * decimal.MinusOne);

                    }

                    // Every tender with a nonzero amount gets a row, and cash tenders also add
                    // MethodAmount to totalCash, negated for a negative PayScrnAmount. The row's
                    // Total uses MethodAmountF for a foreign sale and MethodAmount otherwise.
                    // TotalF is filled only for foreign tender types.
                    if (tender.MethodAmount != 0)
                    {
                        if (tender.IsCash)
                        {
                            if (salesHelperEntity.PayScrnAmount < decimal.Zero)
                            {
                                totalCash = totalCash + (tender.MethodAmount * Decimal.MinusOne);
                            }
                            else
                            {
                                totalCash = totalCash + (tender.MethodAmount);
                            }
                        }
                        _invoiceDocSplitPmtList.Add(new InvoiceDocSplitPmtEntity
                        {
                            InvoiceDocID = salesHelperEntity.DocumentNumber,
                            PaymentTypeName = tender.Name,
                            GLNumber = (!string.IsNullOrWhiteSpace(tender.MethodAccount) ? tender.MethodAccount : null),
                            Total =
                               (salesHelperEntity.PayScrnAmount < decimal.Zero
                                    ? (salesHelperEntity.IsForeign ? tender.MethodAmountF : tender.MethodAmount) * decimal.MinusOne
                                    : salesHelperEntity.IsForeign ? tender.MethodAmountF : tender.MethodAmount),
                            Reference = tender.MethodReference,
                            IsForeign = tender.IsForeignTenderType,
                            Exchange = tender.IsForeignTenderType ? tender.ExchangeValue : Decimal.One,
                            TotalF = tender.IsForeignTenderType ? salesHelperEntity.PayScrnAmount < decimal.Zero ? (tender.MethodAmountF * decimal.MinusOne) : tender.MethodAmountF : 0
                        });
                    }
                    else if (tender.MethodAmount == 0 && salesHelperEntity.Total == 0)
                    {
                        // For a zero-total invoice, a single 0 row goes to the customer's default
                        // tender if it is listed. Otherwise it goes to the first zero-amount
                        // tender reached, and break ends the loop after that row. If the default
                        // is listed but is not this tender, the loop moves on.
                        if (salesHelperEntity.CustomerDefaultTenderType == tender.Name)
                        {
                            _invoiceDocSplitPmtList.Add(new InvoiceDocSplitPmtEntity
                            {
                                InvoiceDocID = salesHelperEntity.DocumentNumber,
                                PaymentTypeName = tender.Name,
                                GLNumber = (!string.IsNullOrWhiteSpace(tender.MethodAccount) ? tender.MethodAccount : null),
                                Total = salesHelperEntity.Total,
                                Reference = tender.MethodReference
                            });
                            break;
                        }
                        else if (isExistingTendertype == null)
                        {
                            _invoiceDocSplitPmtList.Add(new InvoiceDocSplitPmtEntity
                            {
                                InvoiceDocID = salesHelperEntity.DocumentNumber,
                                PaymentTypeName = tender.Name,
                                GLNumber = (!string.IsNullOrWhiteSpace(tender.MethodAccount) ? tender.MethodAccount : null),
                                Total = salesHelperEntity.Total,
                                Reference = tender.MethodReference
                            });
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
