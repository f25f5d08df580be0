/*
 * Records a cash payout from a point-of-sale drawer to a vendor, and answers the lookups a payout
 * screen needs: drawer balance, tender types, account and vendor currencies, exchange rates and
 * document numbers. RecordPaymentProcess is the main path. Inside one TransactionScope it settles
 * a free PY document number, posts a GL journal and takes a vendor payment id. It then writes the
 * payment, the vendor transaction, balance updates, the document counter and the drawer rows, each
 * step passing ids to the next. Every database step goes through the inherited _dBContext, whose
 * ProcedureName and parameter list each call sets and then executes, so calls on one instance must
 * run one after another. After the scope completes, a terminal with an offline connection string
 * also gets the drawer row in its offline database.
 */
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Transactions;
using NorreLio.Obberen.Common;
using Settings = NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.PointOfSale
{
    public class POSPayoutService : BaseService
    {
        public POSPayoutService()
            : base(false)
        {
        }

        /// <summary>
        /// Asks the GetNextPaymentDocNumber procedure for the next payment number. FirstOrDefault
        /// yields 0 when the procedure returns no row, so callers get 0 rather than an exception.
        /// </summary>
        public long GetNextPaymentDocNumber()
        {
            try
            {
                // ProcedureName is set before CreateParameters and GetExecuteSqlCommand, the order
                // every call in this class keeps on the shared _dBContext.
                _dBContext.ProcedureName = "GetNextPaymentDocNumber";
                _dBContext.CreateParameters();
                var nextSalesDocNumbers = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand());

                return nextSalesDocNumbers.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the vendor's currency through GetVendorCurrencyCode, passing the vendor code as
        /// SQVendName, and returns null when no row comes back.
        /// </summary>
        public VendorCurrencyEntity GetVendorCurrencyCode(string vendorCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorCurrencyCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendName", vendorCode);
                var vendorCurrency = _dBContext.ExecWithStoreProcedure<VendorCurrencyEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return vendorCurrency.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Posts one payout and returns the same entity, whose DocNumber and NextPYNumber may have
        /// been moved on to a free number. Complete is reached only when every step inside the
        /// scope has succeeded, so an exception leaves the scope uncompleted and its enlisted work
        /// is rolled back. The offline drawer write after the scope is outside that transaction.
        /// </summary>
        public POSPayoutEntity RecordPaymentProcess(POSPayoutEntity salesHelper)
        {
            // Declared outside the scope so the offline drawer write after the commit can reuse
            // the same payment id.
            long vendPayID;
            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    // A document number already used on the server is moved on before the journal
                    // is posted, so the journal carries the same number as the rows after it.
                    while (!DocumentNotExistsOnServer(salesHelper.DocNumber))
                    {
                        // Each pass bumps the counter and rebuilds the number. For example,
                        // NextPYNumber 41 becomes 42 and gives "PY-000000042" when there is no
                        // PYNumber prefix. The loop ends at the first number that has no
                        // tblVendPay row with a matching strSource.
                        salesHelper.NextPYNumber = salesHelper.NextPYNumber + 1;
                        salesHelper.DocNumber = GetNextDocNumber(0, salesHelper.NextPYNumber, salesHelper);
                    }

                    // The journal is posted before the payment row because SaveVedorPayDetails
                    // stores its number, jourIDGL, on that row.
                    var jourIDGL = SetupGLJournalEntry(salesHelper);

                    // GetVendPayID supplies the payment id up front. The same id links the payment
                    // row, the vendor transaction detail and both drawer rows. A missing row gives
                    // 0.
                    _dBContext.ProcedureName = "GetVendPayID";
                    _dBContext.CreateParameters();
                    var vendorPayIDs = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand());
                    vendPayID = vendorPayIDs.FirstOrDefault();

                    // May move DocNumber on after a duplicate-key error and retry itself, so the
                    // drawer steps below read DocNumber only after this has returned.
                    SaveVedorPayDetails(salesHelper, jourIDGL, vendPayID);

                    // Must follow the payment insert, because the detail row it writes refers to
                    // vendPayID.
                    InsertVendorTrans(salesHelper, vendPayID);

                    // Runs after the vendor transaction exists, so the discount and year-to-date
                    // recalculation include this payment.
                    UpdateVendYTDBalAndDisc(salesHelper.VendCode);

                    // Passes NextPYNumber as it stands after any advancing, so the stored counter
                    // matches the number actually used.
                    UpdateVendBitSettleeFlagAndLastIds(salesHelper.NextPYNumber);

                    // Raises the session's drop balance by the payout in local currency. The
                    // drawer row below records the same value as negative cash and positive drop.
                    UpdatePOSDrsHeader(salesHelper);

                    InsertDrawerDetails(salesHelper, vendPayID);

                    transactionScope.Complete();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            try
            {
                // Runs only after the main write has committed, and only on a machine that
                // IsTerminal flags as a terminal and that has an offline connection string
                // supplied.
                if (IsTerminal() && !string.IsNullOrEmpty(salesHelper.KeepOfflineConnectionString))
                {
                    // The connection string is saved because _dBContext is replaced with a context
                    // for the offline database. A new context on the saved string is built once
                    // the offline insert has run, so later calls on this service use the main
                    // database again.
                    var currentConn = _dBContext.ConnectionString;
                    _dBContext = new DbContext(salesHelper.KeepOfflineConnectionString);

                    // Sends the same parameters as InsertDrawerDetails, so the offline drawer
                    // carries a matching row with the same document number and vendPayID.
                    _dBContext.ProcedureName = "InsertPOSDrsDT";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SessionID", salesHelper.POSDrawerSessionID);
                    _dBContext.AddParameters("InvDocID", salesHelper.DocNumber);
                    _dBContext.AddParameters("CustName", string.Empty);
                    // Amount 100 with ExchangeValue 1.2345 gives Round(123.45, 2) = 123.45 local,
                    // sent as Cash -123.45 and Drop 123.45. A local payout of 50 is sent as -50
                    // and 50.
                    _dBContext.AddParameters("Cash", (salesHelper.isForeign ? Math.Round(salesHelper.Amount * salesHelper.ExchangeValue, 2) : salesHelper.Amount) * -1);
                    _dBContext.AddParameters("Ck", 0);
                    _dBContext.AddParameters("CC", 0);
                    _dBContext.AddParameters("GiftCoup", 0);
                    _dBContext.AddParameters("Account", 0);
                    _dBContext.AddParameters("Drop", salesHelper.isForeign ? Math.Round(salesHelper.Amount * salesHelper.ExchangeValue, 2) : salesHelper.Amount);
                    _dBContext.AddParameters("DropUser", salesHelper.UserName);
                    _dBContext.AddParameters("OvSht", 0);
                    _dBContext.AddParameters("VendPayID", vendPayID);
                    _dBContext.AddParameters("PaymentTypeName", salesHelper.PaymentTypeName);

                    _dBContext.ExecuteWithStoreProcedure(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext = new DbContext(currentConn);
                }
            }
            catch (Exception exs)
            {
                throw exs;
            }

            return salesHelper;
        }

        /// <summary>
        /// Adds the payout to the drawer session's drop balance through UpdatePOSDrsDropBal.
        /// POSDrawerSessionID must be a GUID string, because new Guid throws FormatException
        /// otherwise and the transaction is then left uncompleted.
        /// </summary>
        private void UpdatePOSDrsHeader(POSPayoutEntity salesHelperEntity)
        {
            _dBContext.ProcedureName = "UpdatePOSDrsDropBal";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Drop", salesHelperEntity.isForeign ? Math.Round(salesHelperEntity.Amount * salesHelperEntity.ExchangeValue, 2) : salesHelperEntity.Amount);
            _dBContext.AddParameters("Session", new System.Guid(salesHelperEntity.POSDrawerSessionID));

            _dBContext.ExecuteWithStoreProcedure(
                _dBContext.GetExecuteSqlCommand(), 
                _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// Writes the payout as a drawer detail line: cash goes out negated, the same amount is
        /// recorded as a drop by UserName, and the other tender columns are zero. Unlike
        /// UpdatePOSDrsHeader, the session id is passed here as the raw string.
        /// </summary>
        private void InsertDrawerDetails(POSPayoutEntity salesHelperEntity, long vendPayID)
        {
            _dBContext.ProcedureName = "InsertPOSDrsDT";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SessionID", salesHelperEntity.POSDrawerSessionID);
            _dBContext.AddParameters("InvDocID", salesHelperEntity.DocNumber);
            _dBContext.AddParameters("CustName", string.Empty);
            _dBContext.AddParameters("Cash", (salesHelperEntity.isForeign ? Math.Round(salesHelperEntity.Amount * salesHelperEntity.ExchangeValue, 2) : salesHelperEntity.Amount) * -1);
            _dBContext.AddParameters("Ck", 0);
            _dBContext.AddParameters("CC", 0);
            _dBContext.AddParameters("GiftCoup", 0);
            _dBContext.AddParameters("Account", 0);
            _dBContext.AddParameters("Drop", salesHelperEntity.isForeign ? Math.Round(salesHelperEntity.Amount * salesHelperEntity.ExchangeValue, 2) : salesHelperEntity.Amount);
            _dBContext.AddParameters("DropUser", salesHelperEntity.UserName);
            _dBContext.AddParameters("OvSht", 0);
            _dBContext.AddParameters("VendPayID", vendPayID);
            _dBContext.AddParameters("PaymentTypeName", salesHelperEntity.PaymentTypeName);

            _dBContext.ExecuteWithStoreProcedure(
                _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// Runs UpdateDiscountsAvailableVendTrans with no parameters a second time in the payout,
        /// then passes num as Num to UpdatePaymentDocLastIds.
        /// </summary>
        private void UpdateVendBitSettleeFlagAndLastIds(long num)
        {
            _dBContext.ProcedureName = "UpdateDiscountsAvailableVendTrans";
            _dBContext.CreateParameters();
            _dBContext.ExecuteWithStoreProcedure(
                _dBContext.GetExecuteSqlCommand(), 
                _dBContext.Parameters.ToArray());

            _dBContext.ProcedureName = "UpdatePaymentDocLastIds";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Num", num);
            _dBContext.ExecuteWithStoreProcedure(
                _dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// Recomputes available discounts with no parameters, then the vendor's year-to-date
        /// balance from the current-year start held in Settings.mSysVariables.
        /// </summary>
        private void UpdateVendYTDBalAndDisc(string vendorCode)
        {
            _dBContext.ProcedureName = "UpdateDiscountsAvailableVendTrans";
            _dBContext.CreateParameters();
            _dBContext.ExecuteWithStoreProcedure(
                _dBContext.GetExecuteSqlCommand(), 
                _dBContext.Parameters.ToArray());

            _dBContext.ProcedureName = "UpdateVendYTDBal";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Vendor", vendorCode);
            _dBContext.AddParameters("CurrentYrStarts", Settings.mSysVariables.dteCurrentYearBegan);
            _dBContext.ExecuteWithStoreProcedure(
                _dBContext.GetExecuteSqlCommand(), 
                _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// Inserts the payment row keyed by vendPayID, with DocNumber as Source;
        /// DocumentNotExistsOnServer looks for that same value in tblVendPay.strSource.
        /// Local-currency values go in the plain columns and foreign values in the F columns. For
        /// local payments the F columns are 0 and Exchange is 1.
        /// </summary>
        private void SaveVedorPayDetails(POSPayoutEntity salesHelper, long jourIDGL, long vendPayID)
        {
            try
            {
                _dBContext.ProcedureName = "InsertVendPayDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendPayID", vendPayID);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", salesHelper.DocDate);
                _dBContext.AddParameters("UserName", salesHelper.UserName);
                _dBContext.AddParameters("JourID", jourIDGL);
                _dBContext.AddParameters("VendName", salesHelper.VendCode);
                _dBContext.AddParameters("Source", salesHelper.DocNumber);
                _dBContext.AddParameters("BankAcct", salesHelper.Account);
                _dBContext.AddParameters("Amount", salesHelper.isForeign ? Math.Round(salesHelper.Amount * salesHelper.ExchangeValue, 2) : salesHelper.Amount);
                _dBContext.AddParameters("Reversed", false);
                _dBContext.AddParameters("Reversal", false);
                // A null or empty comment is sent as an empty string, so the parameter is never
                // null.
                if (string.IsNullOrEmpty(salesHelper.Comment))
                {
                    _dBContext.AddParameters("Comment", string.Empty);
                }
                else
                {
                    _dBContext.AddParameters("Comment", salesHelper.Comment);
                }
                _dBContext.AddParameters("PayBy", 0);
                // For a foreign payout the bank amount is converted, e.g. BankAmount 200 at 1.5
                // gives 300.00. A local payout sends Amount.
                _dBContext.AddParameters("Deposit", salesHelper.isForeign ? Math.Round(salesHelper.BankAmount * salesHelper.ExchangeValue, 2) : salesHelper.Amount);
                // Department number 0 is stored as NULL, and any other department number is stored
                // as is.
                if (Settings.mSysFunctions.GetDepartmentNumber(salesHelper.Account) == 0)
                {
                    _dBContext.AddParameters("Dept", System.DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("Dept", Settings.mSysFunctions.GetDepartmentNumber(salesHelper.Account));
                }
                _dBContext.AddParameters("Currency", salesHelper.CurrencyCode);
                _dBContext.AddParameters("IsForeign", salesHelper.isForeign);
                _dBContext.AddParameters("Exchange", salesHelper.isForeign ? salesHelper.ExchangeValue : 1);
                _dBContext.AddParameters("AmountF", salesHelper.isForeign ? salesHelper.Amount : 0m);
                _dBContext.AddParameters("DepositF", salesHelper.isForeign ? salesHelper.BankAmount : 0m);
                _dBContext.AddParameters("FromInvPaymt", false);
                _dBContext.AddParameters("WHTaxCode", System.DBNull.Value);
                _dBContext.AddParameters("WHPerc", 0);
                _dBContext.AddParameters("WHAmt", 0);
                _dBContext.AddParameters("WHAmtF", 0);
                _dBContext.AddParameters("ForeignBank", salesHelper.isForeign);
                // The bank side reuses the payment's ExchangeValue and the isForeign flag, so the
                // bank and payment amounts are converted at one rate.
                _dBContext.AddParameters("BankExchange", salesHelper.isForeign ? salesHelper.ExchangeValue : 1);
                _dBContext.AddParameters("BankCurrency", salesHelper.BankCurrency);
                _dBContext.AddParameters("BankAmount", salesHelper.isForeign ? Math.Round(salesHelper.BankAmount * salesHelper.ExchangeValue, 2) : salesHelper.BankAmount);
                _dBContext.AddParameters("BankAmountF", salesHelper.isForeign ? salesHelper.BankAmount : 0m);
                _dBContext.AddParameters("PaidBy", "Cash");
                if (string.IsNullOrEmpty(salesHelper.Reference))
                {
                    _dBContext.AddParameters("Reference", string.Empty);
                }
                else 
                {
                    _dBContext.AddParameters("Reference", salesHelper.Reference);
                }
                
                _dBContext.ExecuteWithStoreProcedure(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (SqlException ex)
            {
                // 2627 is SQL Server's unique or primary key violation, which is handled here as a
                // taken document number. Any other SQL error is rethrown.
                if (ex.Number == 2627)
                {
                    // Bounds the search: tmpNum1 starts at NextPYNumber + 1000 and counts down to
                    // 0, allowing NextPYNumber + 1001 candidates. For example, NextPYNumber 5
                    // tries numbers 6 through 1011 at most.
                    var tmpNum1 = (salesHelper.NextPYNumber + 1000);
                    for (; tmpNum1 >= 0; tmpNum1--)
                    {
                        salesHelper.NextPYNumber = salesHelper.NextPYNumber + 1;
                        salesHelper.DocNumber = GetNextDocNumber(0, salesHelper.NextPYNumber, salesHelper);
                        var documentFound = DocumentNotExistsOnServer(salesHelper.DocNumber);
                        if (documentFound)
                        {
                            break;
                        }
                    }

                    // tmpNum1 is below zero only when the loop ran out without finding a free
                    // number; a break leaves it at zero or more.
                    if (tmpNum1 < 0)
                    {
                        throw new Exception("Unable to retrive Unique document number");
                    }

                    // Retries with the new DocNumber. A further 2627 starts another search, so the
                    // recursion ends on success, on a different error or on an exhausted search.
                    SaveVedorPayDetails(salesHelper, jourIDGL, vendPayID);
                }
                else
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns true when the repository query counts no tblVendPay row whose strSource equals
        /// documentNumber.
        /// </summary>
        private bool DocumentNotExistsOnServer(string documentNumber)
        {
            if (_dBContext.Repository<tblVendPay>()
                    .Table()
                    .Where(x => x.strSource == documentNumber)
                    .Count() == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds "PY-", then an optional PYNumber and '-', then the number left-padded with zeros
        /// to nine digits. For example, AddIncrement 1 and nextPYNumber 41 give 42, so
        /// "PY-000000042", or "PY-AB-000000042" with PYNumber "AB". Numbers of nine or more digits
        /// get no padding, since zerosCount is then zero or negative.
        /// </summary>
        public string GetNextDocNumber(long AddIncrement = 0, long nextPYNumber = 0, POSPayoutEntity salesHelper = null)
        {
            nextPYNumber = nextPYNumber + AddIncrement;

            string zeros = "";
            int zerosCount = 9 - System.Convert.ToInt32(nextPYNumber.ToString().Length);
            for (int i = 1; i <= zerosCount; i++)
            {
                zeros = zeros + "0";
            }

            // An empty or whitespace-only PYNumber adds no prefix.
            if (salesHelper != null && !string.IsNullOrEmpty(salesHelper.PYNumber) && !string.IsNullOrWhiteSpace(salesHelper.PYNumber))
            {
                zeros = salesHelper.PYNumber + '-' + zeros;
            }

            return "PY-" + zeros.Trim() + System.Convert.ToString(nextPYNumber);
        }

        /// <summary>
        /// Takes a new vendor transaction id from GetVendTransID, writes the header with
        /// InsertVendTrans, then writes a detail with InsertVendTransDT that ties that id to
        /// vendorPayId. Both rows must share vendorTrId, so the id is fetched once before either
        /// insert.
        /// </summary>
        private void InsertVendorTrans(POSPayoutEntity salesHelper, long vendorPayId)
        {
            try
            {
                long vendorTrId = 0;
                _dBContext.ProcedureName = "GetVendTransID";
                _dBContext.CreateParameters();
                var vendorTrans = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand());
                vendorTrId = vendorTrans.FirstOrDefault();

                _dBContext.ProcedureName = "InsertVendTrans";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("VendTrID", vendorTrId);
                _dBContext.AddParameters("VendName", salesHelper.VendCode);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", salesHelper.DocDate);
                _dBContext.AddParameters("UserName", salesHelper.UserName);
                _dBContext.AddParameters("InvPDocID", System.DBNull.Value);
                if (string.IsNullOrEmpty(salesHelper.Comment))
                {
                    // Without a comment, InvDepNumber is the literal "Prepayment".
                    _dBContext.AddParameters("InvDepNumber", "Prepayment");
                }
                else
                {
                    _dBContext.AddParameters("InvDepNumber", salesHelper.Comment);
                }

                _dBContext.AddParameters("PoNumber", "");
                _dBContext.AddParameters("TransType", Settings.mEnums.PL_VendTransType.Payment);
                // The amount is negated because a payout reduces what is owed, e.g. 100 local
                // becomes -100. The detail row below sends the same negated value as Amount and
                // AmtOwingAtTime.
                _dBContext.AddParameters("InvAmount", (salesHelper.isForeign ? Math.Round(salesHelper.Amount * salesHelper.ExchangeValue, 2) : salesHelper.Amount) * -1);
                _dBContext.AddParameters("InvAmountF", salesHelper.isForeign ? salesHelper.Amount : 0m);
                _dBContext.AddParameters("Currency", salesHelper.CurrencyCode);
                _dBContext.AddParameters("IsForeign", salesHelper.isForeign);
                _dBContext.AddParameters("Exchange", salesHelper.isForeign ? salesHelper.ExchangeValue : 1);
                _dBContext.AddParameters("DocReRated", false);
                _dBContext.AddParameters("ReRated", System.DBNull.Value);
                _dBContext.AddParameters("ReRateCumltveValue", 0);
                _dBContext.AddParameters("Settled", false);
                _dBContext.AddParameters("DiscAvail", 0);
                _dBContext.AddParameters("DiscAvailF", 0);
                _dBContext.AddParameters("DiscExpires", salesHelper.DocDate);
                _dBContext.AddParameters("DueDate", salesHelper.DocDate);
                _dBContext.AddParameters("JEDocID", System.DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                
                _dBContext.ProcedureName = "InsertVendTransDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalDate", salesHelper.DocDate);
                _dBContext.AddParameters("VendTrID", vendorTrId);
                _dBContext.AddParameters("VendPayID", vendorPayId);
                _dBContext.AddParameters("Amount", (salesHelper.isForeign ? Math.Round(salesHelper.Amount * salesHelper.ExchangeValue, 2) : salesHelper.Amount) * -1);
                _dBContext.AddParameters("TransType", Settings.mEnums.PL_VendTransDTType.Payment);
                _dBContext.AddParameters("AmtOwingAtTime", (salesHelper.isForeign ? Math.Round(salesHelper.Amount * salesHelper.ExchangeValue, 2) : salesHelper.Amount) * -1);
                _dBContext.AddParameters("Reversed", false);
                _dBContext.AddParameters("AmountF", salesHelper.isForeign ? salesHelper.Amount : 0m);
                _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                _dBContext.AddParameters("IsForeign", salesHelper.isForeign);

                _dBContext.ExecuteWithStoreProcedure(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds and commits a two-line GL journal dated at the session date. One line goes to the
        /// account split from salesHelper.Account and the other to the linked Prepayments account,
        /// with opposite flags so both lines carry the same local amount. Returns the journal
        /// number that uCommit leaves in RETURNTransJournalNumber.
        /// </summary>
        private long SetupGLJournalEntry(POSPayoutEntity salesHelper)
        {
            try
            {
                var dept = Settings.mSysFunctions.GetDepartmentNumber(salesHelper.Account);
                var account = Settings.mSysFunctions.GetAccountNumber(salesHelper.Account);

                GLEntry glEntry = new GLEntry(Settings.mSysVariables.dteSessionDate, salesHelper.CurrencyCode, 1, false, salesHelper.UserName);
                {
                    glEntry.CallingModule = GLEntry.JournalModule.aecjm_VendorsAndPurchases;
                    glEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Payments;
                    glEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Vendor;
                    glEntry.CustVendGenInvID = salesHelper.VendCode;
                    glEntry.EntryType = GLEntry.JournalEntryType.aecjet_Payments;
                    glEntry.PayType = GLEntry.JournalEntryPayType.InvoicePayment;
                    glEntry.Comment = salesHelper.VendCode + " - " + salesHelper.VendDesc;

                    glEntry.Source = salesHelper.DocNumber;

                    // The sign of Amount picks the flag: a positive amount passes true on the
                    // account line and false on the prepayment line. A negative amount is negated
                    // so both lines carry a positive value, and the flags swap; e.g. -80 local
                    // posts 80 on each line. An Amount of 0 adds no lines before the commit.
                    if (salesHelper.Amount > 0)
                    {
                        glEntry.AddEntry(account,
                                        (salesHelper.isForeign ? Math.Round(salesHelper.Amount * salesHelper.ExchangeValue, 2) : salesHelper.Amount),
                                        true,
                                        salesHelper.Comment,
                                        dept,
                                        salesHelper.isForeign ? salesHelper.Amount : 0m,
                                        "",
                                        salesHelper.isForeign,
                                        salesHelper.isForeign ? salesHelper.BankCurrency : "",
                                        salesHelper.isForeign ? salesHelper.ExchangeValue : 0m,
                                        false,
                                        false,
                                        false,
                                        "");
                    }
                    else if (salesHelper.Amount < 0)
                    {
                        glEntry.AddEntry(account,
                                ((salesHelper.isForeign ? Math.Round(salesHelper.Amount * salesHelper.ExchangeValue, 2) : salesHelper.Amount) * -1),
                                false,
                                salesHelper.Comment,
                                dept,
                                salesHelper.isForeign ? (salesHelper.Amount * -1) : 0m,
                                "",
                                salesHelper.isForeign,
                                salesHelper.isForeign ? salesHelper.CurrencyCode : "",
                                salesHelper.isForeign ? salesHelper.ExchangeValue : 0m,
                                false,
                                false,
                                false,
                                "");
                    }

                    // The prepayment line carries only the local value, with no foreign amount,
                    // currency or rate.
                    if (salesHelper.Amount > 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.Prepayments,
                                        (salesHelper.isForeign ? Math.Round(salesHelper.Amount * salesHelper.ExchangeValue, 2) : salesHelper.Amount),
                                        false,
                                        salesHelper.Comment,
                                        dept,
                                        0,
                                        "",
                                        false,
                                        "",
                                        0,
                                        false,
                                        false,
                                        false,
                                        "");
                    }
                    else if (salesHelper.Amount < 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.Prepayments,
                                    ((salesHelper.isForeign ? Math.Round(salesHelper.Amount * salesHelper.ExchangeValue, 2) : salesHelper.Amount) * -1),
                                    true,
                                    salesHelper.Comment,
                                    dept,
                                    0,
                                    "",
                                    false,
                                    "",
                                    0,
                                    false,
                                    false,
                                    false,
                                    "");
                    }

                    // The journal number is read only after this commit, using
                    // salesHelper.GLHelper.
                    glEntry.uCommit(salesHelper.GLHelper, true, false, 0);

                    return glEntry.RETURNTransJournalNumber;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the strCurrency of the tblAccount whose intGLNumber equals GLNumber, or null
        /// when none matches.
        /// </summary>
        public string GetCurrency(string GLNumber)
        {
            try{
                var currencyQuery = _dBContext.Repository<tblAccount>().Table()
                        .Where(a => a.intGLNumber == GLNumber)
                        .Select(a => a.strCurrency);

                return currencyQuery.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first row of GetCashTenderTypeForPayouts, or null when the procedure returns
        /// none.
        /// </summary>
        public TenderTypesEntity GetCashTenderTypeForPayouts()
        {
            try
            {
                _dBContext.ProcedureName = "GetCashTenderTypeForPayouts";
                _dBContext.CreateParameters();
                var tenderTypes = _dBContext.ExecWithStoreProcedure<TenderTypesEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());

                return tenderTypes.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the available balance for one tender in a drawer session. sessionId must parse
        /// as a GUID, and a missing row yields 0.
        /// </summary>
        public decimal GetPOSDrsAvailBalByuidSessionID(string sessionId, string paymentTypeName)
        {
            try
            {
                _dBContext.ProcedureName = "GetPOSDrsAvailBalByuidSessionID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SessionId", new System.Guid(sessionId));
                _dBContext.AddParameters("PaymentTypeName", paymentTypeName);
                var availableBalance = _dBContext.ExecWithStoreProcedure<decimal>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return availableBalance.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every row for the drawer session as a list, which may be empty; sessionId must
        /// parse as a GUID.
        /// </summary>
        public List<TenderTypesEntity> GetCashTenderTypesByDrawer(string sessionId)
        {
            try
            {
                _dBContext.ProcedureName = "GetCashTenderTypesByDrawer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SessionId", new System.Guid(sessionId));
                var tenderTypes = _dBContext.ExecWithStoreProcedure<TenderTypesEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return tenderTypes.ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inner-joins tblAccount to tblCurrency on currency code, so null is returned both when
        /// the account is absent and when its currency has no tblCurrency row.
        /// </summary>
        public CurrencyEntity GetAccountCurrency(string accountNumber)
        {
            try
            {
                return _dBContext.Repository<tblAccount>().Table()
                    .Join(_dBContext.Repository<tblCurrency>().Table(), account => account.strCurrency, currency => currency.strCurrency, (account, currency) => new { account, currency })
                    .Where(joined => joined.account.intGLNumber == accountNumber)
                    .Select(joined => new CurrencyEntity
                    {
                        CurrencyCode = joined.currency.strCurrency,
                        CurrencySymbol = joined.currency.strCurrSymbol
                    }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the rate for the currency on documentDate from GetExchangeRateSales. A rate of 0,
        /// or no row, becomes an empty string. Any other rate is formatted by decimal.ToString
        /// under the current culture, e.g. 1.25 gives "1.25" or "1,25".
        /// </summary>
        public string GetExchangeRate(string customerCurrencycode, DateTime documentDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetExchangeRateSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Currency", customerCurrencycode);
                _dBContext.AddParameters("DocumentDate", documentDate);
                var exchRate = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                return exchRate == 0 ? string.Empty : exchRate.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A machine counts as a terminal when TerminalSetup.xml exists in the Obberen folder under
        /// the user's roaming application data folder. The file's contents are not read.
        /// </summary>
        public bool IsTerminal()
        {
            bool isT = false;
            var checkExisitance = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Obberen\\TerminalSetup.xml";

            if (File.Exists(checkExisitance))
            {
                isT = true;
            }
            return isT;
        }
    }
}
