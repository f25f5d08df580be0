/*
 * Reads for the payments screen go through LINQ over _dBContext repositories or through stored
 * procedures. For a procedure, the name and parameters are loaded into the same _dBContext before
 * it runs, so one such call must finish before the next begins. PaymentRecord posts in a fixed
 * order inside one TransactionScope: it commits the ledger journal and takes its number, fetches a
 * new payment ID, then writes the header, any prepayment, the settlement lines, the supplier
 * balances and the PY counter. The header needs both numbers, so that order must hold. Both
 * journal builders share NewPaymentJournal, AddLine and LinkedAccountsHelper.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// Supplier payments (PY- documents): the reads of the payments screen, posting a payment
    /// (ledger journal, tblVendPay header, tblVendTrans/tblVendTransDT lines, vendor balances and
    /// the PY counter) and reversing one. The accounts receivable receipts are its mirror image.
    /// </summary>
    public class PaymentsService : BaseService
    {
        /// <summary>
        /// Only the reversal uses this, to remove the payment's documents.
        /// </summary>
        private readonly CommonService _commonService;

        public PaymentsService() : base(false)
        {
            _commonService = new CommonService("", false);
        }

        public LastIDEntity GetNextDocNumbersPurchases()
        {
            try
            {
                // Runs GetAllFormNumbers with no parameters straight on the connection string,
                // apart from _dBContext's procedure state. Only the first row is kept, so the
                // result is null when the procedure returns no rows.
                return ADONetOperations.ConvertToList<LastIDEntity>(ADONetOperations
                    .GetDataInDataTable(_dBContext.ConnectionString, "GetAllFormNumbers", new List<SqlParameter>())).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Tax codes a payment can withhold.
        /// </summary>
        public IEnumerable<string> GetTaxCodes()
        {
            // Builds a new approvals service on every call and returns its list unchanged.
            return new Processing.PaymentApprovalsService().GetTaxCodeList();
        }

        /// <summary>
        /// Accounts a payment can be drawn on: active accounts that are not a control account
        /// (payables, receivables, deposits, prepayments, inventory).
        /// </summary>
        public IEnumerable<AccountEntity> GetAccountListForPaymentPicker()
        {
            try
            {
                // Each flag is compared with false. An account that has any linked-account or
                // inventory flag set, or is marked inactive, is left out.
                return _dBContext.Repository<tblAccount>().Table().Where(x => x.bitLinkAP == false && x.bitLinkAR == false && x.bitLinkDeposit == false
                        && x.bitLinkPrePay == false && x.bitInventory == false && x.bitInactive == false)
                    .Select(x => new AccountEntity { GLNumber = x.intGLNumber, Description = x.strDesc }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Number of ledger lines a loaded payment has (0 when it has none or does not exist).
        /// </summary>
        public int LoadPYCount(long SQPayIDLoaded)
        {
            try
            {
                // bitReversed is not filtered, so lines of a reversed payment are counted too.
                return _dBContext.Repository<tblVendTransDT>().Table().Count(x => x.lngVendPayID == SQPayIDLoaded);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<VendorPayEntity> GetVendPayDataForPaymentPicker(DateTime startDate, DateTime endDate, int sortIndex, string vendorName, string glNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendPayDataForPaymentPicker";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PickerStartDate", startDate);
                _dBContext.AddParameters("PickerEndDate", endDate);
                _dBContext.AddParameters("SortIndex", sortIndex);
                // A blank vendor or GL filter is sent as DBNull, so the procedure gets NULL rather
                // than empty text for it.
                _dBContext.AddParameters("PickedVendor", string.IsNullOrWhiteSpace(vendorName) ? DBNull.Value : (object)vendorName);
                _dBContext.AddParameters("GLNumber", string.IsNullOrWhiteSpace(glNumber) ? DBNull.Value : (object)glNumber);
                return _dBContext.ExecWithStoreProcedure<VendorPayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A supplier's transactions still open at a date, of one master type (mEnums.MasterTrans:
        /// invoices and journals owed, or deposits paid in advance), with what is still owed on
        /// each (the transaction less the payment lines against it that are not reversed) and the
        /// invoice's VAT.
        /// </summary>
        public IEnumerable<PaymentsEntity> GetPaymentsData(string vendName, int transType, DateTime journalDate)
        {
            try
            {
                // InsertPrepayment stores a prepayment as a supplier transaction of the Payment
                // type. The deposit view selects only that type, and every other view leaves it
                // out.
                byte payment = (byte)mEnums.PL_VendTransType.Payment;
                bool deposits = transType == (int)mEnums.MasterTrans.Deposit;
                // The let subqueries are part of one query and are worked out for each transaction
                // when ToList runs. Reversed payment lines drop out of the paid sum, so reversing
                // a payment makes its invoices owed again.
                var open = from tr in _dBContext.Repository<tblVendTran>().Table()
                           where tr.strVendName == vendName && !tr.bitSettled && tr.dteJournalDate <= journalDate
                                 && (deposits ? tr.intTransType == payment : tr.intTransType != payment)
                           let paid = _dBContext.Repository<tblVendTransDT>().Table().Where(dt => dt.lngVendTrID == tr.lngVendTrID && !dt.bitReversed)
                           let invoice = _dBContext.Repository<tblInvoiceDocP>().Table().FirstOrDefault(i => i.strInvPDocID == tr.strInvPDocID)
                           orderby tr.dteJournalDate
                           select new PaymentsEntity
                           {
                               // Example: invoice 1,000.00 with unreversed payment lines of
                               // -400.00 and -100.00 (stored negative) gives Amount 1,000.00 +
                               // (-500.00) = 500.00. With no lines, the nullable sum is null and
                               // ?? 0 keeps 1,000.00. VendTrID and LngID both get the transaction
                               // ID, TransactionType and TransType both get its type, and
                               // Reference repeats InvDepNumber.
                               VendTrID = tr.lngVendTrID,
                               LngID = tr.lngVendTrID,
                               TransactionType = tr.intTransType,
                               TransType = tr.intTransType,
                               DocumentNumber = tr.strInvPDocID,
                               JEDocID = tr.strJEDocID,
                               InvDepNumber = tr.strInvDepNumber,
                               Reference = tr.strInvDepNumber,
                               PONumber = tr.strPoNumber,
                               JournalDate = tr.dteJournalDate,
                               DiscExpires = tr.dteDiscExpires,
                               DiscAvailable = tr.decDiscAvail,
                               DiscAvailF = tr.decDiscAvailF,
                               InvAmount = tr.decInvAmount,
                               InvAmountF = tr.decInvAmountF,
                               Amount = tr.decInvAmount + (paid.Sum(dt => (decimal?)dt.decAmount) ?? 0),
                               AmountF = tr.decInvAmountF + (paid.Sum(dt => (decimal?)dt.decAmountF) ?? 0),
                               VAT = invoice == null ? 0 : invoice.decVAT,
                               VATF = invoice == null ? 0 : invoice.decVATF,
                               IsForeign = tr.bitIsForeign,
                               Currency = tr.strCurrency
                           };
                // The query runs here, inside the try, so database errors surface in this method.
                return open.ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Who entered a payment and when; null when the payment does not exist.
        /// </summary>
        public VendorPayEntity GetDataForUserForm(long id1)
        {
            try
            {
                // Selects the ID as well, so the caller gets back the payment it asked for.
                return _dBContext.Repository<tblVendPay>().Table().Where(a => a.lngVendPayID == id1)
                    .Select(a => new VendorPayEntity { SystemDate = a.dteSystemDate, UserName = a.strUserName, VendPayID = a.lngVendPayID }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public long GetJournalIdFromCode(long id1)
        {
            try
            {
                // Gives 0 when the payment does not exist, since FirstOrDefault of a long value is
                // 0.
                return _dBContext.Repository<tblVendPay>().Table().Where(a => a.lngVendPayID == id1).Select(a => a.lngJourID).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The supplier's tax code (matched on the supplier name).
        /// </summary>
        public string GetTaxCode(string id1)
        {
            try
            {
                // Takes the first supplier with that exact name; the result is null when there is
                // none.
                return _dBContext.Repository<tblVendor>().Table().Where(a => a.strVendName == id1).Select(a => a.strTaxCode).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public long GetVendTrJNumber(long id)
        {
            // The same lookup as GetJournalIdFromCode: the journal number stored on the payment
            // header.
            return GetJournalIdFromCode(id);
        }

        public bool GetVendIsFromInvPaymt(long id)
        {
            try
            {
                // Gives false when the payment does not exist.
                return _dBContext.Repository<tblVendPay>().Table().Where(a => a.lngVendPayID == id).Select(a => a.bitFromInvPaymt).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The payment screen's supplier fields; null when no supplier has that name.
        /// </summary>
        public VendorEntity FilltblVendorsData(string id)
        {
            try
            {
                // Matches on the supplier name and takes the first row.
                return _dBContext.Repository<tblVendor>().Table().Where(x => x.strVendName == id).Select(item => new VendorEntity
                {
                    VendorName = item.strVendName,
                    VendDesc = item.strVendDesc,
                    Currency = item.strCurrency,
                    TaxCode = item.strTaxCode,
                    WithholdTax = item.bitWithholdTax,
                    WithholdTaxCode = item.strWithholdTaxCode,
                    TenderType = item.strTenderType,
                    Department = item.intDept,
                    APAccount = item.intGLNumberAP,
                    PrepayAccount = item.intGLNumberPrePay
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The payment with this document number (PY-...); 0 when there is none.
        /// </summary>
        public long GetVendPayID(string id)
        {
            try
            {
                // Matches the document number exactly against the header's strSource.
                return _dBContext.Repository<tblVendPay>().Table().Where(a => a.strSource == id).Select(a => a.lngVendPayID).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The supplier transactions a payment settled, of one detail type (mEnums.PL_VendTransDTType).
        /// </summary>
        public IEnumerable<PaymentsEntity> GetVendTransData(long id1, int id2)
        {
            try
            {
                // The inner join leaves out detail lines whose supplier transaction is missing.
                // Amount is the detail line's own amount, which PaymentRecord stores negative,
                // while InvAmount is the whole original transaction.
                return (from dt in _dBContext.Repository<tblVendTransDT>().Table()
                        join tr in _dBContext.Repository<tblVendTran>().Table() on dt.lngVendTrID equals tr.lngVendTrID
                        where dt.lngVendPayID == id1 && dt.intTransType == id2
                        select new PaymentsEntity
                        {
                            LngID = dt.lngID,
                            VendTrID = tr.lngVendTrID,
                            DocumentNumber = tr.strInvPDocID,
                            Reference = tr.strInvDepNumber,
                            PONumber = tr.strPoNumber,
                            JournalDate = tr.dteJournalDate,
                            TransType = dt.intTransType,
                            InvAmount = tr.decInvAmount,
                            InvAmountF = tr.decInvAmountF,
                            Amount = dt.decAmount,
                            AmountF = dt.decAmountF,
                            IsForeign = dt.bitIsForeign,
                            Currency = tr.strCurrency
                        }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public VendorPayEntity GetVendPayDataByPayID(long id1)
        {
            try
            {
                // Maps every header column the screen shows; the result is null when the ID is
                // unknown.
                return _dBContext.Repository<tblVendPay>().Table().Where(a => a.lngVendPayID == id1).Select(a => new VendorPayEntity
                {
                    VendPayID = a.lngVendPayID, SystemDate = a.dteSystemDate, JournalDate = a.dteJournalDate, UserName = a.strUserName,
                    JourID = a.lngJourID, VendName = a.strVendName, Source = a.strSource, BankAcct = a.intBankAcct, Amount = a.decAmount,
                    IsReversed = a.bitReversed, IsReversal = a.bitReversal, Comment = a.strComment, PayBy = a.intPayBy, Deposit = a.decDeposit,
                    Dept = a.intDept, Currency = a.strCurrency, IsForeign = a.bitIsForeign, Exchange = a.decExchange, AmountF = a.decAmountF,
                    DepositF = a.decDepositF, IsFromInvPaymt = a.bitFromInvPaymt, WHTaxCode = a.strWHTaxCode, WHPerc = a.decWHPerc,
                    WHAmt = a.decWHAmt, WHAmtF = a.decWHAmtF, IsForeignBank = a.blnForeignBank, BankExchange = a.decBankExchange,
                    BankCurrency = a.strBankCurrency, BankAmount = a.decBankAmount, BankAmountF = a.decBankAmountF, PaidBy = a.strPaidBy,
                    Reference = a.strReference
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// An approved payment batch (tblVendPayApproval) to pay from; null when there is none.
        /// </summary>
        public PaymentApprovalsEntity GetVendPayApprovalData(long id1)
        {
            try
            {
                // The supplier is left-joined on its name, so a batch whose supplier row is
                // missing still comes back, with VendDesc null.
                return (from a in _dBContext.Repository<tblVendPayApproval>().Table()
                        join v in _dBContext.Repository<tblVendor>().Table() on a.strVendName equals v.strVendName into vendors
                        from v in vendors.DefaultIfEmpty()
                        where a.lngVendPayApprovalID == id1
                        select new PaymentApprovalsEntity
                        {
                            VendPayApprovalID = a.lngVendPayApprovalID, SystemDate = a.dteSystemDate, JournalDate = a.dteJournalDate,
                            UserName = a.strUserName, VendName = a.strVendName, Currency = a.strCurrency, IsForeign = a.bitIsForeign,
                            Amount = a.decAmount, Exchange = a.decExchange, AmountF = a.decAmountF, Prepayment = a.decPrepayment,
                            PrepaymentF = a.decPrepaymentF, PrepaymentUsed = a.bitPrepaymentUsed, WHTaxCode = a.strWHTaxCode,
                            WHPerc = a.decWHPerc, WHAmt = a.decWHAmt, WHAmtF = a.decWHAmtF, Comment = a.strComment,
                            VendDesc = v == null ? null : v.strVendDesc
                        }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The unpaid lines of a supplier's approved payment batch.
        /// </summary>
        public IEnumerable<PaymentApprovalsDTEntity> GetVendPayApprovalDetailData(string id1, long id2)
        {
            try
            {
                // Both the batch ID and the supplier name must match, and lines with bitPaid set
                // are left out.
                return (from dt in _dBContext.Repository<tblVendPayApprovalDT>().Table()
                        join a in _dBContext.Repository<tblVendPayApproval>().Table() on dt.lngVendPayApprovalID equals a.lngVendPayApprovalID
                        where dt.lngVendPayApprovalID == id2 && a.strVendName == id1 && dt.bitPaid == false
                        select new PaymentApprovalsDTEntity
                        {
                            VendPayApprovalID = dt.lngVendPayApprovalID, VendPayApprovalLineID = dt.lngVendPayApprovalLineID,
                            InvDepNumber = dt.strInvDepNumber, InvPDocID = dt.strInvPDocID, JournalDate = dt.dteJournalDate,
                            PoNumber = dt.strPoNumber, OrgAmount = dt.decOrgAmount, OweAmount = dt.decOweAmount,
                            DiscAvailable = dt.decDiscAvailable, Amount = dt.decAmount, Discount = dt.decDiscount, IsForeign = dt.bitIsForeign,
                            AmountF = dt.decAmountF, DiscountF = dt.decDiscountF, Paid = dt.bitPaid, ID = dt.lngID
                        }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Posts one payment. Failures come back in ExceptionData (nothing is kept then), as the
        /// receipts do.
        /// </summary>
        public PaymentsHelper PaymentRecord(PaymentsHelper paymentsHelper)
        {
            try
            {
                // Work in the scope is kept only if Complete is reached. An exception skips
                // Complete, and disposing the scope rolls back what took part in it.
                using (var transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadUncommitted }))
                {
                    // The journal is committed first because InsertVendPay stores its number on
                    // the payment header.
                    paymentsHelper.jourID = SetupGLJournalEntry(paymentsHelper);
                    _dBContext.ProcedureName = "GetVendPayID";
                    _dBContext.CreateParameters();
                    // GetVendPayID gives the new header ID, or 0 through FirstOrDefault if it
                    // returns no row. The header, the prepayment detail line and every settlement
                    // line carry this ID, so it is fetched before any of them.
                    paymentsHelper.VendPayID = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand()).FirstOrDefault();
                    InsertVendPay(paymentsHelper);
                    // A standalone prepayment transaction is written only when PrePayment is not
                    // zero.
                    if (paymentsHelper.PrePayment != 0)
                    {
                        InsertPrepayment(paymentsHelper);
                    }
                    InsertVendTransDT(paymentsHelper);
                    // Balances are worked out again after all the lines exist, so the new lines
                    // are counted.
                    UpdateVendorAndLastIDs(paymentsHelper);
                    transaction.Complete();
                }
                return paymentsHelper;
            }
            catch (Exception ex)
            {
                // The error goes back to the caller in the helper instead of being thrown, so
                // callers must check ExceptionData.
                paymentsHelper.ExceptionData = ex;
                return paymentsHelper;
            }
        }

        /// <summary>
        /// Reverses a posted payment: a reversing journal of its ledger journal, its header and
        /// lines marked reversed, the supplier balances worked out again and its documents removed.
        /// </summary>
        public string PaymentProcessReversal(PaymentsHelper paymentsHelper)
        {
            try
            {
                using (var transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadUncommitted }))
                {
                    // The original journal number is read from the payment header by PayID, inside
                    // the same scope.
                    long jourId = GetJournalIdFromCode(paymentsHelper.PayID);
                    // The reversing journal's comment names the original journal; for journal 512
                    // it reads "Commenting J512".
                    GLEntry glEntry = NewPaymentJournal(paymentsHelper, "Commenting J" + jourId);
                    glEntry.LoadReversalEntryIntoObject(jourId, false, false, null, paymentsHelper.BankIsForiegn, false, false);
                    glEntry.uCommit(LinkedAccountsHelper(paymentsHelper), true);

                    // The header and every detail line of the payment are flagged with
                    // parameterized statements. The payment is not deleted.
                    _dBContext.ExecuteWithStoreProcedure("UPDATE tblVendPay SET bitReversed = 1 WHERE lngVendPayID = @PayID", new SqlParameter("PayID", paymentsHelper.PayID));
                    _dBContext.ExecuteWithStoreProcedure("UPDATE tblVendTransDT SET bitReversed = 1 WHERE lngVendPayID = @PayID", new SqlParameter("PayID", paymentsHelper.PayID));
                    // Balances are worked out again only after the flags are set, so the reversed
                    // lines are left out.
                    UpdateVendYTDBal(paymentsHelper.VendNumber, paymentsHelper.CurrentYearBegan);
                    _dBContext.Save();
                    // The source document is removed last, just before Complete.
                    _commonService.DocumentSearchAndDelete(paymentsHelper.SourceDoc, "");
                    transaction.Complete();
                    // Returns the fixed text "done"; failures are thrown, not returned.
                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A supplier payment journal for the supplier and payment document, with this comment.
        /// </summary>
        private GLEntry NewPaymentJournal(PaymentsHelper paymentsHelper, string comment)
        {
            // The journal takes the supplier's currency and exchange rate, the document date and
            // the current user.
            var gl = new GLEntry(paymentsHelper.DocumentDate, paymentsHelper.VendorCurrencyCode, paymentsHelper.VendExchange, false, paymentsHelper.PL_oCurrentUser);
            gl.CallingModule = GLEntry.JournalModule.aecjm_VendorsAndPurchases;
            gl.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Payments;
            gl.BankReconType = GLEntry.BankReconTransModuleTypes.Vendor;
            gl.CustVendGenInvID = paymentsHelper.VendNumber;
            gl.EntryType = GLEntry.JournalEntryType.aecjet_Payments;
            gl.PayType = GLEntry.JournalEntryPayType.InvoicePayment;
            gl.Comment = comment;
            gl.Source = paymentsHelper.SourceDoc;
            return gl;
        }

        /// <summary>
        /// The payment's journal: the bank account is credited with what leaves the bank, the
        /// supplier's payables account debited with the invoices settled, prepayments debited,
        /// discounts received and withheld tax credited, and exchange variances posted to the
        /// currency exchange account. Returns the journal number.
        /// </summary>
        private long SetupGLJournalEntry(PaymentsHelper paymentsHelper)
        {
            // The journal comment joins the supplier code and name with " - ", as in "SUP01 -
            // Supplier".
            GLEntry gl = NewPaymentJournal(paymentsHelper, paymentsHelper.VendNumber + " - " + paymentsHelper.VendName);

            var glEntryService = new GLEntryService();
            // The supplier's own payables account is used when set; a blank one falls back to the
            // linked AP account. Prepayments below follow the same rule.
            string apAccount = glEntryService.GetAPAccount(paymentsHelper.VendNumber);
            apAccount = !string.IsNullOrWhiteSpace(apAccount) ? apAccount : gl.LinkedAccounts.AP;
            string prepayAccount = glEntryService.GetPrePayAccount(paymentsHelper.VendNumber);
            prepayAccount = !string.IsNullOrWhiteSpace(prepayAccount) ? prepayAccount : gl.LinkedAccounts.Prepayments;
            // The department for every line except the bank line (which parses its own) and the
            // withholding lines (which use 0).
            int department = DepartmentOf(paymentsHelper.DeptAccount);
            string comment = paymentsHelper.Comment;

            // The bank line is credited with TotalBankAmount. The foreign amount, bank currency
            // and bank exchange are passed only when the bank is foreign. Account number and
            // department both come from the same Account string.
            AddLine(gl, mSysFunctions.GetAccountNumber(paymentsHelper.Account), paymentsHelper.TotalBankAmount, true, comment, mSysFunctions.GetDepartmentNumber(paymentsHelper.Account),
                paymentsHelper.BankIsForiegn ? paymentsHelper.TotalBankAmountF : 0, paymentsHelper.BankIsForiegn, paymentsHelper.BankCurrency, paymentsHelper.BankExchange);
            // The payables line is a debit. It carries a foreign amount only for a foreign
            // supplier, but it is never flagged as foreign-bank and has no currency.
            AddLine(gl, apAccount, paymentsHelper.TotalAPAmount, false, comment, department, paymentsHelper.IsForeign ? paymentsHelper.TotalAPAmountF : 0, false, "", 0);
            AddLine(gl, prepayAccount, paymentsHelper.TotalPrePayments, false, comment, department, paymentsHelper.IsForeign ? paymentsHelper.TotalPrePaymentsF : 0, false, "", 0);
            // Discount received is a credit to the linked purchase discount account, in home
            // currency only.
            AddLine(gl, gl.LinkedAccounts.PurchaseDiscount, paymentsHelper.DiscMatched, true, comment, department, 0, false, "", 0);
            // Withholding lines are added only when a code is chosen and the tax codes are loaded
            // and set up.
            if (!string.IsNullOrEmpty(paymentsHelper.SelectedWTTaxCode) && paymentsHelper.oTaxCodes != null && !paymentsHelper.oTaxCodes.TaxNotSetup)
            {
                var exemptions = new clTaxExemptions();
                paymentsHelper.taxline = new clTaxLine(ref paymentsHelper.oTaxCodes, ref exemptions, ref exemptions);
                // When the hidden-items list has entries, the code is taken from it at
                // WTTaxCodeIndex; otherwise the selected text is used.
                paymentsHelper.taxline.InputTaxCode = paymentsHelper.WTTaxCodeHiddenItems != null && paymentsHelper.WTTaxCodeHiddenItems.Count > 0
                    ? paymentsHelper.WTTaxCodeHiddenItems.ElementAt(paymentsHelper.WTTaxCodeIndex) : paymentsHelper.SelectedWTTaxCode;
                // Tax is worked out on the sum of all grid payment amounts; with no grid, the base
                // is 0.
                paymentsHelper.taxline.InputLineAmount = paymentsHelper.PaymentsGridData == null ? 0 : paymentsHelper.PaymentsGridData.Sum(p => p.PaymentAmount);
                for (int i = 0; i < paymentsHelper.taxline.Count; i++)
                {
                    // A changed withholding amount replaces the computed amount on every tax line.
                    // Foreign example: tax 100.00 at exchange 18.5 posts 1,850.00 home and 100.00
                    // foreign.
                    decimal tax = paymentsHelper.IsWTchanged ? paymentsHelper.WithholdTaxAmt : paymentsHelper.taxline[i].ReturnTaxAmount();
                    decimal rate = paymentsHelper.IsForeign ? paymentsHelper.VendExchange : 1;
                    AddLine(gl, paymentsHelper.taxline[i].LinkedAccount, Math.Round(tax * rate, 2), true, comment, 0, paymentsHelper.IsForeign ? tax : 0, false, "", 0);
                }
            }
            // Supplier exchange variance: credited when positive, and debited when negative
            // through AddLine's side flip.
            if (paymentsHelper.IsForeign)
            {
                AddLine(gl, gl.LinkedAccounts.CurrencyExchange, paymentsHelper.TotalVariance, true, comment, department, 0, false, "", 0);
            }
            // The bank's exchange variance goes to the same exchange account, in a separate line.
            if (paymentsHelper.BankIsForiegn)
            {
                AddLine(gl, gl.LinkedAccounts.CurrencyExchange, paymentsHelper.TotalBankVariance, true, comment, department, 0, false, "", 0);
            }
            // The journal number can be read only after the commit.
            gl.uCommit(LinkedAccountsHelper(paymentsHelper), true);
            return gl.RETURNTransJournalNumber;
        }

        /// <summary>
        /// Adds a line on the given side for a positive amount and on the other side for a
        /// negative one; a zero amount adds nothing.
        /// </summary>
        private static void AddLine(GLEntry gl, string account, decimal homeAmount, bool isCredit, string comment, int department,
            decimal foreignAmount, bool isForeignBank, string currency, decimal exchange)
        {
            // Example: -50.00 asked as a credit becomes a debit of 50.00. A home amount of 0 with
            // a foreign amount of -10.00 also flips the side, and both amounts are passed as
            // absolute values.
            if (homeAmount == 0 && foreignAmount == 0)
            {
                return;
            }
            bool negative = homeAmount < 0 || (homeAmount == 0 && foreignAmount < 0);
            gl.AddEntry(account, Math.Abs(homeAmount), negative ? !isCredit : isCredit, comment ?? string.Empty, department, Math.Abs(foreignAmount), "", isForeignBank, currency ?? string.Empty, exchange);
        }

        /// <summary>
        /// The department of the document: none when blank, the department part of an account
        /// number ("1000-02"), else the number itself.
        /// </summary>
        private static int DepartmentOf(string deptAccount)
        {
            // A null or blank value means no department, which InsertVendPay stores as NULL.
            if (string.IsNullOrWhiteSpace(deptAccount))
            {
                return 0;
            }
            // Examples: "1000-02" goes through GetDepartmentNumber, and "3" gives 3. Text without
            // a dash that is not a number makes Convert.ToInt32 throw.
            return deptAccount.Contains("-") ? mSysFunctions.GetDepartmentNumber(deptAccount) : Convert.ToInt32(deptAccount);
        }

        /// <summary>
        /// Builds a new linked-accounts lookup for the document date on every call and takes its
        /// exchange and current earnings accounts. The current-year accounts come from the helper
        /// and are empty when GLHelper is null.
        /// </summary>
        private static GLEntryHelperEntity LinkedAccountsHelper(PaymentsHelper paymentsHelper)
        {
            var accounts = new LinkedAccountForSetUpGLService(paymentsHelper.DocumentDate, "");
            accounts.GetAllAccounts();
            return new GLEntryHelperEntity
            {
                LinkedAcctTrans_CurrencyExchange = accounts.CurrencyExchange,
                LinkedAcctTrans_CurrentEarnings = accounts.CurrentEarnings,
                LinkedAcctCY_CurrentEarnings = paymentsHelper.GLHelper?.LinkedAcctCY_CurrentEarnings ?? string.Empty,
                LinkedAcctCY_RetainedEarnings = paymentsHelper.GLHelper?.LinkedAcctCY_RetainedEarnings ?? string.Empty
            };
        }

        /// <summary>
        /// Amount holds the payables total and BankAmount holds what leaves the bank. VendName
        /// receives the supplier code (VendNumber).
        /// </summary>
        private void InsertVendPay(PaymentsHelper p)
        {
            _dBContext.ProcedureName = "InsertVendPayDetails";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("VendPayID", p.VendPayID);
            // SystemDate is today's date with no time, and JournalDate is the document date.
            _dBContext.AddParameters("SystemDate", DateTime.Today);
            _dBContext.AddParameters("JournalDate", p.DocumentDate);
            _dBContext.AddParameters("UserName", p.PL_oCurrentUser);
            _dBContext.AddParameters("JourID", p.jourID);
            _dBContext.AddParameters("VendName", p.VendNumber);
            _dBContext.AddParameters("Source", p.SourceDoc);
            _dBContext.AddParameters("BankAcct", p.Account);
            _dBContext.AddParameters("Amount", p.TotalAPAmount);
            _dBContext.AddParameters("Reversed", false);
            _dBContext.AddParameters("Reversal", false);
            _dBContext.AddParameters("Comment", p.Comment ?? string.Empty);
            _dBContext.AddParameters("PayBy", (int)p.PaidByIndex);
            _dBContext.AddParameters("Deposit", p.TotalPrePayments);
            int department = DepartmentOf(p.DeptAccount);
            // Department 0 is stored as NULL.
            _dBContext.AddParameters("Dept", department == 0 ? DBNull.Value : (object)department);
            // A foreign supplier's currency, exchange and foreign amounts are stored. For a home
            // supplier, the home currency, a rate of 1 and 0 amounts are stored.
            _dBContext.AddParameters("Currency", p.IsForeign ? p.VendorCurrencyCode : p.PL_HomeCurrencyCode);
            _dBContext.AddParameters("IsForeign", p.IsForeign);
            _dBContext.AddParameters("Exchange", p.IsForeign ? p.VendExchange : 1);
            _dBContext.AddParameters("AmountF", p.IsForeign ? p.TotalAPAmountF : 0m);
            _dBContext.AddParameters("DepositF", p.IsForeign ? p.TotalPrePaymentsF : 0m);
            _dBContext.AddParameters("FromInvPaymt", false);
            _dBContext.AddParameters("WHTaxCode", string.IsNullOrEmpty(p.SelectedWTTaxCode) ? DBNull.Value : (object)p.SelectedWTTaxCode);
            _dBContext.AddParameters("WHPerc", p.WithholdTax);
            // Withholding is entered in the supplier's currency. Foreign example: 100.00 at 18.5
            // stores WHAmt 1,850.00 and WHAmtF 100.00.
            _dBContext.AddParameters("WHAmt", p.IsForeign ? Math.Round(p.WithholdTaxAmt * p.VendExchange, 2) : p.WithholdTaxAmt);
            _dBContext.AddParameters("WHAmtF", p.IsForeign ? p.WithholdTaxAmt : 0m);
            _dBContext.AddParameters("ForeignBank", p.BankIsForiegn);
            _dBContext.AddParameters("BankExchange", p.BankIsForiegn ? p.BankExchange : 1);
            // A null bank currency is stored as the home currency.
            _dBContext.AddParameters("BankCurrency", p.BankCurrency ?? p.PL_HomeCurrencyCode);
            _dBContext.AddParameters("BankAmount", p.TotalBankAmount);
            _dBContext.AddParameters("BankAmountF", p.BankIsForiegn ? p.TotalBankAmountF : 0m);
            // Uses the chosen paid-by text, then the tender type, then empty text.
            _dBContext.AddParameters("PaidBy", p.SelectedPaidBy ?? p.SelectedTenderType ?? string.Empty);
            _dBContext.AddParameters("Reference", p.Reference ?? string.Empty);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// A prepayment stands as its own supplier transaction (a negative invoice amount) that
        /// later invoices are settled against.
        /// </summary>
        private void InsertPrepayment(PaymentsHelper p)
        {
            _dBContext.ProcedureName = "GetVendTransID";
            _dBContext.CreateParameters();
            // GetVendTransID gives the ID for the new transaction, or 0 if it returns no row.
            long vendTrId = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand()).FirstOrDefault();
            // Example: a prepayment of 200.00 in foreign currency at 18.5 gives 3,700.00 home; a
            // home prepayment is used unchanged.
            decimal home = p.IsForeign ? Math.Round(p.PrePayment * p.VendExchange, 2) : p.PrePayment;

            _dBContext.ProcedureName = "InsertVendTrans";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("VendTrID", vendTrId);
            _dBContext.AddParameters("VendName", p.VendNumber);
            _dBContext.AddParameters("SystemDate", DateTime.Today);
            _dBContext.AddParameters("JournalDate", p.DocumentDate);
            _dBContext.AddParameters("UserName", p.PL_oCurrentUser);
            _dBContext.AddParameters("InvPDocID", DBNull.Value);
            // The reference is the payment comment, or "Prepayment" when there is no comment.
            _dBContext.AddParameters("InvDepNumber", string.IsNullOrEmpty(p.Comment) ? "Prepayment" : p.Comment);
            _dBContext.AddParameters("PoNumber", "");
            // The Payment type is what GetPaymentsData's deposit view selects.
            _dBContext.AddParameters("TransType", mEnums.PL_VendTransType.Payment);
            // Stored negative, so the supplier is owed this amount back against later invoices.
            _dBContext.AddParameters("InvAmount", home * -1);
            _dBContext.AddParameters("InvAmountF", p.IsForeign ? p.PrePayment * -1 : 0m);
            _dBContext.AddParameters("Currency", p.IsForeign ? p.VendorCurrencyCode : p.PL_HomeCurrencyCode);
            _dBContext.AddParameters("IsForeign", p.IsForeign);
            _dBContext.AddParameters("Exchange", p.IsForeign ? p.VendExchange : 1);
            _dBContext.AddParameters("DocReRated", false);
            _dBContext.AddParameters("ReRated", DBNull.Value);
            _dBContext.AddParameters("ReRateCumltveValue", 0);
            _dBContext.AddParameters("Settled", false);
            _dBContext.AddParameters("DiscAvail", 0);
            _dBContext.AddParameters("DiscAvailF", 0);
            _dBContext.AddParameters("DiscExpires", p.DocumentDate);
            _dBContext.AddParameters("DueDate", p.DocumentDate);
            _dBContext.AddParameters("JEDocID", DBNull.Value);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            // Also writes a detail line against the new transaction, for the same negative
            // amounts, with the negative home amount as its owing-at-time.
            InsertVendTransDTLine(p, vendTrId, home * -1, p.IsForeign ? p.PrePayment * -1 : 0, home * -1, mEnums.PL_VendTransDTType.Payment);
        }

        /// <summary>
        /// One payment line and one discount line for each supplier transaction the payment
        /// settles; both reduce what is owed, so they are stored negative.
        /// </summary>
        private void InsertVendTransDT(PaymentsHelper p)
        {
            // With no grid, only the header and any prepayment are written.
            if (p.PaymentsGridData == null)
            {
                return;
            }
            foreach (var line in p.PaymentsGridData)
            {
                decimal payment = line.PaymentAmount;
                decimal discount = line.DiscTaken;
                // A grid row's transaction ID falls back to LngID when VendTrID is 0.
                long vendTrId = line.VendTrID != 0 ? line.VendTrID : line.LngID;
                if (payment != 0)
                {
                    // Foreign example: ActHomeAmt 1,000.00 plus ActPrepayAmt 0, less round(10.00
                    // discount × 18.5) = 185.00, gives 815.00, stored as -815.00. In home currency
                    // the payment amount is used as it is.
                    decimal home = p.IsForeign ? line.ActHomeAmt + line.ActPrepayAmt - Math.Round(discount * p.VendExchange, 2) : payment;
                    InsertVendTransDTLine(p, vendTrId, home * -1, p.IsForeign ? payment * -1 : 0, p.IsForeign ? line.OrigHome : line.AmountOwingIncl, mEnums.PL_VendTransDTType.Payment);
                }
                if (discount != 0)
                {
                    decimal home = p.IsForeign ? Math.Round(discount * p.VendExchange, 2) : discount;
                    // The discount becomes its own detail line of the PL_kVendDTJournal type, so
                    // it is told apart from the payment line on the same transaction.
                    InsertVendTransDTLine(p, vendTrId, home * -1, p.IsForeign ? discount * -1 : 0, p.IsForeign ? line.OrigHome : line.AmountOwingIncl, mEnums.PL_VendTransDTType.PL_kVendDTJournal);
                }
            }
        }

        /// <summary>
        /// Writes one tblVendTransDT row for the current payment ID. AmtOwingAtTimeF is always 0
        /// and Reversed is always false.
        /// </summary>
        private void InsertVendTransDTLine(PaymentsHelper p, long vendTrId, decimal amount, decimal amountF, decimal owingAtTime, mEnums.PL_VendTransDTType transType)
        {
            _dBContext.ProcedureName = "InsertVendTransDT";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("JournalDate", p.DocumentDate);
            _dBContext.AddParameters("VendTrID", vendTrId);
            _dBContext.AddParameters("VendPayID", p.VendPayID);
            _dBContext.AddParameters("Amount", amount);
            _dBContext.AddParameters("TransType", transType);
            _dBContext.AddParameters("AmtOwingAtTime", owingAtTime);
            _dBContext.AddParameters("Reversed", false);
            _dBContext.AddParameters("AmountF", amountF);
            _dBContext.AddParameters("AmtOwingAtTimeF", 0);
            _dBContext.AddParameters("IsForeign", p.IsForeign);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        private void UpdateVendorAndLastIDs(PaymentsHelper p)
        {
            // Balances are updated before the PY counter, and Save runs last.
            UpdateVendYTDBal(p.VendNumber, p.CurrentYearBegan);
            _dBContext.ProcedureName = "UpdatePaymentDocLastIds";
            _dBContext.CreateParameters();
            // Stores the next PY document number from the helper.
            _dBContext.AddParameters("Num", p.NextPYNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }

        private void UpdateVendYTDBal(string vendorCode, DateTime currentYearBegan)
        {
            // Runs with no parameters, before the balance update.
            _dBContext.ProcedureName = "UpdateDiscountsAvailableVendTrans";
            _dBContext.CreateParameters();
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            _dBContext.ProcedureName = "UpdateVendYTDBal";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Vendor", vendorCode);
            // An unset year-start date falls back to mSysVariables.dteCurrentYearBegan.
            _dBContext.AddParameters("CurrentYrStarts", currentYearBegan == default(DateTime) ? mSysVariables.dteCurrentYearBegan : currentYearBegan);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }
    }
}
