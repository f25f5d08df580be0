/*
 * Writes accounts-receivable receipt data to the database through stored procedures. Two methods
 * create open customer transactions for documents numbered SO-, LB- or CR- that a receipt is
 * allocated to. They skip documents that already have a stored transaction or a zero amount, give
 * each new row the next id after the table maximum, write that id back onto the allocation row,
 * and send all header and detail rows in one call as table-valued parameters. Two other methods
 * insert a receipt header through CustPayInsert by setting ProcedureName and building the
 * parameter list on the shared _dBContext, then asking it for the command text. Amounts are
 * converted to home currency when the customer or bank is foreign, and the foreign originals go in
 * the F columns. On a duplicate key, the header methods advance the next receipt or payment
 * number, rebuild the source document number, set IsRollBack and rethrow.
 */
using Palladium.Entities;
using Palladium.Entities.Business;
using Palladium.Model.DBContext;
using System.Collections.ObjectModel;
using Palladium.Common.Helpers;
using System.Linq;
using System;
using System.Data.SqlClient;
using NorreLio.Obberen.Common.Settings;
using Palladium.Model;

using Palladium.Common.Shared;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class ReceiptsService : BaseService
    {
        /// <summary>
        /// Creates one open customer transaction, a header plus a detail row, for each bank-receipt
        /// allocation whose document number starts with SO- or CR-, has no stored transaction with
        /// that order document id, and has a nonzero receipt amount. The stored amounts come from
        /// OriginalAmountIncl; the receipt amount only decides whether a row is made. The
        /// salesHelperEntity argument is not read. Returns the same helper, with CustTransID set on
        /// each allocation that got a row.
        /// </summary>
        public BankmanagerHelperEntity AllowBankReceiptProcessingtoSalesOrders(BankmanagerHelperEntity receiptsHelper, SalesHelperEntity salesHelperEntity = null)
        {
            try
            {
                // Header rows and detail rows are collected in parallel, one of each per
                // qualifying allocation, and are sent to the database only after the loop.
                ObservableCollection<CustTransEntity> CustomerTransactionData = new ObservableCollection<CustTransEntity>();
                ObservableCollection<CustTransDTEntity> CustomerTransactionDTData = new ObservableCollection<CustTransDTEntity>();
                // With a null or empty allocation list nothing is written and the helper is
                // returned unchanged.
                if (receiptsHelper.lstAllocations != null && receiptsHelper.lstAllocations.Count > 0)
                {
                    CustTransEntity _custTransactionEntity;
                    CustTransDTEntity _custTransactionDTEntity;
                    // Ids are assigned here rather than by the database. The cast to long? makes
                    // Max return null on an empty table, which becomes 0, so the first new row
                    // gets 1. If the current maximum is 40, the first qualifying allocation gets
                    // 41 and the next gets 42.
                    long _custTransID = _dBContext.Repository<tblCustTran>().Table()==null?0:_dBContext.Repository<tblCustTran>().Table().Max(a => (long?)a.lngCustTrID).GetValueOrDefault();
                    for (int i = 0; i < receiptsHelper.lstAllocations.Count; i++)
                    {
                        // DocumentNumber must not be null, because StartsWith is called on it
                        // directly. Documents with any other prefix are skipped without a row.
                        string docNumber = receiptsHelper.lstAllocations[i].DocumentNumber;
                        if (docNumber.StartsWith("SO-") || docNumber.StartsWith("CR-"))
                        {
                            // Looks for a stored transaction that already carries this order
                            // document id; a non-empty result skips the allocation. Only rows
                            // already in the table are seen, because the rows built in this loop
                            // are inserted after it ends.
                            string OrderNumber = _dBContext.Repository<tblCustTran>().Table()==null?string.Empty:_dBContext.Repository<tblCustTran>().Table().Where(a => a.strOrdDocID == docNumber).Select(a => a.strOrdDocID).FirstOrDefault();

                            decimal receiptAmount = receiptsHelper.lstAllocations[i].ReceiptAmount;
                            // Zero allocations make no row; negative amounts still pass this test.
                            if (string.IsNullOrEmpty(OrderNumber) && receiptAmount != 0)
                            {
                                _custTransactionEntity = new CustTransEntity();
                                // The pre-increment gives the header the next free id. The detail
                                // row below reads the already incremented value, so both rows
                                // share one id.
                                _custTransactionEntity.CustTrID = ++_custTransID;
                                _custTransactionEntity.CustID = receiptsHelper.BankManagerEntity.AccountName;
                                _custTransactionEntity.SystemDate = DateTime.Today;
                                _custTransactionEntity.JournalDate = receiptsHelper.BankManagerEntity.Date;

                                _custTransactionEntity.UserName = receiptsHelper.PL_oCurrentUser;
                                _custTransactionEntity.InvDocID = null;
                                _custTransactionEntity.OrdDocID = docNumber;
                                _custTransactionEntity.InvDepNumber = receiptsHelper.lstAllocations[i].Reference;
                                _custTransactionEntity.SoNumber = docNumber;
                                _custTransactionEntity.TransType = 1;
                                // Home-currency entries store the amount as it is, with exchange 1
                                // and a zero foreign amount. Foreign entries store the converted
                                // amount in InvAmount and the original in InvAmountF.
                                if (!receiptsHelper.BankManagerEntity.isForeign)
                                {
                                    _custTransactionEntity.InvAmount = receiptsHelper.lstAllocations[i].OriginalAmountIncl;
                                    _custTransactionEntity.InvAmountF = 0;
                                    _custTransactionEntity.Currency = SystemVariables.PL_HomeCurrencyCode;
                                    _custTransactionEntity.IsForeign = false;
                                    _custTransactionEntity.Exchange = 1;
                                }
                                else
                                {
                                    // Converts to home currency rounded to two places; decimal
                                    // Math.Round rounds midpoints to even. For example, 250.00 at
                                    // a rate of 1.2345 gives 308.625, which is stored as 308.62.
                                    decimal invamount = Math.Round((receiptsHelper.lstAllocations[i].OriginalAmountIncl) * receiptsHelper.BankManagerEntity.CustExchange, 2);
                                    _custTransactionEntity.InvAmount = invamount;
                                    _custTransactionEntity.InvAmountF = receiptsHelper.lstAllocations[i].OriginalAmountIncl;
                                    _custTransactionEntity.Currency = receiptsHelper.BankManagerEntity.Currency;
                                    _custTransactionEntity.IsForeign = true;
                                    _custTransactionEntity.Exchange = receiptsHelper.BankManagerEntity.CustExchange;
                                }
                                // New transactions start unsettled, with no discount, no re-rating
                                // and no journal entry link. The discount expiry and due date both
                                // equal the bank entry date.
                                _custTransactionEntity.DocReRated = false;
                                _custTransactionEntity.ReRated = null;
                                _custTransactionEntity.ReRateCumltveValue = 0;
                                _custTransactionEntity.Settled = false;
                                _custTransactionEntity.DiscAvail = 0;
                                _custTransactionEntity.DiscAvailF = 0;
                                _custTransactionEntity.DiscExpires = receiptsHelper.BankManagerEntity.Date;
                                _custTransactionEntity.DueDate = receiptsHelper.BankManagerEntity.Date;
                                _custTransactionEntity.JEDocID = null;
                                CustomerTransactionData.Add(_custTransactionEntity); //Create Single Entity

                                _custTransactionDTEntity = new CustTransDTEntity();
                                _custTransactionDTEntity.JournalDate = receiptsHelper.BankManagerEntity.Date;
                                _custTransactionDTEntity.CustTrID = _custTransID;

                                // No payment id is linked at this point, and the full amount is
                                // recorded as owing at the time.
                                _custTransactionDTEntity.CustPayID = null;
                                if (!receiptsHelper.BankManagerEntity.isForeign)
                                {
                                    _custTransactionDTEntity.Amount = receiptsHelper.lstAllocations[i].OriginalAmountIncl;
                                    _custTransactionDTEntity.AmtOwingAtTime = receiptsHelper.lstAllocations[i].OriginalAmountIncl;
                                    _custTransactionDTEntity.AmountF = 0;
                                    _custTransactionDTEntity.AmtOwingAtTimeF = 0;
                                    _custTransactionDTEntity.IsForeign = false;

                                }
                                else
                                {
                                    // Uses the same conversion and rounding as the header, so
                                    // Amount and AmtOwingAtTime equal the header's InvAmount for
                                    // this row.
                                    decimal Amount = Math.Round((receiptsHelper.lstAllocations[i].OriginalAmountIncl) * receiptsHelper.BankManagerEntity.CustExchange, 2);
                                    _custTransactionDTEntity.Amount = Amount;
                                    _custTransactionDTEntity.AmtOwingAtTime = Amount;
                                    _custTransactionDTEntity.AmountF = receiptsHelper.lstAllocations[i].OriginalAmountIncl;
                                    _custTransactionDTEntity.AmtOwingAtTimeF = receiptsHelper.lstAllocations[i].OriginalAmountIncl;
                                    _custTransactionDTEntity.IsForeign = true;
                                }
                                _custTransactionDTEntity.TransType = 1;


                                _custTransactionDTEntity.Reversed = false;

                                CustomerTransactionDTData.Add(_custTransactionDTEntity);
                                // Writes the new id back onto the allocation. Convert.ToInt32
                                // throws OverflowException if the id exceeds the int range.
                                receiptsHelper.lstAllocations[i].CustTransID = Convert.ToInt32(_custTransID);
                            }
                        }
                    }
                    // Rows are written only under the SQL Server provider, because they travel as
                    // table-valued parameters.
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        // Each collection is sent as a structured parameter of a user-defined
                        // table type. An empty collection, which occurs when no allocation
                        // qualified, is sent as null instead of an empty record set.
                        var paramcoldata = new SqlParameter
                        {
                            ParameterName = "@CustomerTransactionData",
                            SqlDbType = System.Data.SqlDbType.Structured,
                            Value = (CustomerTransactionData == null || CustomerTransactionData.Count == 0) ? null : CreateSqlDataRecordsForCustomerTransactionData(CustomerTransactionData),
                            TypeName = "CustomerTransactionTableType"
                        };
                        var paramcoldata1 = new SqlParameter
                        {
                            ParameterName = "@CustomerTransactionDTData",
                            SqlDbType = System.Data.SqlDbType.Structured,
                            Value = (CustomerTransactionDTData == null || CustomerTransactionDTData.Count == 0) ? null : CreateSqlDataRecordsForCustomerTransactionDTData(CustomerTransactionDTData),
                            TypeName = "CustomerTransactionDTTableType"
                        };
                        _dBContext.CreateParameters();
                        // Both tables go to CustomerTransactionInsert in a single call, so headers
                        // and details are inserted together and then committed by Save.
                        _dBContext.ExecuteWithStoreProcedure("CustomerTransactionInsert @CustomerTransactionData, @CustomerTransactionDTData", paramcoldata, paramcoldata1);
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace; nothing is undone here.
                throw;
            }
            return receiptsHelper;
        }
        /// <summary>
        /// Receipt-screen counterpart of the bank version. It also accepts LB- documents and
        /// chooses which grid amount gates a row from salesHelperEntity and the prefix. It takes
        /// the customer, date, currency and rate from the ReceiptsHelper itself, and stamps each
        /// new id on the grid row's LngID.
        /// </summary>
        public ReceiptsHelper AllowReceiptProcessingtoSalesOrders(ReceiptsHelper receiptsHelper, SalesHelperEntity salesHelperEntity=null)
        {
            try
            {
                ObservableCollection<CustTransEntity> CustomerTransactionData = new ObservableCollection<CustTransEntity>();
                ObservableCollection<CustTransDTEntity> CustomerTransactionDTData = new ObservableCollection<CustTransDTEntity>();
                // Nothing is written when the grid is null or empty.
                if (receiptsHelper.ReceiptGridData != null && receiptsHelper.ReceiptGridData.Count > 0)
                {
                    CustTransEntity _custTransactionEntity;
                    CustTransDTEntity _custTransactionDTEntity;
                    // Same id seed as the bank version: the table maximum, or 0 when the table is
                    // empty, incremented once per new row.
                    long _custTransID = _dBContext.Repository<tblCustTran>().Table() == null ? 0 : _dBContext.Repository<tblCustTran>().Table().Max(a => (long?)a.lngCustTrID).GetValueOrDefault();
                    for (int i = 0; i < receiptsHelper.ReceiptGridData.Count; i++)
                    {
                        string docNumber = receiptsHelper.ReceiptGridData[i].DocumentNumber;
                        // DocumentNumber must not be null here either; any prefix other than these
                        // three is skipped.
                        if (docNumber.StartsWith("SO-") || docNumber.StartsWith("LB-") || docNumber.StartsWith("CR-"))
                        {
                            string OrderNumber = _dBContext.Repository<tblCustTran>().Table() == null ? string.Empty : _dBContext.Repository<tblCustTran>().Table().Where(a => a.strOrdDocID == docNumber).Select(a => a.strOrdDocID).FirstOrDefault();
                            decimal receiptAmount;
                            receiptAmount = default(decimal);
                            // ReceiptAmount gates the row only when no sales helper is passed and
                            // the document is not LB-; every other case uses ReceiptsAmt. For
                            // example, an LB- row is judged by ReceiptsAmt even when
                            // salesHelperEntity is null.
                            if (salesHelperEntity == null && !docNumber.StartsWith("LB-"))
                            {
                                receiptAmount = receiptsHelper.ReceiptGridData[i].ReceiptAmount;
                            }
                            else
                            {
                                receiptAmount = receiptsHelper.ReceiptGridData[i].ReceiptsAmt;
                            }

                            // The chosen amount only gates creation; the stored amounts come from
                            // OrigAmountIncl.
                            if (string.IsNullOrEmpty(OrderNumber) && receiptAmount!=0)
                            {
                                _custTransactionEntity = new CustTransEntity();
                                _custTransactionEntity.CustTrID = ++_custTransID;
                                _custTransactionEntity.CustID = receiptsHelper.CustNumber;
                                _custTransactionEntity.SystemDate = DateTime.Today;
                                _custTransactionEntity.JournalDate = receiptsHelper.DocumentDate;

                                _custTransactionEntity.UserName = receiptsHelper.PL_oCurrentUser;
                                _custTransactionEntity.InvDocID = null;
                                _custTransactionEntity.OrdDocID = docNumber;
                                _custTransactionEntity.InvDepNumber = receiptsHelper.ReceiptGridData[i].Reference;
                                _custTransactionEntity.SoNumber = docNumber;
                                _custTransactionEntity.TransType = 1;
                                if (!receiptsHelper.IsForeign)
                                {
                                    _custTransactionEntity.InvAmount = receiptsHelper.ReceiptGridData[i].OrigAmountIncl;
                                    _custTransactionEntity.InvAmountF = 0;
                                    // The home currency code comes from the helper here, not from
                                    // SystemVariables.
                                    _custTransactionEntity.Currency = receiptsHelper.PL_HomeCurrencyCode;
                                    _custTransactionEntity.IsForeign = false;
                                    _custTransactionEntity.Exchange = 1;
                                }
                                else
                                {
                                    // Converts with the helper's CustExchangeLocal rounded to two
                                    // places; 80.00 at 1.5 gives 120.00.
                                    decimal invamount = Math.Round((receiptsHelper.ReceiptGridData[i].OrigAmountIncl) * receiptsHelper.CustExchangeLocal, 2);
                                    _custTransactionEntity.InvAmount = invamount;
                                    _custTransactionEntity.InvAmountF = receiptsHelper.ReceiptGridData[i].OrigAmountIncl;
                                    _custTransactionEntity.Currency = receiptsHelper.CustomerCurrencyCode;
                                    _custTransactionEntity.IsForeign = true;
                                    _custTransactionEntity.Exchange = receiptsHelper.CustExchangeLocal;
                                }
                                _custTransactionEntity.DocReRated = false;
                                _custTransactionEntity.ReRated = null;
                                _custTransactionEntity.ReRateCumltveValue = 0;
                                _custTransactionEntity.Settled = false;
                                _custTransactionEntity.DiscAvail = 0;
                                _custTransactionEntity.DiscAvailF = 0;
                                _custTransactionEntity.DiscExpires = receiptsHelper.DocumentDate;
                                _custTransactionEntity.DueDate = receiptsHelper.DocumentDate;
                                _custTransactionEntity.JEDocID = null;
                                CustomerTransactionData.Add(_custTransactionEntity); //Create Single Entity

                                _custTransactionDTEntity = new CustTransDTEntity();
                                _custTransactionDTEntity.JournalDate = receiptsHelper.DocumentDate;
                                // Shares the header's already incremented id.
                                _custTransactionDTEntity.CustTrID = _custTransID;

                                _custTransactionDTEntity.CustPayID = null;
                                if (!receiptsHelper.IsForeign)
                                {
                                    _custTransactionDTEntity.Amount = receiptsHelper.ReceiptGridData[i].OrigAmountIncl;
                                    _custTransactionDTEntity.AmtOwingAtTime = receiptsHelper.ReceiptGridData[i].OrigAmountIncl;
                                    _custTransactionDTEntity.AmountF = 0;
                                    _custTransactionDTEntity.AmtOwingAtTimeF = 0;
                                    _custTransactionDTEntity.IsForeign = false;

                                }
                                else
                                {
                                    decimal Amount = Math.Round((receiptsHelper.ReceiptGridData[i].OrigAmountIncl) * receiptsHelper.CustExchangeLocal, 2);
                                    _custTransactionDTEntity.Amount = Amount;
                                    _custTransactionDTEntity.AmtOwingAtTime = Amount;
                                    _custTransactionDTEntity.AmountF = receiptsHelper.ReceiptGridData[i].OrigAmountIncl;
                                    _custTransactionDTEntity.AmtOwingAtTimeF = receiptsHelper.ReceiptGridData[i].OrigAmountIncl;
                                    _custTransactionDTEntity.IsForeign = true;
                                }
                                _custTransactionDTEntity.TransType = 1;


                                _custTransactionDTEntity.Reversed = false;

                                CustomerTransactionDTData.Add(_custTransactionDTEntity);
                                // LngID receives the full long id with no narrowing.
                                receiptsHelper.ReceiptGridData[i].LngID = _custTransID;
                            }
                        }
                    }
                    // Rows are written only under the SQL Server provider.
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        var paramcoldata = new SqlParameter
                        {
                            ParameterName = "@CustomerTransactionData",
                            SqlDbType = System.Data.SqlDbType.Structured,
                            Value = (CustomerTransactionData == null || CustomerTransactionData.Count == 0) ? null : CreateSqlDataRecordsForCustomerTransactionData(CustomerTransactionData),
                            TypeName = "CustomerTransactionTableType"
                        };
                        var paramcoldata1 = new SqlParameter
                        {
                            ParameterName = "@CustomerTransactionDTData",
                            SqlDbType = System.Data.SqlDbType.Structured,
                            Value = (CustomerTransactionDTData == null || CustomerTransactionDTData.Count == 0) ? null : CreateSqlDataRecordsForCustomerTransactionDTData(CustomerTransactionDTData),
                            TypeName = "CustomerTransactionDTTableType"
                        };
                        _dBContext.CreateParameters();
                        // Both tables go to CustomerTransactionInsert in one call, committed by
                        // Save.
                        _dBContext.ExecuteWithStoreProcedure("CustomerTransactionInsert @CustomerTransactionData, @CustomerTransactionDTData", paramcoldata, paramcoldata1);
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            // Returns the same helper; grid rows that got a transaction now carry its id.
            return receiptsHelper;
        }

        /// <summary>
        /// Inserts one receipt header through CustPayInsert, using the helper's CustPayID and
        /// SourceDoc. When a tender type is passed, it supplies the account, amount, PayBy index
        /// and PaidBy name in place of the helper's values. Foreign customer amounts are converted
        /// with CustExchangeLocal, and bank amounts with BankExchange.
        /// </summary>
        public ReceiptsHelper MakeReceiptHeaderEntry(ReceiptsHelper receiptsHelper, SalesHelperEntity salesHelperEntity = null, TenderTypesEntity tenderTypesEntity = null)
        {
            try
            {
                // The procedure name and parameter list live on the shared _dBContext. They must
                // be set and filled before GetExecuteSqlCommand builds the command from them.
                _dBContext.ProcedureName = "CustPayInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustPayID", receiptsHelper.CustPayID);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("DocumentDate", receiptsHelper.DocumentDate);
                _dBContext.AddParameters("CurrentUser", receiptsHelper.PL_oCurrentUser);
                _dBContext.AddParameters("jourID", receiptsHelper.jourID);
                _dBContext.AddParameters("CustNumber", receiptsHelper.CustNumber);
                _dBContext.AddParameters("SourceDoc", receiptsHelper.SourceDoc);
                if (tenderTypesEntity == null)
                {
                    _dBContext.AddParameters("Account", receiptsHelper.Account);
                }
                else
                {
                    _dBContext.AddParameters("Account", tenderTypesEntity.MethodAccount);
                }
                if (tenderTypesEntity == null)
                {
                    // Amount is the home-currency value. For a foreign customer it is Total times
                    // CustExchangeLocal, not rounded here; 100 at 1.25 gives 125.
                    _dBContext.AddParameters("Amount", receiptsHelper.IsForeign ? receiptsHelper.Total * receiptsHelper.CustExchangeLocal : receiptsHelper.Total);
                }
                else
                {
                    _dBContext.AddParameters("Amount", receiptsHelper.IsForeign ? tenderTypesEntity.MethodAmount * receiptsHelper.CustExchangeLocal : tenderTypesEntity.MethodAmount);
                }
                _dBContext.AddParameters("Reversed", false);
                _dBContext.AddParameters("Reversal", false);
                _dBContext.AddParameters("Comment", receiptsHelper.Comment);
                // Without a tender type PayBy is 0; with one it is the tender's display order
                // minus one, so display order 1 gives 0.
                _dBContext.AddParameters("PayBy", tenderTypesEntity == null ? 0 : tenderTypesEntity.MethodDisplayOrder - 1);

                // Deposit is converted with CustExchangeRate and rounded to two places; 50 at
                // 1.333 gives 66.65.
                _dBContext.AddParameters("Deposit", receiptsHelper.IsForeign ? Math.Round(receiptsHelper.Deposit * receiptsHelper.CustExchangeRate, 2) : receiptsHelper.Deposit);

                // Dept is null when departments are off or when the department number derived from
                // DeptAccount is 0. Otherwise the account itself is passed.
                if (!receiptsHelper.PL_DepartmentsEnabled || mSysFunctions.GetDepartmentNumber(receiptsHelper.DeptAccount) == 0)
                {
                    _dBContext.AddParameters("Dept", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("Dept", receiptsHelper.DeptAccount);
                }
                // A home-currency customer gets rate 1 and zero foreign columns. A foreign
                // customer gets its currency code and CustExchangeLocal, with the unconverted
                // values in the F columns.
                if (!receiptsHelper.IsForeign)
                {
                    _dBContext.AddParameters("Currency", receiptsHelper.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", false);
                    _dBContext.AddParameters("Exchange", 1);
                    _dBContext.AddParameters("AmountF", 0);
                    _dBContext.AddParameters("DepositF", 0);
                }
                else
                {
                    _dBContext.AddParameters("Currency", receiptsHelper.CustomerCurrencyCode);
                    _dBContext.AddParameters("IsForeign", true);
                    _dBContext.AddParameters("Exchange", receiptsHelper.CustExchangeLocal);
                    // AmountF is the receipt Total, or the tender's amount when a tender type
                    // supplied Amount.
                    _dBContext.AddParameters("AmountF", tenderTypesEntity == null ? receiptsHelper.Total : tenderTypesEntity.MethodAmount);
                    _dBContext.AddParameters("DepositF", receiptsHelper.Deposit);
                }
                _dBContext.AddParameters("FromInvPaymt", false);
                // Bank currency is handled apart from customer currency. A foreign bank gets
                // BankExchange, its currency, and BankAmount converted and rounded (200 at 1.1
                // gives 220.00), with the original in BankAmountF. A home bank gets rate 1 and
                // BankAmount rounded as it is.
                _dBContext.AddParameters("ForeignBank", receiptsHelper.BankIsForiegn);
                if (receiptsHelper.BankIsForiegn)
                {
                    _dBContext.AddParameters("BankExchange", receiptsHelper.BankExchange);
                    _dBContext.AddParameters("BankCurrency", receiptsHelper.BankCurrency);
                    _dBContext.AddParameters("BankAmount", Math.Round(receiptsHelper.BankAmount * receiptsHelper.BankExchange, 2));
                    _dBContext.AddParameters("BankAmountF", receiptsHelper.BankAmount);

                }
                else
                {
                    _dBContext.AddParameters("BankExchange", 1);
                    _dBContext.AddParameters("BankCurrency", receiptsHelper.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("BankAmount", Math.Round(receiptsHelper.BankAmount, 2));
                    _dBContext.AddParameters("BankAmountF", 0);

                }
                // A negative index means no withholding code is selected, and null is sent.
                // Otherwise the code is taken from the hidden list at that index; an index at or
                // past the list's count makes ElementAt throw ArgumentOutOfRangeException.
                if (receiptsHelper.WTTaxCodeIndex < 0)
                {
                    _dBContext.AddParameters("WHTaxCode", DBNull.Value);
                }
                else
                {
                    if (receiptsHelper.WTTaxCodeHiddenItems != null && receiptsHelper.WTTaxCodeHiddenItems.Count > 0)
                    {
                        string strWTaxCode = receiptsHelper.WTTaxCodeHiddenItems.ElementAt(receiptsHelper.WTTaxCodeIndex);
                        _dBContext.AddParameters("WHTaxCode", strWTaxCode);
                    }
                    else
                    {
                        _dBContext.AddParameters("WHTaxCode", DBNull.Value);
                    }
                }
                // WHPer takes the helper's WithholdTax as it is.
                _dBContext.AddParameters("WHPer", receiptsHelper.WithholdTax);
                if (!receiptsHelper.IsForeign)
                {
                    _dBContext.AddParameters("WHAmt", receiptsHelper.WithholdTaxAmt);
                    _dBContext.AddParameters("WHAmtF", 0);

                }
                else
                {
                    // A foreign withholding amount is converted with BankExchange and rounded to
                    // two places, and the original is kept in WHAmtF.
                    decimal whamt = Math.Round(receiptsHelper.WithholdTaxAmt * receiptsHelper.BankExchange, 2);
                    _dBContext.AddParameters("WHAmt", whamt);
                    _dBContext.AddParameters("WHAmtF", receiptsHelper.WithholdTaxAmt);
                }               
                // PaidBy is the helper's selected tender type, or the passed tender's Name.
                if (tenderTypesEntity == null)
                {
                    _dBContext.AddParameters("PaidBy", receiptsHelper.SelectedTenderType);
                }
                else
                {
                    _dBContext.AddParameters("PaidBy", tenderTypesEntity.Name);
                }
                _dBContext.AddParameters("IsPrinted", false);
                // Executes the command built from the procedure name and the collected parameters,
                // then Save commits.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return receiptsHelper;
            }
            catch (SqlException ex)
            {
                // 2627 is the SQL Server error for a violated primary key or unique constraint,
                // here meaning the receipt number already exists. The handler advances
                // NextRCNumber by one and copies it to the tender's LaybyCustPayID when a tender
                // is given. It then rebuilds SourceDoc, sets IsRollBack and rethrows. The helper's
                // CustPayID is not changed here.
                if (ex.Number == 2627)
                {//creating duplicate entries
                    receiptsHelper.NextRCNumber = receiptsHelper.NextRCNumber + 1;
                    if (tenderTypesEntity != null)
                    {
                        tenderTypesEntity.LaybyCustPayID = receiptsHelper.NextRCNumber;
                    }
                    // The terminal id defaults to RCNumber. In terminal mode it is replaced by the
                    // terminal id whenever that id's string form is non-empty.
                    var terminalId = receiptsHelper.RCNumber;
                    if (SystemVariables.IsTerminal)
                    {
                        if (!string.IsNullOrEmpty(GetTerminalId().ToString()))
                        {
                            terminalId = GetTerminalId().ToString();
                        }
                    }
                    // The rebuilt number replaces SourceDoc, which the next call sends as the
                    // SourceDoc parameter.
                    receiptsHelper.SourceDoc = CommonFunctions.GetNextDocNumberReceipt(0, receiptsHelper.NextRCNumber, terminalId);
                    receiptsHelper.IsRollBack = true;
                    // The exception still propagates after the helper is updated. Any other
                    // SqlException, and any other exception, is rethrown without touching the
                    // helper.
                    throw ex;
                }
                else
                {
                    throw ex;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }


        }
        /// <summary>
        /// Runs GetWithholdingTaxValueOnTaxCode for one code and returns the first decimal in the
        /// result, or 0 when the procedure returns no rows.
        /// </summary>
        public decimal GetWithholdingTaxValueOnTaxCode(string withHoldingTaxCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetWithholdingTaxValueOnTaxCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("WithHoldingTaxCode", withHoldingTaxCode);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Inserts a receipt header for a bank-manager entry through CustPayInsert. The withholding
        /// percentage is looked up first, outside the try, so a failure there propagates without
        /// the duplicate-key handling. The payment id is computed from the current table maximum.
        /// Customer amounts use the bank entity's CustExchange, bank amounts use BankExchangeValue,
        /// and PayBy is always 1.
        /// </summary>
        public BankmanagerHelperEntity MakeBankReceiptHeaderEntry(BankmanagerHelperEntity receiptsHelper, SalesHelperEntity salesHelperEntity = null, TenderTypesEntity tenderTypesEntity = null)
        {
            string withHoldingTaxCode = receiptsHelper.SelectedWTTaxCode;
            decimal percentvalue = GetWithholdingTaxValueOnTaxCode(withHoldingTaxCode);
            receiptsHelper.WHPerc = percentvalue;
            try
            {
                // The new id is the largest stored lngCustPayID plus one. An empty table gives
                // null, treated as 0, so the first id is 1; a maximum of 57 gives 58. It is
                // recomputed on every call, including a retry.
                receiptsHelper.VendPayID = _dBContext.Repository<tblCustPay>().Table() != null ? _dBContext.Repository<tblCustPay>().Table().Select(a => (long?)a.lngCustPayID).Max().GetValueOrDefault() + 1 : 1;
                _dBContext.ProcedureName = "CustPayInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustPayID", receiptsHelper.VendPayID);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("DocumentDate", receiptsHelper.BankManagerEntity.Date);
                _dBContext.AddParameters("CurrentUser", receiptsHelper.PL_oCurrentUser);
                _dBContext.AddParameters("jourID", receiptsHelper.jourID);
                _dBContext.AddParameters("CustNumber", receiptsHelper.BankManagerEntity.AccountName);
                // SourceDoc is taken from strPaymentNumber, which the duplicate-key handler below
                // rebuilds.
                _dBContext.AddParameters("SourceDoc", receiptsHelper.strPaymentNumber);
                _dBContext.AddParameters("Account", receiptsHelper.txtAcct1Text);
                // For a foreign entry, Amount is Total times CustExchange, unrounded; 100 at 1.5
                // gives 150.
                _dBContext.AddParameters("Amount", receiptsHelper.BankManagerEntity.isForeign ? receiptsHelper.Total * receiptsHelper.BankManagerEntity.CustExchange : receiptsHelper.Total);
                _dBContext.AddParameters("Reversed", false);
                _dBContext.AddParameters("Reversal", false);
                _dBContext.AddParameters("Comment", receiptsHelper.BankManagerEntity.Comment);
                _dBContext.AddParameters("PayBy", 1);
                _dBContext.AddParameters("Deposit", receiptsHelper.BankManagerEntity.isForeign ? Math.Round(receiptsHelper.BankManagerEntity.Deposit * receiptsHelper.BankManagerEntity.CustExchange, 2) : receiptsHelper.BankManagerEntity.Deposit);
                // Dept depends on the global department switch and the selected department number;
                // 0 means none and sends null.
                if (!SystemVariables.PL_DepartmentsEnabled || receiptsHelper.intSelectedDepetment == 0)
                {
                    _dBContext.AddParameters("Dept", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("Dept", receiptsHelper.intSelectedDepetment);
                }
                if (!receiptsHelper.BankManagerEntity.isForeign)
                {
                    _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", false);
                    _dBContext.AddParameters("Exchange", 1);
                    _dBContext.AddParameters("AmountF", 0);
                    _dBContext.AddParameters("DepositF", 0);
                }
                else
                {
                    _dBContext.AddParameters("Currency", receiptsHelper.BankManagerEntity.Currency);
                    _dBContext.AddParameters("IsForeign", true);
                    // The rate is rounded to four places, so 1.23456 is sent as 1.2346.
                    _dBContext.AddParameters("Exchange", Math.Round(receiptsHelper.BankManagerEntity.CustExchange, 4));
                    // AmountF divides the allocated total by CustExchange, so CustExchange must be
                    // nonzero for a foreign entry or DivideByZeroException is thrown. An allocated
                    // total of 1234.50 at 1.5 gives 823.
                    _dBContext.AddParameters("AmountF", receiptsHelper.decAllocatedTotal / receiptsHelper.BankManagerEntity.CustExchange);
                    _dBContext.AddParameters("DepositF", receiptsHelper.BankManagerEntity.Deposit);
                }
                _dBContext.AddParameters("FromInvPaymt", false);
                _dBContext.AddParameters("ForeignBank", receiptsHelper.blnBankIsForeign);
                // For a foreign bank, BankAmount is Total times BankExchangeValue rounded to two
                // places, and BankAmountF is Total rounded. For a home bank, rate 1 and the home
                // currency are sent, BankAmount uses the same product, and BankAmountF is 0.
                if (receiptsHelper.blnBankIsForeign)
                {
                    _dBContext.AddParameters("BankExchange", receiptsHelper.BankExchangeValue);
                    _dBContext.AddParameters("BankCurrency", receiptsHelper.SelectedCurrency);
                    _dBContext.AddParameters("BankAmount", Math.Round(receiptsHelper.BankManagerEntity.Total * receiptsHelper.BankExchangeValue, 2));
                    _dBContext.AddParameters("BankAmountF", Math.Round(receiptsHelper.BankManagerEntity.Total, 2));

                }
                else
                {
                    _dBContext.AddParameters("BankExchange", 1);
                    _dBContext.AddParameters("BankCurrency", SystemVariables.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("BankAmount", Math.Round(receiptsHelper.BankManagerEntity.Total * receiptsHelper.BankExchangeValue, 2));
                    _dBContext.AddParameters("BankAmountF", 0);

                }
                // Any non-null code, including an empty string, is sent as it is; only null
                // becomes DBNull.
                if (receiptsHelper.SelectedWTTaxCode != null)
                {
                    _dBContext.AddParameters("WHTaxCode", receiptsHelper.SelectedWTTaxCode);

                }
                else
                {
                    _dBContext.AddParameters("WHTaxCode", DBNull.Value);
                }
              
                // WHPer is the percentage looked up at the start of the method, or 0 if the code
                // had no row.
                _dBContext.AddParameters("WHPer", receiptsHelper.WHPerc);
                if (!receiptsHelper.BankManagerEntity.isForeign)
                {
                    _dBContext.AddParameters("WHAmt", receiptsHelper.WithholdTaxAmt);
                    _dBContext.AddParameters("WHAmtF", 0);

                }
                else
                {
                    // A foreign withholding amount is converted with BankExchangeValue and rounded
                    // to two places, and the original is kept in WHAmtF.
                    decimal whamt = Math.Round(receiptsHelper.WithholdTaxAmt * receiptsHelper.BankExchangeValue, 2);
                    _dBContext.AddParameters("WHAmt", whamt);
                    _dBContext.AddParameters("WHAmtF", receiptsHelper.WithholdTaxAmt);
                }
                // PaidBy is the bank entry's Source rather than a tender name.
                _dBContext.AddParameters("PaidBy", receiptsHelper.BankManagerEntity.Source);                                                   
                _dBContext.AddParameters("IsPrinted", false);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return receiptsHelper;
            }
            catch (SqlException ex)
            {
                // Duplicate-key handling mirrors the receipt version but works on NextPYNumber and
                // PYNumber. It sets both SourceDoc and strPaymentNumber to the rebuilt number;
                // strPaymentNumber is the value the next call sends. VendPayID needs no change
                // because it is recomputed on each call.
                if (ex.Number == 2627)
                {//creating duplicate entries
                    receiptsHelper.NextPYNumber = receiptsHelper.NextPYNumber + 1;
                    if (tenderTypesEntity != null)
                    {
                        tenderTypesEntity.LaybyCustPayID = receiptsHelper.NextPYNumber;
                    }
                    var terminalId = receiptsHelper.PYNumber;
                    if (SystemVariables.IsTerminal)
                    {
                        if (!string.IsNullOrEmpty(GetTerminalId().ToString()))
                        {
                            terminalId = GetTerminalId().ToString();
                        }
                    }
                    receiptsHelper.SourceDoc = CommonFunctions.GetNextDocNumberReceipt(0, receiptsHelper.NextPYNumber, terminalId);
                    receiptsHelper.strPaymentNumber = CommonFunctions.GetNextDocNumberReceipt(0, receiptsHelper.NextPYNumber, terminalId);
                    receiptsHelper.IsRollBack=true;
                    // Rethrows after updating the helper; other errors pass through unchanged.
                    throw ex;
                }
                else
                {
                    throw ex;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }


        }
    }
}
