/*
 * Records customer receipts and bank deposits in the customer transaction tables by calling stored
 * procedures on the shared _dBContext. The single-insert methods take the next transaction id from
 * _commonService and write a Deposit header with a Receipt detail line. Amounts are stored as
 * negatives, and foreign-currency entries carry both a home amount rounded to cents and the
 * foreign amount. The bulk methods turn each allocated row into Receipt and Discount detail
 * records, plus a header record for each discount, and send them as two table-valued parameters in
 * one SQL Server call. Two further methods run UpdateCustTransForWrongDiscount with only the
 * foreign flag as input, and every method returns the helper it was given.
 */
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Business;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class ReceiptsService : BaseService
    {
        /// <summary>
        /// Writes one bank deposit as a customer transaction header (BankCustTransInsert) followed
        /// by its Receipt detail line (BankCustTransDTInsert), both keyed by the same id from
        /// GetMaxCustomerTranID. The account name on BankManagerEntity is passed as the customer
        /// id. The helper is returned as received; the new id is not written back to it.
        /// </summary>
        public BankmanagerHelperEntity InsertBankCustTransAndDT(BankmanagerHelperEntity receiptsHelper)
        {
            try
            {
                // Fetched once and reused for both procedure calls, so the header and detail rows
                // share one CustTrID.
                long MaxCustomerTranID = _commonService.GetMaxCustomerTranID();

                // The context is reused for both calls; ProcedureName and the parameter set are
                // replaced again before the detail insert below.
                _dBContext.ProcedureName = "BankCustTransInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustTrID", MaxCustomerTranID);
                _dBContext.AddParameters("CustID", receiptsHelper.BankManagerEntity.AccountName);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", receiptsHelper.BankManagerEntity.Date);
                _dBContext.AddParameters("UserName", receiptsHelper.PL_oCurrentUser);
                _dBContext.AddParameters("InvDocID", DBNull.Value);
                // A null or empty comment falls back to the literal "Deposit" as the document
                // number.
                _dBContext.AddParameters("InvDepNumber", string.IsNullOrEmpty(receiptsHelper.BankManagerEntity.Comment) ? "Deposit" : receiptsHelper.BankManagerEntity.Comment);
                _dBContext.AddParameters("SoNumber", "");
                // The header is typed Deposit while its detail line below is typed Receipt.
                _dBContext.AddParameters("TransType", (byte)Palladium.Common.Enums.CustTransTypeEnum.Deposit);
                // Home-currency deposits store only the home amount; the foreign amount is 0, the
                // rate is fixed at 1 and the currency is the system home currency code.
                if (receiptsHelper.BankManagerEntity.isForeign == false)
                {
                    // Amounts are stored negated: a deposit of 250.00 becomes -250.00.
                    _dBContext.AddParameters("InvAmount", receiptsHelper.BankManagerEntity.Deposit * (-1));
                    _dBContext.AddParameters("InvAmountF", 0);
                    _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", false);
                    _dBContext.AddParameters("Exchange", 1m);
                }
                else
                {
                    // The converted home amount is rounded to 2 places before negation. Example:
                    // Deposit 100 at CustExchange 1.23456 gives 123.456, rounded to 123.46 and
                    // stored as -123.46, while InvAmountF is -100 and Exchange is rounded to 4
                    // places, 1.2346.
                    _dBContext.AddParameters("InvAmount", Math.Round(receiptsHelper.BankManagerEntity.Deposit * receiptsHelper.BankManagerEntity.CustExchange, 2) * (-1));
                    _dBContext.AddParameters("InvAmountF", receiptsHelper.BankManagerEntity.Deposit * (-1));
                    _dBContext.AddParameters("Currency", receiptsHelper.BankManagerEntity.Currency);
                    _dBContext.AddParameters("IsForeign", true);
                    _dBContext.AddParameters("Exchange", Math.Round(receiptsHelper.BankManagerEntity.CustExchange, 4));
                }
                
                // A new deposit starts unsettled, not re-rated and with no discount; discount
                // expiry and due date both take the journal date.
                _dBContext.AddParameters("DocReRated", false);
                _dBContext.AddParameters("ReRated", DBNull.Value);
                _dBContext.AddParameters("ReRateCumltveValue", 0);
                _dBContext.AddParameters("Settled", false);
                _dBContext.AddParameters("DiscAvail", 0);
                _dBContext.AddParameters("DiscAvailF", 0);
                _dBContext.AddParameters("DiscExpires", receiptsHelper.BankManagerEntity.Date);
                _dBContext.AddParameters("DueDate", receiptsHelper.BankManagerEntity.Date);
                _dBContext.AddParameters("JEDocID", DBNull.Value);
                _dBContext.AddParameters("OrdDocID", DBNull.Value);
                // The header is executed and saved before the detail insert starts.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // Detail line for the same CustTrID, with CustPayID taken from VendPayID on the
                // helper.
                _dBContext.ProcedureName = "BankCustTransDTInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalDate", receiptsHelper.BankManagerEntity.Date);
                _dBContext.AddParameters("CustTrID", MaxCustomerTranID);
                _dBContext.AddParameters("CustPayID", receiptsHelper.VendPayID);
                if (receiptsHelper.BankManagerEntity.isForeign == false)
                {                                       
                    // AmtOwingAtTime equals the deposit amount itself, so the line records the
                    // full deposit as owing when it was written.
                    _dBContext.AddParameters("InvAmount", receiptsHelper.BankManagerEntity.Deposit * (-1));
                    _dBContext.AddParameters("AmtOwingAtTime", receiptsHelper.BankManagerEntity.Deposit * (-1));
                    _dBContext.AddParameters("AmountF", 0);
                    _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                    _dBContext.AddParameters("IsForeign", false);
                }
                else
                {
                    // Same rounding as the header, so the home amount here matches the InvAmount
                    // sent with the header.
                    _dBContext.AddParameters("InvAmount", Math.Round(receiptsHelper.BankManagerEntity.Deposit * receiptsHelper.BankManagerEntity.CustExchange, 2) * (-1));                   
                    _dBContext.AddParameters("IsForeign", true);
                    _dBContext.AddParameters("AmtOwingAtTime", Math.Round(receiptsHelper.BankManagerEntity.Deposit * receiptsHelper.BankManagerEntity.CustExchange, 2) * (-1));
                    _dBContext.AddParameters("AmountF", receiptsHelper.BankManagerEntity.Deposit * (-1));
                    _dBContext.AddParameters("AmtOwingAtTimeF", receiptsHelper.BankManagerEntity.Deposit * (-1));
                }
                _dBContext.AddParameters("TransTypeDT", (byte)Palladium.Common.Enums.CustTransDTTypeEnum.Receipt);
                _dBContext.AddParameters("Reversed", false);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return receiptsHelper;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Same deposit write as InsertBankCustTransAndDT but fed from a ReceiptsHelper and done in
        /// a single call to CustTransDTInsert, which receives header and detail fields together.
        /// Customer id, date, currency and rate come from CustNumber, DocumentDate,
        /// CustomerCurrencyCode and CustExchangeLocal.
        /// </summary>
        public ReceiptsHelper InsertCustTransAndDT(ReceiptsHelper receiptsHelper)
        {
            try
            {
                // Next transaction id; unlike the bank version it is used in only one procedure
                // call.
                long MaxCustomerTranID = _commonService.GetMaxCustomerTranID();

                _dBContext.ProcedureName = "CustTransDTInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustTrID", MaxCustomerTranID);
                _dBContext.AddParameters("CustID", receiptsHelper.CustNumber);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", receiptsHelper.DocumentDate);
                _dBContext.AddParameters("UserName", receiptsHelper.PL_oCurrentUser);
                _dBContext.AddParameters("InvDocID", DBNull.Value);
                _dBContext.AddParameters("InvDepNumber", string.IsNullOrEmpty(receiptsHelper.Comment) ? "Deposit" : receiptsHelper.Comment);
                _dBContext.AddParameters("SoNumber", "");
                _dBContext.AddParameters("TransType", (byte)Palladium.Common.Enums.CustTransTypeEnum.Deposit);
                if (receiptsHelper.IsForeign == false)
                {
                    _dBContext.AddParameters("InvAmount", receiptsHelper.Deposit * (-1));
                    _dBContext.AddParameters("InvAmountF", 0);
                    // The home currency code comes from the helper here, not from SystemVariables.
                    _dBContext.AddParameters("Currency", receiptsHelper.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", false);
                    _dBContext.AddParameters("Exchange", 1);
                    // Each branch also adds the detail amounts alongside the header ones, since
                    // the one procedure takes both sets.
                    _dBContext.AddParameters("AmtOwingAtTime", receiptsHelper.Deposit * (-1));
                    _dBContext.AddParameters("AmountF", 0);
                    _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                }
                else
                {
                    // Foreign example: Deposit 40 at CustExchangeLocal 1.5 gives InvAmount and
                    // AmtOwingAtTime of -60.00, and InvAmountF, AmountF and AmtOwingAtTimeF of
                    // -40.
                    _dBContext.AddParameters("InvAmount", Math.Round(receiptsHelper.Deposit * receiptsHelper.CustExchangeLocal, 2) * (-1));
                    _dBContext.AddParameters("InvAmountF", receiptsHelper.Deposit * (-1));
                    _dBContext.AddParameters("Currency", receiptsHelper.CustomerCurrencyCode);
                    _dBContext.AddParameters("IsForeign", true);
                    _dBContext.AddParameters("Exchange", Math.Round(receiptsHelper.CustExchangeLocal, 4));
                    _dBContext.AddParameters("AmtOwingAtTime", Math.Round(receiptsHelper.Deposit * receiptsHelper.CustExchangeLocal, 2) * (-1));
                    _dBContext.AddParameters("AmountF", receiptsHelper.Deposit * (-1));
                    _dBContext.AddParameters("AmtOwingAtTimeF", receiptsHelper.Deposit * (-1));
                }

                _dBContext.AddParameters("DocReRated", false);
                _dBContext.AddParameters("ReRated", DBNull.Value);
                _dBContext.AddParameters("ReRateCumltveValue", 0);
                _dBContext.AddParameters("Settled", false);
                _dBContext.AddParameters("DiscAvail", 0);
                _dBContext.AddParameters("DiscAvailF", 0);
                _dBContext.AddParameters("DiscExpires", receiptsHelper.DocumentDate);
                _dBContext.AddParameters("DueDate", receiptsHelper.DocumentDate);
                _dBContext.AddParameters("JEDocID", DBNull.Value);
                _dBContext.AddParameters("OrdDocID", DBNull.Value);
                // Detail-only fields follow the header fields in the same parameter list.
                _dBContext.AddParameters("CustPayID", receiptsHelper.CustPayID);
                _dBContext.AddParameters("TransTypeDT", (byte)Palladium.Common.Enums.CustTransDTTypeEnum.Receipt);                
                _dBContext.AddParameters("Reversed", false);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return receiptsHelper;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Builds in memory the detail records for every receipt grid row, plus a header record for
        /// each discount, then sends them all to BulkInsertForCustTransDT in one call. Nothing is
        /// written when ReceiptGridData is null or empty or when the provider is not SQL Server; in
        /// every case the helper is returned as given.
        /// </summary>
        public ReceiptsHelper BulkInsertForCustTransDT(ReceiptsHelper receiptsHelper, TenderTypesEntity tenderTypesEntity = null)
        {
            try
            {
                // Both lists are filled in the loop and later turned into table-valued parameters.
                ObservableCollection<CustTransDTEntity> CustTransDTList = new ObservableCollection<CustTransDTEntity>();
                ObservableCollection<CustTransEntity> CustTransList = new ObservableCollection<CustTransEntity>();
                if (receiptsHelper.ReceiptGridData != null && receiptsHelper.ReceiptGridData.Count > 0)
                {
                    CustTransDTEntity custTransDT;
                    CustTransEntity custTrans;
                    foreach (ReceiptsCustomerEntity receiptsCustomer in receiptsHelper.ReceiptGridData)
                    {
                        // LngID becomes the CustTrID of every record built for this row.
                        long ID = receiptsCustomer.LngID;
                        decimal ReceiptAmount;
                        // With a tender type, its MethodAmount replaces each row's own
                        // ReceiptAmount, so every row gets the same amount.
                        if (tenderTypesEntity == null)
                            ReceiptAmount = receiptsCustomer.ReceiptAmount;
                        else
                            ReceiptAmount = tenderTypesEntity.MethodAmount;
                        // Home value of the row, home amount plus prepayment amount, used only on
                        // foreign rows.
                        decimal ActAmt = receiptsCustomer.ActHomeAmt + receiptsCustomer.ActPrepayAmt;
                        decimal DiscTaken = receiptsCustomer.DiscTaken;
                        // A row yields a Receipt detail only when money was received and a
                        // Discount detail only when a discount was taken; a row with both at zero
                        // produces nothing, and one with both produces two details.
                        if (ReceiptAmount != 0)
                        {
                            custTransDT = new CustTransDTEntity();
                            custTransDT.JournalDate = receiptsHelper.DocumentDate;
                            custTransDT.CustTrID = ID;
                            custTransDT.CustPayID = receiptsHelper.CustPayID;
                            if (receiptsHelper.IsForeign == false)
                            {
                                // Home rows store the received amount negated, with the row's
                                // inclusive due amount recorded as owing.
                                custTransDT.Amount = ReceiptAmount * (-1);
                                custTransDT.AmtOwingAtTime = receiptsCustomer.DueAmountIncl;
                                custTransDT.AmountF = 0;
                                custTransDT.AmtOwingAtTimeF = 0;
                                custTransDT.IsForeign = false;
                            }
                            else
                            {
                                // Foreign rows take the home amount from ActAmt less the discount
                                // converted and rounded to cents, not from ReceiptAmount times the
                                // rate. Example: ActAmt 500, DiscTaken 10, rate 1.25 gives 500 -
                                // 12.50 = 487.50, stored as -487.50, while AmountF is the negated
                                // ReceiptAmount.
                                custTransDT.Amount = (ActAmt - Math.Round(DiscTaken * receiptsHelper.CustExchangeLocal, 2)) * (-1);
                                // Owing at the time is OrigHome for foreign rows, while home rows
                                // use DueAmountIncl.
                                custTransDT.AmtOwingAtTime = receiptsCustomer.OrigHome;
                                custTransDT.AmountF = ReceiptAmount * (-1);
                                custTransDT.AmtOwingAtTimeF = receiptsCustomer.DueAmountIncl;
                                custTransDT.IsForeign = true;
                            }

                            custTransDT.TransType = (byte)Palladium.Common.Enums.CustTransDTTypeEnum.Receipt;
                            custTransDT.Reversed = false;
                            CustTransDTList.Add(custTransDT);
                        }
                        // A discount adds a Discount detail and also a header record carrying the
                        // discount in DiscAvail.
                        if (DiscTaken != 0)
                        {
                            custTransDT = new CustTransDTEntity();
                            custTransDT.JournalDate = receiptsHelper.DocumentDate;
                            custTransDT.CustTrID = ID;
                            custTransDT.CustPayID = receiptsHelper.CustPayID;
                            if (receiptsHelper.IsForeign == false)
                            {
                                custTransDT.Amount = DiscTaken * (-1);
                                custTransDT.AmtOwingAtTime = receiptsCustomer.DueAmountIncl;
                                custTransDT.AmountF = 0;
                                custTransDT.AmtOwingAtTimeF = 0;
                                custTransDT.IsForeign = false;
                            }
                            else
                            {
                                decimal BaseHomeValue = 0;
                                // When the whole due amount is discount and nothing was received,
                                // the home value is ActAmt itself rather than a conversion at the
                                // current rate. Example: DueAmountIncl 20, DiscTaken 20,
                                // ReceiptAmount 0 and ActAmt 23.10 give Amount -23.10 whatever
                                // CustExchangeLocal is.
                                if (receiptsCustomer.DueAmountIncl == receiptsCustomer.DiscTaken && ReceiptAmount == 0)//Paid with credit note, on Invoice discount date.
                                    BaseHomeValue = ActAmt;
                                else
                                    BaseHomeValue = DiscTaken * receiptsHelper.CustExchangeLocal;
                                // Rounded to cents before negation; DiscTaken 10 at 1.2345 gives
                                // 12.345, which Math.Round's default banker's rounding turns into
                                // 12.34, stored as -12.34.
                                custTransDT.Amount = Math.Round(BaseHomeValue, 2) * (-1);
                                custTransDT.AmtOwingAtTime = receiptsCustomer.OrigHome;
                                custTransDT.AmountF = DiscTaken * (-1);
                                custTransDT.AmtOwingAtTimeF = receiptsCustomer.DueAmountIncl;
                                custTransDT.IsForeign = true;
                            }
                            custTransDT.TransType = (byte)Palladium.Common.Enums.CustTransDTTypeEnum.Discount;
                            custTransDT.Reversed = false;
                            CustTransDTList.Add(custTransDT);

                            // The header record makes the same BaseHomeValue choice as the detail
                            // above, so DiscAvail equals the detail amount but positive.
                            custTrans = new CustTransEntity();
                            if (receiptsHelper.IsForeign == false)
                            {
                                custTrans.DiscAvail = DiscTaken;
                                custTrans.DiscAvailF = 0;
                            }
                            else
                            {
                                decimal BaseHomeValue = 0;
                                if (receiptsCustomer.DueAmountIncl == receiptsCustomer.DiscTaken && ReceiptAmount == 0)//Paid with credit note, on Invoice discount date.
                                    BaseHomeValue = ActAmt;
                                else
                                    BaseHomeValue = DiscTaken * receiptsHelper.CustExchangeLocal;
                                custTrans.DiscAvail = Math.Round(BaseHomeValue, 2);
                                custTrans.DiscAvailF = DiscTaken;
                            }
                            // Only CustTrID and the DiscAvail pair come from the row; dates are
                            // set to today and text fields to empty strings so every field has a
                            // value.
                            custTrans.CustTrID = ID;
                            custTrans.SystemDate = custTrans.JournalDate = custTrans.DiscExpires = custTrans.DueDate = DateTime.Today;
                            custTrans.CustID = custTrans.UserName = custTrans.InvDepNumber = custTrans.SoNumber = custTrans.Currency = custTrans.JEDocID = custTrans.OrdDocID = string.Empty;
                            custTrans.ReRated = DateTime.Today;
                            CustTransList.Add(custTrans);
                        }
                    }

                    // Only SQL Server gets the write; for any other provider the built lists are
                    // discarded.
                    if (_dBContext.ProviderType == Palladium.Model.DBContext.DataProvider.SqlServer)
                    {
                        SqlParameter sqlCustomerTransList = new SqlParameter();
                        sqlCustomerTransList.ParameterName = "@CustomerTransactionData";
                        sqlCustomerTransList.SqlDbType = SqlDbType.Structured;
                        // An empty list is sent as null instead of being converted; for example,
                        // when no row had a discount the header parameter is null while the detail
                        // one still carries the receipts.
                        sqlCustomerTransList.Value = (CustTransList == null || CustTransList.Count == 0) ? null : CreateSqlDataRecordsForCustomerTransactionData(CustTransList);
                        sqlCustomerTransList.TypeName = "CustomerTransactionTableType";

                        SqlParameter sqlCustomerTransDTList = new SqlParameter();
                        sqlCustomerTransDTList.ParameterName = "@CustomerTransactionDTData";
                        sqlCustomerTransDTList.SqlDbType = SqlDbType.Structured;
                        sqlCustomerTransDTList.Value = (CustTransDTList == null || CustTransDTList.Count == 0) ? null : CreateSqlDataRecordsForCustomerTransactionDTData(CustTransDTList);
                        sqlCustomerTransDTList.TypeName = "CustomerTransactionDTTableType";

                        // The two structured parameters are passed straight to
                        // ExecuteWithStoreProcedure, with command text naming them in the order
                        // the procedure takes them.
                        _dBContext.CreateParameters();
                        _dBContext.ExecuteWithStoreProcedure("BulkInsertForCustTransDT @CustomerTransactionData, @CustomerTransactionDTData", sqlCustomerTransList, sqlCustomerTransDTList);
                        _dBContext.Save();
                    }                  
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return receiptsHelper;
        }

        /// <summary>
        /// Bank-manager version of BulkInsertForCustTransDT: rows come from lstAllocations,
        /// CustTrID from CustTransID, date and rate from BankManagerEntity and CustPayID from
        /// VendPayID, and ReceiptAmount is always the allocation's own. The same Receipt, Discount
        /// and header-record rules apply, with the differences noted below.
        /// </summary>
        public BankmanagerHelperEntity BulkInsertForBankCustTransDT(BankmanagerHelperEntity receiptsHelper, TenderTypesEntity tenderTypesEntity = null)
        {
            try
            {
                ObservableCollection<CustTransDTEntity> CustTransDTList = new ObservableCollection<CustTransDTEntity>();
                ObservableCollection<CustTransEntity> CustTransList = new ObservableCollection<CustTransEntity>();
                if (receiptsHelper.lstAllocations != null && receiptsHelper.lstAllocations.Count > 0)
                {
                    CustTransDTEntity custTransDT;
                    CustTransEntity custTrans;
                    foreach (BMAllocationsEntity receiptsCustomer in receiptsHelper.lstAllocations)
                    {
                        long ID = receiptsCustomer.CustTransID;
                        decimal ReceiptAmount = receiptsCustomer.ReceiptAmount;
                        // ActAmt here is the allocation's home amount alone, with no prepayment
                        // added.
                        decimal ActAmt = receiptsCustomer.AcutalAPAmountHome;
                        decimal DiscTaken = receiptsCustomer.DiscountTaken;
                        if (ReceiptAmount != 0)
                        {
                            custTransDT = new CustTransDTEntity();
                            custTransDT.JournalDate = receiptsHelper.BankManagerEntity.Date;
                            custTransDT.CustTrID = ID;
                            custTransDT.CustPayID = receiptsHelper.VendPayID;
                            if (receiptsHelper.BankManagerEntity.isForeign == false)
                            {
                                custTransDT.Amount = ReceiptAmount * (-1);
                                custTransDT.AmtOwingAtTime = receiptsCustomer.DueAmountIncl;
                                custTransDT.AmountF = 0;
                                custTransDT.AmtOwingAtTimeF = 0;
                                custTransDT.IsForeign = false;
                            }
                            else
                            {
                                // The home amount is ActAmt less the rounded converted discount:
                                // ActAmt 300, DiscTaken 4 and rate 1.1 give 4.40 and 295.60,
                                // stored as -295.60.
                                decimal DiscLessTax = DiscTaken * receiptsHelper.BankManagerEntity.CustExchange;
                                DiscLessTax = Math.Round(DiscLessTax, 2);
                                DiscLessTax = ActAmt - DiscLessTax;
                                custTransDT.Amount = DiscLessTax * (-1); ;
                                // AmtOwingAtTime is the due amount converted at the rate and left
                                // unrounded; DueAmountIncl 100.5 at 1.333 gives 133.9665.
                                custTransDT.AmtOwingAtTime = receiptsCustomer.DueAmountIncl * receiptsHelper.BankManagerEntity.CustExchange;
                                custTransDT.AmountF = ReceiptAmount * (-1);
                                custTransDT.AmtOwingAtTimeF = receiptsCustomer.DueAmountIncl;
                                custTransDT.IsForeign = true;
                            }
                            
                            custTransDT.TransType = (byte)Palladium.Common.Enums.CustTransDTTypeEnum.Receipt;
                            custTransDT.Reversed = false;
                            CustTransDTList.Add(custTransDT);
                        }
                        if (DiscTaken != 0)
                        {
                            custTransDT = new CustTransDTEntity();
                            custTransDT.JournalDate = receiptsHelper.BankManagerEntity.Date;
                            custTransDT.CustTrID = ID;
                            custTransDT.CustPayID = receiptsHelper.VendPayID;
                            if (receiptsHelper.BankManagerEntity.isForeign == false)
                            {
                                custTransDT.Amount = DiscTaken * (-1);
                                custTransDT.AmtOwingAtTime = receiptsCustomer.DueAmountIncl;
                                custTransDT.AmountF = 0;
                                custTransDT.AmtOwingAtTimeF = 0;
                                custTransDT.IsForeign = false;
                            }
                            else
                            {
                                // The foreign discount is always the converted, rounded discount,
                                // with no ActAmt case as in the grid version, and AmtOwingAtTime
                                // stays the unconverted DueAmountIncl.
                                decimal Disc = DiscTaken * receiptsHelper.BankManagerEntity.CustExchange;
                                Disc = Math.Round(Disc, 2);
                                custTransDT.Amount = Math.Round(Disc, 2) * (-1); ;
                                custTransDT.AmtOwingAtTime = receiptsCustomer.DueAmountIncl;
                                custTransDT.AmountF = DiscTaken * (-1);
                                custTransDT.AmtOwingAtTimeF = receiptsCustomer.DueAmountIncl;
                                custTransDT.IsForeign = true;
                            }
                            custTransDT.TransType = (byte)Palladium.Common.Enums.CustTransDTTypeEnum.Discount;
                            custTransDT.Reversed = false;
                            CustTransDTList.Add(custTransDT);

                            custTrans = new CustTransEntity();
                            if (receiptsHelper.BankManagerEntity.isForeign == false)
                            {
                                custTrans.DiscAvail = DiscTaken;
                                custTrans.DiscAvailF = 0;
                            }
                            else
                            {
                                // Header DiscAvail uses the same rounded conversion, so it equals
                                // the detail amount but positive.
                                decimal Disc = DiscTaken * receiptsHelper.BankManagerEntity.CustExchange;
                                custTrans.DiscAvail = Math.Round(Disc, 2);
                                custTrans.DiscAvailF = DiscTaken;
                            }
                            custTrans.CustTrID = ID;
                            custTrans.SystemDate = custTrans.JournalDate = custTrans.DiscExpires = custTrans.DueDate = DateTime.Today;
                            custTrans.CustID = custTrans.UserName = custTrans.InvDepNumber = custTrans.SoNumber = custTrans.Currency = custTrans.JEDocID = custTrans.OrdDocID = string.Empty;
                            custTrans.ReRated = DateTime.Today;
                            CustTransList.Add(custTrans);
                        }
                    }

                    // As in the grid version, only SQL Server is written to and empty lists go as
                    // null; the same procedure and table types are used.
                    if (_dBContext.ProviderType == Palladium.Model.DBContext.DataProvider.SqlServer)
                    {
                        SqlParameter sqlCustomerTransList = new SqlParameter();
                        sqlCustomerTransList.ParameterName = "@CustomerTransactionData";
                        sqlCustomerTransList.SqlDbType = SqlDbType.Structured;
                        sqlCustomerTransList.Value = (CustTransList == null || CustTransList.Count == 0) ? null : CreateSqlDataRecordsForCustomerTransactionData(CustTransList);
                        sqlCustomerTransList.TypeName = "CustomerTransactionTableType";

                        SqlParameter sqlCustomerTransDTList = new SqlParameter();
                        sqlCustomerTransDTList.ParameterName = "@CustomerTransactionDTData";
                        sqlCustomerTransDTList.SqlDbType = SqlDbType.Structured;
                        sqlCustomerTransDTList.Value = (CustTransDTList == null || CustTransDTList.Count == 0) ? null : CreateSqlDataRecordsForCustomerTransactionDTData(CustTransDTList);
                        sqlCustomerTransDTList.TypeName = "CustomerTransactionDTTableType";

                        _dBContext.CreateParameters();
                        _dBContext.ExecuteWithStoreProcedure("BulkInsertForCustTransDT @CustomerTransactionData, @CustomerTransactionDTData", sqlCustomerTransList, sqlCustomerTransDTList);
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return receiptsHelper;
        }

        /// <summary>
        /// Runs UpdateCustTransForWrongDiscount with only the bank deposit's foreign flag. No ids
        /// or amounts are passed, so the procedure decides which rows it touches. Does nothing
        /// unless the provider is SQL Server, and returns the helper as given.
        /// </summary>
        public BankmanagerHelperEntity UpdateBankCustTransForWrongDiscount(BankmanagerHelperEntity receiptsHelper)
        {
            try
            {
                if (_dBContext.ProviderType == Palladium.Model.DBContext.DataProvider.SqlServer)
                {
                    _dBContext.CreateParameters();
                    // The flag goes as a Bit parameter bound to @IsForeign in the command text.
                    _dBContext.ExecuteWithStoreProcedure("UpdateCustTransForWrongDiscount @IsForeign",
                                              new System.Data.SqlClient.SqlParameter("IsForeign", System.Data.SqlDbType.Bit, 50) { Value = receiptsHelper.BankManagerEntity.isForeign });
                    _dBContext.Save();
                }
            }
            catch (Exception)
            {

                throw;
            }
            return receiptsHelper;
        }

        /// <summary>
        /// Same call as UpdateBankCustTransForWrongDiscount, with the foreign flag taken from
        /// ReceiptsHelper.IsForeign.
        /// </summary>
        public ReceiptsHelper UpdateCustTransForWrongDiscount(ReceiptsHelper receiptsHelper)
        {
            try
            {
                if (_dBContext.ProviderType == Palladium.Model.DBContext.DataProvider.SqlServer)
                {
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure("UpdateCustTransForWrongDiscount @IsForeign",
                                              new System.Data.SqlClient.SqlParameter("IsForeign", System.Data.SqlDbType.Bit, 50) { Value = receiptsHelper.IsForeign });
                    _dBContext.Save();
                }
            }
            catch (Exception)
            {

                throw;
            }
            return receiptsHelper;
        }
    }
}
