/*
 * Writes receipt-side records to SQL Server through stored procedures: a tax header plus its
 * detail lines for a discount that carries tax, a POS tender entry against a drawer session, and
 * customer transaction updates followed by a document renumbering. The two tax methods build
 * TaxDTEntity rows from the helper's tax line. CreateSqlDataRecordsForTaxDTData streams those rows
 * as a table-valued parameter to InsertInTaxAndBulkInsertInTaxDT, which also gets the header
 * values. Every database step runs only when the context's provider is SqlServer; otherwise each
 * method returns the helper untouched. All methods share _dBContext and call CreateParameters
 * before each procedure call.
 */
using Microsoft.SqlServer.Server;
using Palladium.CustomControls;
using Palladium.Entities;
using Palladium.Entities.Business;
using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.Common.Shared;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class ReceiptsService : BaseService
    {
        /// <summary>
        /// Insert S/W Receipt tax line if any when selected bankline record wins a discount
        /// and a tax definition
        /// </summary>
        /// <param name="receiptsHelper"></param>
        /// <returns></returns>
        public BankmanagerHelperEntity InsertInBankTaxAndBuldInsertInTaxDT(BankmanagerHelperEntity receiptsHelper)
        {
            // Any failure, from the repository queries, the exchange arithmetic or the stored
            // procedure, is rethrown unchanged by the catch below. The helper is returned only on
            // success.
            try
            {
                // Starts empty and stays empty when there are no tax detail lines. In that case
                // the structured parameter is sent as null rather than as a record stream.
                ObservableCollection<TaxDTEntity> TaxDTData = new ObservableCollection<TaxDTEntity>();
                // Tax is written only when a discount was actually matched and tax codes are set
                // up. A zero discount or missing tax setup skips every database call and returns
                // the helper as it came in.
                if ((receiptsHelper.decDiscountMatched != 0) && (!receiptsHelper.oTaxCodes.TaxNotSetup))
                {
                    // The new tax id is one past the highest existing lngTaxID, or 1 for an empty
                    // table. For example, a highest id of 41 gives 42. The header and every detail
                    // row share this id.
                    long iTaxID;
                    if (_dBContext.Repository<tblTax>().Table().Count() == 0)
                        iTaxID = 1;
                    else
                    {
                        iTaxID = _dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID);
                        iTaxID++;
                    }
                    // fill TaxDTData
                    if (receiptsHelper.taxline != null && receiptsHelper.taxline.Count > 0)
                    {

                        TaxDTEntity taxDTEntity;
                        for (int i = 0; i < receiptsHelper.taxline.Count; i++)
                        {
                            taxDTEntity = new TaxDTEntity();
                            taxDTEntity.TaxID = iTaxID;
                            taxDTEntity.Line = i;
                            // The tax code comes from the helper's vendor default code, not from
                            // the detail line. Only the name, status, rate and refundable flag are
                            // read per line.
                            taxDTEntity.TaxCode = receiptsHelper.defCodeByVendor;
                            taxDTEntity.TaxName = receiptsHelper.taxline.get_DetailLine(i).DefinitionName;
                            taxDTEntity.Status = (int)receiptsHelper.taxline.get_DetailLine(i).Status;
                            taxDTEntity.Rate = receiptsHelper.taxline.get_DetailLine(i).Rate;
                            taxDTEntity.Refundable = receiptsHelper.taxline.get_DetailLine(i).Refundable;
                            taxDTEntity.Type = 1;

                            // In home currency the tax line's amounts are stored as they are and
                            // the foreign (F) columns are zeroed.
                            if (!receiptsHelper.BankManagerEntity.isForeign)
                            {
                                taxDTEntity.AmtSubTax = receiptsHelper.taxline.get_DetailLine(i).ReturnAmountSubjectToTax();
                                taxDTEntity.TaxAmt = receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount();
                                // TotOthTax is the tax of all other lines: the total tax minus
                                // this line's tax. For example, a total of 15.00 with this line at
                                // 10.00 gives 5.00.
                                taxDTEntity.TotOthTax = receiptsHelper.taxline.ReturnTotalTax() - receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount();
                                taxDTEntity.Currency = SystemVariables.PL_HomeCurrencyCode;
                                taxDTEntity.IsForeign = false;
                                taxDTEntity.AmtSubTaxF = 0;
                                taxDTEntity.TaxAmtF = 0;
                                taxDTEntity.TotOthTaxF = 0;
                            }
                            else
                            {
                                // For a foreign account, the tax line's amounts are multiplied by
                                // CustExchange and rounded to 2 decimals for the home columns. The
                                // unconverted amounts go to the F columns. For example, 100.00 at
                                // 1.3333 gives 133.33.
                                decimal AmtSubTax = Math.Round(receiptsHelper.taxline.get_DetailLine(i).ReturnAmountSubjectToTax() * receiptsHelper.BankManagerEntity.CustExchange, 2);
                                decimal TaxAmt = Math.Round(receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount() * receiptsHelper.BankManagerEntity.CustExchange, 2);
                                // The difference is taken before converting, so other-tax is
                                // rounded once. Converting each figure and then subtracting could
                                // differ by a cent.
                                decimal TotOthTax = Math.Round((receiptsHelper.taxline.ReturnTotalTax() - receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount()) * receiptsHelper.BankManagerEntity.CustExchange, 2);
                                taxDTEntity.AmtSubTax = AmtSubTax;
                                taxDTEntity.TaxAmt = TaxAmt;
                                taxDTEntity.TotOthTax = TotOthTax;
                                taxDTEntity.Currency = receiptsHelper.BankManagerEntity.Currency;
                                taxDTEntity.IsForeign = true;
                                taxDTEntity.AmtSubTaxF = receiptsHelper.taxline.get_DetailLine(i).ReturnAmountSubjectToTax();
                                taxDTEntity.TaxAmtF = receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount();
                                taxDTEntity.TotOthTaxF = receiptsHelper.taxline.ReturnTotalTax() - receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount();
                            }
                            TaxDTData.Add(taxDTEntity);
                        }
                    }


                    // Any other provider builds the rows but never writes them.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        var parameter = new SqlParameter();
                        parameter.ParameterName = "@TaxDTData";
                        parameter.SqlDbType = SqlDbType.Structured;
                        // TaxDTData is never null here, so only the empty case produces a null
                        // table value.
                        parameter.Value = TaxDTData == null || TaxDTData.Count == 0 ? null : CreateSqlDataRecordsForTaxDTData(TaxDTData);
                        // TypeName must name the SQL Server table type the procedure declares. Its
                        // column order must match the metadata built in
                        // CreateSqlDataRecordsForTaxDTData.
                        parameter.TypeName = "TaxDTDataTableType";

                        _dBContext.CreateParameters();

                        // The command text lists the parameters in the procedure's order. The
                        // named SqlParameter objects supply the values, with the table-valued
                        // parameter last.
                        _dBContext.ExecuteWithStoreProcedure("InsertInTaxAndBulkInsertInTaxDT @TaxID,@SystemDate,@JournalDate,@UserName,@InvOrPayID,@JournalID,@VendCustName,@DocNumber,@Amount,@VAT,@Total,@Module,@Type,@Currency,@IsForeign,@AmountF,@VATF,@TotalF,@Exchange,@Dept,@TaxDTData",
                       new SqlParameter("TaxID", SqlDbType.BigInt) { Value = iTaxID },
                       new SqlParameter("SystemDate", SqlDbType.DateTime) { Value = DateTime.Today },
                       new SqlParameter("JournalDate", SqlDbType.DateTime) { Value = receiptsHelper.BankManagerEntity.Date },
                       new SqlParameter("UserName", SqlDbType.NVarChar, 20) { Value = receiptsHelper.PL_oCurrentUser },
                       new SqlParameter("InvOrPayID", SqlDbType.NVarChar, 50) { Value = receiptsHelper.VendPayID },
                       new SqlParameter("JournalID", SqlDbType.BigInt) { Value = receiptsHelper.jourID },
                       new SqlParameter("VendCustName", SqlDbType.NVarChar, 50) { Value = receiptsHelper.BankManagerEntity.AccountName },
                       new SqlParameter("DocNumber", SqlDbType.NVarChar, 50) { Value = "Discount Adj" },
                       new SqlParameter("Amount", SqlDbType.Money) { Value = !receiptsHelper.BankManagerEntity.isForeign ? receiptsHelper.taxline.ReturnSubTotal() : Math.Round(receiptsHelper.taxline.ReturnSubTotal() * receiptsHelper.BankManagerEntity.CustExchange, 2) },
                       new SqlParameter("VAT", SqlDbType.Money) { Value = !receiptsHelper.BankManagerEntity.isForeign ? receiptsHelper.taxline.ReturnTotalTax() : Math.Round(receiptsHelper.taxline.ReturnTotalTax() * receiptsHelper.BankManagerEntity.CustExchange, 2) },
                       new SqlParameter("Total", SqlDbType.Money) { Value = !receiptsHelper.BankManagerEntity.isForeign ? receiptsHelper.taxline.ReturnTotal() : Math.Round(receiptsHelper.taxline.ReturnSubTotal() * receiptsHelper.BankManagerEntity.CustExchange, 2) + Math.Round(receiptsHelper.taxline.ReturnTotalTax() * receiptsHelper.BankManagerEntity.CustExchange, 2) },
                       new SqlParameter("Module", SqlDbType.TinyInt) { Value = (byte)5 },
                       new SqlParameter("Type", SqlDbType.TinyInt) { Value = (byte)1 },
                       new SqlParameter("Currency", SqlDbType.NVarChar, 3) { Value = !receiptsHelper.BankManagerEntity.isForeign ? SystemVariables.PL_HomeCurrencyCode : receiptsHelper.BankManagerEntity.Currency },
                       new SqlParameter("IsForeign", SqlDbType.Bit) { Value = receiptsHelper.BankManagerEntity.isForeign },
                       new SqlParameter("AmountF", SqlDbType.Money) { Value = !receiptsHelper.BankManagerEntity.isForeign ? 0 : receiptsHelper.taxline.ReturnSubTotal() },
                       new SqlParameter("VATF", SqlDbType.Money) { Value = !receiptsHelper.BankManagerEntity.isForeign ? 0 : receiptsHelper.taxline.ReturnTotalTax() },
                       new SqlParameter("TotalF", SqlDbType.Money) { Value = !receiptsHelper.BankManagerEntity.isForeign ? 0 : receiptsHelper.taxline.ReturnTotal() },
                       new SqlParameter("Exchange", SqlDbType.Decimal) { Value = !receiptsHelper.BankManagerEntity.isForeign ? 1 : receiptsHelper.BankManagerEntity.CustExchange },
                       new SqlParameter("Dept", SqlDbType.Int) { Value = !SystemVariables.PL_DepartmentsEnabled || receiptsHelper.intSelectedDepetment == 0 ? DBNull.Value : (object)receiptsHelper.intSelectedDepetment },
                       parameter);
                        // Save runs only after the procedure succeeds.
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            return receiptsHelper;
        }
        /// <summary>
        /// Insert S/W Receipt tax line if any when selected carriedForwardLine record wins a discount
        /// and a tax definition
        /// </summary>
        /// <param name="receiptsHelper"></param>
        /// <returns></returns>
        public ReceiptsHelper InsertInTaxAndBuldInsertInTaxDT(ReceiptsHelper receiptsHelper)
        {
            // Same flow as the bank-line version above. The values come from the ReceiptsHelper
            // instead: DiscMatched, DefCodeByCustomer, IsForeign, CustExchangeLocal,
            // CustomerCurrencyCode and the helper's own home currency code.
            try
            {
                ObservableCollection<TaxDTEntity> TaxDTData = new ObservableCollection<TaxDTEntity>();
                // Nothing is written unless a discount was matched and tax is set up.
                if ((receiptsHelper.DiscMatched != 0) && (!receiptsHelper.oTaxCodes.TaxNotSetup))
                {
                    // One past the current maximum lngTaxID, or 1 when tblTax has no rows. This id
                    // links the header to all its detail rows.
                    long iTaxID;
                    if (_dBContext.Repository<tblTax>().Table().Count() == 0)
                        iTaxID = 1;
                    else
                    {
                        iTaxID = _dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID);
                        iTaxID++;
                    }
                    // fill TaxDTData
                    if (receiptsHelper.taxline != null && receiptsHelper.taxline.Count > 0)
                    {
                        TaxDTEntity taxDTEntity;
                        // Each detail line becomes one row indexed from 0, all sharing iTaxID and
                        // the customer's default tax code.
                        for (int i = 0; i < receiptsHelper.taxline.Count; i++)
                        {
                            taxDTEntity = new TaxDTEntity();
                            taxDTEntity.TaxID = iTaxID;
                            taxDTEntity.Line = i;

                            taxDTEntity.TaxCode = receiptsHelper.DefCodeByCustomer;
                            taxDTEntity.TaxName = receiptsHelper.taxline.get_DetailLine(i).DefinitionName;
                            taxDTEntity.Status = (int)receiptsHelper.taxline.get_DetailLine(i).Status;
                            taxDTEntity.Rate = receiptsHelper.taxline.get_DetailLine(i).Rate;
                            taxDTEntity.Refundable = receiptsHelper.taxline.get_DetailLine(i).Refundable;
                            taxDTEntity.Type = 1;
                            // Home-currency receipts keep the raw amounts and zero the foreign
                            // columns. Foreign ones store converted, 2-decimal-rounded values in
                            // the home columns and the raw ones in the F columns.
                            if (!receiptsHelper.IsForeign)
                            {
                                taxDTEntity.AmtSubTax = receiptsHelper.taxline.get_DetailLine(i).ReturnAmountSubjectToTax();
                                taxDTEntity.TaxAmt = receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount();
                                // Other-tax equals the total tax less this line's own tax amount.
                                taxDTEntity.TotOthTax = receiptsHelper.taxline.ReturnTotalTax() - receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount();
                                taxDTEntity.Currency = receiptsHelper.PL_HomeCurrencyCode;
                                taxDTEntity.IsForeign = false;
                                taxDTEntity.AmtSubTaxF = 0;
                                taxDTEntity.TaxAmtF = 0;
                                taxDTEntity.TotOthTaxF = 0;
                            }
                            else
                            {
                                decimal AmtSubTax = Math.Round(receiptsHelper.taxline.get_DetailLine(i).ReturnAmountSubjectToTax() * receiptsHelper.CustExchangeLocal, 2);
                                decimal TaxAmt = Math.Round(receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount() * receiptsHelper.CustExchangeLocal, 2);
                                // Subtraction happens before conversion. For example, (15.00 -
                                // 10.00) * 1.3333 = 6.6665, which rounds to 6.67.
                                decimal TotOthTax = Math.Round((receiptsHelper.taxline.ReturnTotalTax() - receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount()) * receiptsHelper.CustExchangeLocal, 2);
                                taxDTEntity.AmtSubTax = AmtSubTax;
                                taxDTEntity.TaxAmt = TaxAmt;
                                taxDTEntity.TotOthTax = TotOthTax;
                                taxDTEntity.Currency = receiptsHelper.CustomerCurrencyCode;
                                taxDTEntity.IsForeign = true;
                                taxDTEntity.AmtSubTaxF = receiptsHelper.taxline.get_DetailLine(i).ReturnAmountSubjectToTax();
                                taxDTEntity.TaxAmtF = receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount();
                                taxDTEntity.TotOthTaxF = receiptsHelper.taxline.ReturnTotalTax() - receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount();
                            }
                            TaxDTData.Add(taxDTEntity);
                        }
                    }

                    // Only SQL Server receives the write.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        var parameter = new SqlParameter();
                        parameter.ParameterName = "@TaxDTData";
                        parameter.SqlDbType = SqlDbType.Structured;
                        // An empty detail list sends null for the table-valued parameter.
                        parameter.Value = TaxDTData == null || TaxDTData.Count == 0 ? null : CreateSqlDataRecordsForTaxDTData(TaxDTData);
                        parameter.TypeName = "TaxDTDataTableType";

                        _dBContext.CreateParameters();

                        // Parameter values follow the procedure's signature order. The structured
                        // parameter must stay last to match @TaxDTData in the command text.
                        _dBContext.ExecuteWithStoreProcedure("InsertInTaxAndBulkInsertInTaxDT @TaxID,@SystemDate,@JournalDate,@UserName,@InvOrPayID,@JournalID,@VendCustName,@DocNumber,@Amount,@VAT,@Total,@Module,@Type,@Currency,@IsForeign,@AmountF,@VATF,@TotalF,@Exchange,@Dept,@TaxDTData",
                       new SqlParameter("TaxID", SqlDbType.BigInt) { Value = iTaxID },
                       new SqlParameter("SystemDate", SqlDbType.DateTime) { Value = DateTime.Today },
                       new SqlParameter("JournalDate", SqlDbType.DateTime) { Value = receiptsHelper.DocumentDate },
                       new SqlParameter("UserName", SqlDbType.NVarChar, 20) { Value = receiptsHelper.PL_oCurrentUser },
                       new SqlParameter("InvOrPayID", SqlDbType.NVarChar, 50) { Value = receiptsHelper.CustPayID },
                       new SqlParameter("JournalID", SqlDbType.BigInt) { Value = receiptsHelper.jourID },
                       new SqlParameter("VendCustName", SqlDbType.NVarChar, 50) { Value = receiptsHelper.CustNumber },
                       new SqlParameter("DocNumber", SqlDbType.NVarChar, 50) { Value = "Discount Adj" },
                       new SqlParameter("Amount", SqlDbType.Money) { Value = !receiptsHelper.IsForeign ? receiptsHelper.taxline.ReturnSubTotal() : Math.Round(receiptsHelper.taxline.ReturnSubTotal() * receiptsHelper.CustExchangeLocal, 2) },
                       new SqlParameter("VAT", SqlDbType.Money) { Value = !receiptsHelper.IsForeign ? receiptsHelper.taxline.ReturnTotalTax() : Math.Round(receiptsHelper.taxline.ReturnTotalTax() * receiptsHelper.CustExchangeLocal, 2) },
                       new SqlParameter("Total", SqlDbType.Money) { Value = !receiptsHelper.IsForeign ? receiptsHelper.taxline.ReturnTotal() : Math.Round(receiptsHelper.taxline.ReturnSubTotal() * receiptsHelper.CustExchangeLocal, 2) + Math.Round(receiptsHelper.taxline.ReturnTotalTax() * receiptsHelper.CustExchangeLocal, 2) },
                       new SqlParameter("Module", SqlDbType.TinyInt) { Value = (byte)5 },
                       new SqlParameter("Type", SqlDbType.TinyInt) { Value = (byte)1 },
                       new SqlParameter("Currency", SqlDbType.NVarChar, 3) { Value = !receiptsHelper.IsForeign ? receiptsHelper.PL_HomeCurrencyCode : receiptsHelper.CustomerCurrencyCode },
                       new SqlParameter("IsForeign", SqlDbType.Bit) { Value = receiptsHelper.IsForeign },
                       new SqlParameter("AmountF", SqlDbType.Money) { Value = !receiptsHelper.IsForeign ? 0 : receiptsHelper.taxline.ReturnSubTotal() },
                       new SqlParameter("VATF", SqlDbType.Money) { Value = !receiptsHelper.IsForeign ? 0 : receiptsHelper.taxline.ReturnTotalTax() },
                       new SqlParameter("TotalF", SqlDbType.Money) { Value = !receiptsHelper.IsForeign ? 0 : receiptsHelper.taxline.ReturnTotal() },
                       new SqlParameter("Exchange", SqlDbType.Decimal) { Value = !receiptsHelper.IsForeign ? 1 : receiptsHelper.CustExchangeLocal },
                       new SqlParameter("Dept", SqlDbType.Int) { Value = !receiptsHelper.PL_DepartmentsEnabled || receiptsHelper.DeptAccount == "0" ? DBNull.Value : (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(receiptsHelper.DeptAccount) },
                       parameter);
                        // Persist only after the procedure call returns without error.
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrow so the caller sees the original exception and stack.
                throw;
            }
            return receiptsHelper;
        }

        /// <summary>
        /// Create a list of <see cref="SqlMetaData"/> and populate it with <see cref="SqlDataRecord"/> 
        /// </summary>
        /// <param name="TaxDTData"></param>
        /// <returns>List of<see cref="SqlDataRecord"/></returns>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForTaxDTData(IEnumerable<TaxDTEntity> TaxDTData)
        {
            // Create a new SqlDataRecord objects and describes the type that data record will hold
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData("TaxID", SqlDbType.BigInt), new SqlMetaData("Line", SqlDbType.Int),
                new SqlMetaData("TaxCode", SqlDbType.NVarChar, 2), new SqlMetaData("TaxName", SqlDbType.NVarChar, 10), new SqlMetaData("Status", SqlDbType.Int),
                new SqlMetaData("Rate", SqlDbType.Money), new SqlMetaData("Refundable", SqlDbType.Bit), new SqlMetaData("Type", SqlDbType.Int),
                new SqlMetaData("AmtSubTax", SqlDbType.Money), new SqlMetaData("TaxAmt", SqlDbType.Money), new SqlMetaData("TotOthTax", SqlDbType.Money),
                new SqlMetaData("Currency", SqlDbType.NVarChar, 3), new SqlMetaData("IsForeign", SqlDbType.Bit), new SqlMetaData("AmtSubTaxF", SqlDbType.Money),
                new SqlMetaData("TaxAmtF", SqlDbType.Money), new SqlMetaData("TotOthTaxF", SqlDbType.Money));
            // ToList takes a snapshot of the input before enumeration starts.
            foreach (TaxDTEntity row in TaxDTData.ToList())
            {
                // Set values for each column
                fileRow.SetSqlInt64(0, row.TaxID);
                // The ordinals 0 to 15 must follow the SqlMetaData order declared above. A shifted
                // index would put a value in the wrong column or under the wrong SQL type.
                fileRow.SetSqlInt32(1, row.Line);
                // The metadata declares TaxCode with a length of 2 characters and TaxName with 10.
                fileRow.SetSqlString(2, row.TaxCode);
                fileRow.SetSqlString(3, row.TaxName);
                fileRow.SetSqlInt32(4, row.Status);
                // Rate is sent as SQL money, like all the amount columns.
                fileRow.SetSqlMoney(5, row.Rate);
                fileRow.SetSqlBoolean(6, row.Refundable);
                fileRow.SetSqlInt32(7, row.Type);
                fileRow.SetSqlMoney(8, row.AmtSubTax);
                fileRow.SetSqlMoney(9, row.TaxAmt);
                fileRow.SetSqlMoney(10, row.TotOthTax);
                fileRow.SetSqlString(11, row.Currency);
                // IsForeign and the three F amounts let the table row carry both the home and the
                // transaction-currency values.
                fileRow.SetSqlBoolean(12, row.IsForeign);
                fileRow.SetSqlMoney(13, row.AmtSubTaxF);
                fileRow.SetSqlMoney(14, row.TaxAmtF);
                fileRow.SetSqlMoney(15, row.TotOthTaxF);

                // Send the row back to the calling method
                yield return fileRow;
            }
        }

        /// <summary>
        /// Records the tender payment of a POS receipt against the drawer session
        /// </summary>
        public ReceiptsHelper POSInsertUpdate(ReceiptsHelper receiptsHelper, TenderTypesEntity tenderTypesEntity)
        {
            // The catch below rethrows, so an invalid drawer session id or a procedure error
            // reaches the caller unchanged.
            try
            {
                // Only receipts flagged FromPOS touch the drawer session; all others return
                // immediately.
                if (receiptsHelper.FromPOS)
                {
                    // No other provider is written to.
                    if (this._dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        // Parameters are reset on the context before each procedure call.
                        this._dBContext.CreateParameters();

                        // Total is in home currency. For a foreign helper it is the tender's
                        // foreign amount times CustExchangeLocal, so 50.00 at 1.25 gives 62.50.
                        // Otherwise MethodAmount is used directly.
                        this._dBContext.ExecuteWithStoreProcedure("POSInsertUpdate @Total,@POSDrawerSessionID,@PaidBy,@GLNumber,@InvDocID,@CustName,@IsForeign,@Exchange,@TotalF,@Currency",
                            new SqlParameter("Total", SqlDbType.Decimal) { Value = receiptsHelper.IsForeign ? tenderTypesEntity.MethodAmountF * receiptsHelper.CustExchangeLocal : tenderTypesEntity.MethodAmount },
                            new SqlParameter("POSDrawerSessionID", SqlDbType.UniqueIdentifier) { Value = new Guid(receiptsHelper.POSDrawerSessionID) },
                            new SqlParameter("PaidBy", SqlDbType.NVarChar, 20) { Value = tenderTypesEntity.Name },
                            new SqlParameter("GLNumber", SqlDbType.NVarChar, 30) { Value = receiptsHelper.Account },
                            new SqlParameter("InvDocID", SqlDbType.NVarChar, 50) { Value = receiptsHelper.SourceDoc },
                            new SqlParameter("CustName", SqlDbType.NVarChar, 50) { Value = receiptsHelper.CustName },
                            new SqlParameter("IsForeign", SqlDbType.Bit) { Value = tenderTypesEntity.IsForeignTenderType },
                            new SqlParameter("Exchange", SqlDbType.Decimal) { Value = tenderTypesEntity.IsForeignTenderType ? (System.Data.SqlTypes.SqlDecimal)tenderTypesEntity.ExchangeValue : System.Data.SqlTypes.SqlDecimal.Null },
                            new SqlParameter("TotalF", SqlDbType.Money) { Value = tenderTypesEntity.IsForeignTenderType ? (System.Data.SqlTypes.SqlMoney)tenderTypesEntity.MethodAmountF : System.Data.SqlTypes.SqlMoney.Null },
                            new SqlParameter("Currency", SqlDbType.NVarChar, 10) { Value = tenderTypesEntity.IsForeignTenderType ? (System.Data.SqlTypes.SqlString)tenderTypesEntity.CurrencyCode : System.Data.SqlTypes.SqlString.Null });

                        // The drawer entry is persisted right after the procedure call.
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            // The helper is returned unchanged; only the database is affected.
            return receiptsHelper;
        }

        /// <summary>
        /// Records the selected tender payment of a POS receipt against the drawer session
        /// </summary>
        public ReceiptsHelper POSInsertUpdate(ReceiptsHelper receiptsHelper)
        {
            // The catch below rethrows, so failures such as a malformed POSDrawerSessionID reach
            // the caller.
            try
            {
                // The tender details come from the helper's selected tender fields rather than a
                // TenderTypesEntity.
                if (receiptsHelper.FromPOS)
                {
                    if (this._dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        this._dBContext.CreateParameters();

                        // Total is passed as receiptsHelper.Total without any exchange conversion.
                        this._dBContext.ExecuteWithStoreProcedure("POSInsertUpdate @Total,@POSDrawerSessionID,@PaidBy,@GLNumber,@InvDocID,@CustName,@IsForeign,@Exchange,@TotalF,@Currency",
                            new SqlParameter("Total", SqlDbType.Decimal) { Value = receiptsHelper.Total },
                            new SqlParameter("POSDrawerSessionID", SqlDbType.UniqueIdentifier) { Value = new Guid(receiptsHelper.POSDrawerSessionID) },
                            new SqlParameter("PaidBy", SqlDbType.NVarChar, 20) { Value = receiptsHelper.SelectedTenderType },
                            new SqlParameter("GLNumber", SqlDbType.NVarChar, 30) { Value = receiptsHelper.Account },
                            new SqlParameter("InvDocID", SqlDbType.NVarChar, 50) { Value = receiptsHelper.SourceDoc },
                            new SqlParameter("CustName", SqlDbType.NVarChar, 50) { Value = receiptsHelper.CustomerNamePOS },
                            new SqlParameter("IsForeign", SqlDbType.Bit) { Value = receiptsHelper.IsForeignTenderType },
                            new SqlParameter("Exchange", SqlDbType.Decimal) { Value = receiptsHelper.IsForeignTenderType ? (System.Data.SqlTypes.SqlDecimal)receiptsHelper.SelectedTenderExchangeValue : System.Data.SqlTypes.SqlDecimal.Null },
                            new SqlParameter("TotalF", SqlDbType.Money) { Value = receiptsHelper.IsForeignTenderType ? (System.Data.SqlTypes.SqlMoney)receiptsHelper.SelectedTenderTotalF : System.Data.SqlTypes.SqlMoney.Null },
                            new SqlParameter("Currency", SqlDbType.NVarChar, 10) { Value = receiptsHelper.IsForeignTenderType ? (System.Data.SqlTypes.SqlString)receiptsHelper.SelectedTenderCurrency : System.Data.SqlTypes.SqlString.Null });
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrow keeps the original exception and stack trace.
                throw;
            }
            return receiptsHelper;
        }

        /// <summary>
        /// Update customer transactions and, unless syncing from POS, the next receipt number,
        /// then move the saved documents to the final document number
        /// </summary>
        /// <param name="receiptsHelper"></param>
        /// <param name="isPOSSync"></param>
        /// <returns></returns>
        public BankmanagerHelperEntity UpdatenOnCustWithBankTransAndLastID(BankmanagerHelperEntity receiptsHelper, bool isPOSSync)
        {
            // Any failure in building the customer rows, updating customers or renaming documents
            // is rethrown below. TempGuid is changed only when every step succeeds.
            try
            {
                // Collects the bank line's account name followed by each allocation's account
                // name. Names are added as they are, so repeated names give repeated rows.
                List<string> LisCustName = new List<string>();
                LisCustName.Add(receiptsHelper.BankManagerEntity.AccountName);
                foreach (BMAllocationsEntity bMAllocationsEntity in receiptsHelper.lstAllocations)
                {
                    LisCustName.Add(bMAllocationsEntity.AccountName);
                }
                // One CustUpdateForReceiptEntity per collected name, each stamped with the current
                // year start date from the system variables.
                ObservableCollection<CustUpdateForReceiptEntity> CustData = new ObservableCollection<CustUpdateForReceiptEntity>();
                CustUpdateForReceiptEntity custUpdateForReceiptEntity;
                if (LisCustName.Count > 0)
                {
                    foreach (string custName in LisCustName)
                    {
                        custUpdateForReceiptEntity = new CustUpdateForReceiptEntity();
                        custUpdateForReceiptEntity.CustName = custName;
                        custUpdateForReceiptEntity.CurrentYearBegan = _mSysVariablesEntity.dteCurrentYearBegan;
                        CustData.Add(custUpdateForReceiptEntity);
                    }
                }

                // On any other provider nothing is updated and TempGuid keeps its old value.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    var parameter = new SqlParameter();
                    parameter.ParameterName = "@CustUpdateForReceiptEntityData";
                    parameter.SqlDbType = SqlDbType.Structured;
                    // CustData always holds at least the bank line's account name, so the table
                    // value is the streamed records.
                    parameter.Value = CustData.Count == 0 ? null : CreateSqlDataRecordsForCustUpdateForReceiptEntityData(CustData);
                    // TypeName must match the SQL Server table type that both customer-update
                    // procedures declare.
                    parameter.TypeName = "CustUpdateForReceiptEntityDataTableType";

                    _dBContext.CreateParameters();
                    // A normal receipt also updates the next receipt number, passing NextPYNumber
                    // as @NextRCNumber. A POS sync calls the procedure that only updates the
                    // customers and leaves the numbering alone.
                    if (!isPOSSync)
                    {
                        _dBContext.ExecuteWithStoreProcedure("UpdatenOnCustWithTransAndLastID @NextRCNumber,@CustUpdateForReceiptEntityData",
                            new SqlParameter("NextRCNumber", SqlDbType.BigInt) { Value = receiptsHelper.NextPYNumber },
                            parameter);
                    }
                    else
                    {
                        _dBContext.ExecuteWithStoreProcedure("UpdatenOnCustWithTrans @CustUpdateForReceiptEntityData",
                            parameter);
                    }
                    // The customer update is saved before the document rename runs.
                    _dBContext.Save();
                    // SaveDocuments uses the context's procedure name and added parameters rather
                    // than an inline command string. CreateParameters runs first so parameters
                    // from the previous call are not reused.
                    _dBContext.ProcedureName = "SaveDocuments";
                    _dBContext.CreateParameters();
                    // The documents stored under the temporary guid are moved to the final source
                    // document number.
                    _dBContext.AddParameters("DocumentNumberOld", receiptsHelper.TempGuid);
                    _dBContext.AddParameters("DocumentNumberNew", receiptsHelper.SourceDoc);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // After the rename, TempGuid holds the final number, so later steps that look
                    // documents up by TempGuid find them under SourceDoc.
                    receiptsHelper.TempGuid = receiptsHelper.SourceDoc;
                }
            }
            catch (Exception ex)
            {
                // Rethrow without wrapping, so the caller sees the original error.
                throw;
            }
            return receiptsHelper;
        }
    }
}
