/*
 * Posts general ledger entries for a sales payment, writes the tax header and tax detail rows for
 * a sales journal, and reverses voucher orders with an external provider when a credit is raised.
 * The GL work branches on three things: whether the sale is on account, whether it is foreign, and
 * whether split tenders or an initial payment plan term are used. Tax details go to SQL Server as
 * one table-valued parameter built by a lazy record iterator, and go to other providers as one
 * stored procedure call per detail line. All database work runs through the shared _dBContext,
 * whose procedure name and parameter list are reset before each call.
 */
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Settings;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings.NashuaTS;
using NorreLio.Obberen.Common.Settings.NashuaWS;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Net;
using CLIRetail = NorreLio.Obberen.Common.Settings.NashuaWS.CLIRetail;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        /// <summary>
        /// Add GL Entry for Payment Transaction
        /// </summary>
        /// <param name="salesHelper"></param>
        /// <param name="glEntryJournal"></param>
        /// <param name="department"></param>
        private void AddGLEntryForPayment(SalesHelperEntity salesHelper, GLEntry glEntryJournal, int department)
        {
            // cashAccount is the customer-specific account from GetARAccount, or GlLinkedAccountAR
            // when that lookup returns blank; tenders that have no account of their own fall back
            // to it.
            var cashAccount = string.Empty;
            var accountReceiveable = string.Empty;
            cashAccount = new GLEntryService().GetARAccount(salesHelper.CustName);
            cashAccount = !string.IsNullOrWhiteSpace(cashAccount) ? cashAccount : salesHelper.GlLinkedAccountAR;
            accountReceiveable = new GLEntryService().GetDepositAccount(salesHelper.CustName);
            accountReceiveable = !string.IsNullOrWhiteSpace(accountReceiveable) ? accountReceiveable : glEntryJournal.LinkedAccounts.Deposits;
            // Payments that are not on account, and initial setup terms, post one entry per
            // tender. Other on-account documents post a single entry to cashAccount in the else
            // branch below.
            if (!salesHelper.IsOnAccount || salesHelper.IsISTerm)
            {
                // A zero Total posts nothing in this branch.
                if (salesHelper.Total != 0)
                {
                    // Home-currency sales and sales that need conversion post amounts unchanged.
                    // Other foreign sales take the else branch, which multiplies each amount by
                    // ExchangeValue.
                    if (!salesHelper.IsForeign || salesHelper.IsConvertingReq)
                    {
                        if (salesHelper.Total != 0)//to omit adding cash gl entry if payment is zero, on invoice converting with credit note converted to zero
                        {
                            // An initial setup term posts the payment plan totals and returns, so
                            // no tender entries are written for it.
                            if (salesHelper.IsISTerm) // Initial Setup Term gl entries
                            {
                                // Initial Term Payment 
                                WritePaymentPlanGlnEntries(glEntryJournal, department, salesHelper);
                                return;
                            }
                            if (!salesHelper.IsSplitPmtUsed)
                            {
                                // With a single tender, the whole amount goes to the payment
                                // account as an absolute value, and the flag carries the sign. For
                                // example, Total -50 posts 50 with the flag set to true.
                                glEntryJournal.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(salesHelper.AccountNumber), Math.Abs(salesHelper.Total),
                                 (salesHelper.Total < 0),
                                  salesHelper.DocumentNumber, department, 0, "", false, "", 0, false, false, false, "");
                            }
                            else
                            {
                                decimal splitCashTotal = 0;
                                // The change to deduct from cash is SplitPaymentChangeAmount for a
                                // positive Total and PaymentPlanChangeAmount otherwise.
                                var splitPaymentChangeAmount = salesHelper.Total > 0 ? salesHelper.SplitPaymentChangeAmount : salesHelper.PaymentPlanChangeAmount;
                                foreach (var splitTenderType in salesHelper.SplitPaymentTenderTypeEntities)
                                {
                                    // A cash tender with its own account posts the cash paid less
                                    // the change, but only when there is change to deduct. Without
                                    // change, a cash tender falls through to the branches below
                                    // and posts its MethodAmount.
                                    if (splitTenderType.IsCash == true &&
                                        !string.IsNullOrWhiteSpace(splitTenderType.MethodAccount) &&
                                        splitPaymentChangeAmount > 0)
                                    {
                                        // For example, a cash amount of 100 with change of 20
                                        // gives 80. The flag is true only when this net amount and
                                        // Total have opposite signs, so 80 with a Total of 150
                                        // posts with the flag set to false.
                                        splitCashTotal = salesHelper.SplitPaymentCashAmount - splitPaymentChangeAmount;
                                        if (splitCashTotal != 0)
                                        {
                                            glEntryJournal.AddEntry(splitTenderType.MethodAccount, Math.Abs(splitCashTotal),
                                                (splitCashTotal * salesHelper.Total < 0),
                                                 salesHelper.DocumentNumber, department, splitTenderType.IsForeignTenderType ? splitTenderType.MethodAmountF : 0, "",
                                                 splitTenderType.IsForeignTenderType, "", 0, false, false, false, "");
                                        }
                                    }
                                    else if (splitTenderType.MethodAmount != 0 && !string.IsNullOrWhiteSpace(splitTenderType.MethodAccount))
                                    {
                                        // A non-cash tender, or a cash tender with no change,
                                        // posts its MethodAmount to its own account. The foreign
                                        // amount MethodAmountF is passed only for a foreign tender
                                        // type.
                                        glEntryJournal.AddEntry(splitTenderType.MethodAccount, splitTenderType.MethodAmount, (salesHelper.Total < 0)
                                            , salesHelper.DocumentNumber, department, splitTenderType.IsForeignTenderType ? splitTenderType.MethodAmountF : 0, "",
                                            splitTenderType.IsForeignTenderType, "", 0, false, false, false, "");
                                    }
                                    else if (splitTenderType.MethodAmount != 0 && string.IsNullOrWhiteSpace(splitTenderType.MethodAccount))
                                    {
                                        // A tender with an amount but no account of its own posts
                                        // to cashAccount, with no foreign amount.
                                        glEntryJournal.AddEntry(cashAccount, splitTenderType.MethodAmount, (salesHelper.Total < 0)
                                            , salesHelper.DocumentNumber, department, 0, "", false, "", 0, false, false, false, "");
                                    }


                                }
                            }
                        }
                    }
                    else
                    {
                        // The total is converted and rounded to two places. For example, 100 at an
                        // ExchangeValue of 1.2345 gives 123.45. Only the single-tender entry below
                        // uses this value.
                        var foreignTotal = Math.Round(salesHelper.Total * salesHelper.ExchangeValue, 2);
                        if (salesHelper.IsISTerm) // Initial Setup Term gl entries
                        {
                            // Initial Term Payment 
                            WritePaymentPlanGlnEntries(glEntryJournal, department, salesHelper);
                            return;
                        }
                        if (!salesHelper.IsSplitPmtUsed)
                        {
                            // The converted total is the posted amount, and the absolute
                            // unconverted Total is passed as the foreign amount.
                            glEntryJournal.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(salesHelper.AccountNumber), Math.Abs(foreignTotal),
                                 (salesHelper.Total < 0),
                                  salesHelper.DocumentNumber, department, Math.Abs(salesHelper.Total), "", false, "", 0, false, false, false, "");
                        }
                        else
                        {
                            decimal splitCashTotal = 0;
                            var splitPaymentChangeAmount = salesHelper.Total > 0 ? salesHelper.SplitPaymentChangeAmount : salesHelper.PaymentPlanChangeAmount;
                            foreach (var splitTenderType in salesHelper.SplitPaymentTenderTypeEntities)
                            {
                                if (splitTenderType.IsCash == true && !string.IsNullOrWhiteSpace(splitTenderType.MethodAccount) && splitPaymentChangeAmount > 0)
                                {
                                    splitCashTotal = salesHelper.SplitPaymentCashAmount - splitPaymentChangeAmount;
                                    if (splitCashTotal != 0)
                                    {
                                        // The foreign path nets change off the cash amount in the
                                        // same way, then multiplies by ExchangeValue without
                                        // rounding. For example, a net of 80 at a rate of 1.5
                                        // posts 120.
                                        glEntryJournal.AddEntry(splitTenderType.MethodAccount, Math.Abs(splitCashTotal * salesHelper.ExchangeValue),
                                            (splitCashTotal * salesHelper.Total < 0),
                                             salesHelper.DocumentNumber, department, splitTenderType.IsForeignTenderType ? splitTenderType.MethodAmountF : 0,
                                             "", splitTenderType.IsForeignTenderType, "", 0, false, false, false, "");
                                    }
                                }
                                else if (splitTenderType.MethodAmount != 0 && !string.IsNullOrWhiteSpace(splitTenderType.MethodAccount))
                                {
                                    // The tender amount is converted with ExchangeValue. The
                                    // foreign amount is still MethodAmountF, and only for a
                                    // foreign tender type.
                                    glEntryJournal.AddEntry(splitTenderType.MethodAccount, (splitTenderType.MethodAmount * salesHelper.ExchangeValue), (salesHelper.Total < 0)
                                        , salesHelper.DocumentNumber, department, splitTenderType.IsForeignTenderType ? splitTenderType.MethodAmountF : 0,
                                        "", splitTenderType.IsForeignTenderType, "", 0, false, false, false, "");
                                }
                                else if (splitTenderType.MethodAmount != 0 && string.IsNullOrWhiteSpace(splitTenderType.MethodAccount))
                                {
                                    glEntryJournal.AddEntry(cashAccount, (splitTenderType.MethodAmount * salesHelper.ExchangeValue), (salesHelper.Total < 0)
                                        , salesHelper.DocumentNumber, department, 0, "", false, "", 0, false, false, false, "");
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // On-account documents post a single entry to cashAccount. This branch has no zero
                // check, so a zero Total still calls AddEntry with an amount of 0.
                if (!salesHelper.IsForeign || salesHelper.IsConvertingReq)
                {
                    glEntryJournal.AddEntry(cashAccount, Math.Abs(salesHelper.Total), (salesHelper.Total < 0),
                                  salesHelper.DocumentNumber, department, 0, "", false, "", 0, false, false, false, "");

                }
                else
                {
                    // In the foreign case, the posted amount is the total converted and rounded to
                    // two places, and the absolute unconverted Total is passed as the foreign
                    // amount.
                    glEntryJournal.AddEntry(cashAccount, Math.Abs(Math.Round(salesHelper.Total * salesHelper.ExchangeValue, 2)),
                        (salesHelper.Total < 0),
                        salesHelper.DocumentNumber, department, Math.Abs(salesHelper.Total), "", false, "", 0, false, false, false, "");
                }
            }
        }

        /// <summary>
        /// Posts one entry to the customer account per payment plan row that is linked to the
        /// source document. It resolves the account the same way AddGLEntryForPayment does, with
        /// GetARAccount first and GlLinkedAccountAR as the fallback. The document matched is
        /// ExistingDANumber when converting a DA, otherwise ExistingSOSQNumber. Each row's amount
        /// is Total + InsuranceRate + decFcPrtn × (InstallmentPeriod − 1) + decFcLastPrtn. For
        /// example, 1000 + 50 + 10 × 11 + 12 gives 1172. Every entry is posted with the flag set to
        /// false, whatever the sign of the amount.
        /// </summary>
        private void WritePaymentPlanGlnEntries(GLEntry glEntryJournal, int department, SalesHelperEntity salesHelper)
        {
            var cashAccount = string.Empty;
            cashAccount = new GLEntryService().GetARAccount(salesHelper.CustName);
            cashAccount = !string.IsNullOrWhiteSpace(cashAccount) ? cashAccount : salesHelper.GlLinkedAccountAR;
            try
            {

                // Initial Term Payment -------------------------------------------------------
                var result = _dBContext.Repository<tblPaymentPlan>().Table()
                           .Where(p => p.strInvDocID == (salesHelper.IsConvertingDA
                           ? salesHelper.ExistingDANumber : salesHelper.ExistingSOSQNumber)).Select(p => p.Total + p.InsuranceRate + (p.decFcPrtn * (p.InstallmentPeriod - 1) + p.decFcLastPrtn));

                // The Select builds a query that runs when it is enumerated in the loop below.
                // Each row it returns becomes one entry.
                if (result != null)
                {
                    foreach (var term in result)
                    {
                        glEntryJournal.AddEntry(cashAccount, term, false, salesHelper.DocumentNumber, department, 0, "", false, "", 0, false, false, false, "");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Yields one table-valued record per serial or lot adjustment that has no LastDoc. It
        /// reuses a single SqlDataRecord for every row, so each row must be consumed before the
        /// next is requested. Buffering the sequence would leave only the last row's values.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(SalesHelperEntity salesHelper)
        {



            // The column order here fixes the ordinals used by the Set calls below. For example,
            // ordinal 4 is SerialLotQty and ordinal 9 is Status, so both lists must change
            // together.
            var lineRow =
                   new SqlDataRecord(new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                       new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                                       new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                                       new SqlMetaData("SerialLotType", SqlDbType.TinyInt),
                                       new SqlMetaData("SerialLotQty", SqlDbType.Money),
                                       new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                                       new SqlMetaData("LineNo", SqlDbType.Int),
                                       new SqlMetaData("Qty", SqlDbType.Money),
                                       new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                                       new SqlMetaData("Status", SqlDbType.TinyInt),
                                       new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                                       new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                                       new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                                       new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime),
                                       new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                                       new SqlMetaData("BinID", SqlDbType.BigInt));



            // Adjustments that already carry a LastDoc are skipped and produce no row.
            foreach (var serailAdjustment in salesHelper.SerialNumberAdjusts.Where(s => string.IsNullOrEmpty(s.LastDoc)))
            {
                decimal serialQty;

                lineRow.SetSqlString(0, serailAdjustment.PartNumber);
                lineRow.SetSqlString(1, serailAdjustment.SerialNumber);
                lineRow.SetSqlString(2, salesHelper.UserName);
                lineRow.SetSqlByte(3, (byte)serailAdjustment.SerialLotType);
                lineRow.SetSqlString(5, salesHelper.DocumentNumber);
                lineRow.SetSqlInt32(6, serailAdjustment.LineNumber);
                lineRow.SetSqlMoney(7, serailAdjustment.Quantity);
                lineRow.SetSqlString(8, serailAdjustment.Location);
                // A missing expiry date becomes SQL NULL rather than a converted default date.
                lineRow.SetSqlDateTime(11, serailAdjustment.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(serailAdjustment.ExpiryDate));

                // A row is marked sold (status 2) in four cases: the credit button is selected,
                // the quantity is negative, transaction type 4 has a Total of zero or less, or the
                // document number starts with "CN" and the Total is zero or less. Any other row is
                // marked in stock.
                if (salesHelper.IsCreditBtnSelected || serailAdjustment.Quantity < 0 ||
                    (salesHelper.TransactionType == 4 && salesHelper.Total <= 0) || (salesHelper.DocumentNumber.StartsWith("CN") && salesHelper.Total <= 0)) //Purchases Credit and Sales Credit
                {
                    lineRow.SetSqlByte(9, 2); //(sold)
                    if (serailAdjustment.SerialLotType == 1) //(serial)
                    {
                        // For a sold serial row, the quantity is negated, so −1 is stored as 1.
                        // Sold rows of any other lot type store 0.
                        serialQty = serailAdjustment.Quantity * -1;
                    }
                    else
                    {
                        serialQty = 0;
                    }
                }
                else
                {
                    lineRow.SetSqlByte(9, 1); //(in stock)
                    serialQty = serailAdjustment.Quantity;
                }

                // SerialLotQty is written only after the status branch has chosen its value.
                lineRow.SetSqlMoney(4, serialQty);
                lineRow.SetSqlBoolean(10, serailAdjustment.IsExpiryDateExists);
                // DimensionDate is always written as NULL and UpdatedDate as today's date,
                // whatever the adjustment holds.
                lineRow.SetSqlDateTime(13, SqlDateTime.Null);
                lineRow.SetSqlDateTime(14, DateTime.Today);
                if (serailAdjustment.IsDimensionExists)
                {
                    lineRow.SetSqlBoolean(12, true);
                }
                else
                {
                    lineRow.SetSqlBoolean(12, false);
                }

                // A null BinID becomes SQL NULL. Otherwise the value is converted to a 64-bit
                // integer for the BigInt column.
                lineRow.SetSqlInt64(15, serailAdjustment.BinID == null ? SqlInt64.Null :
                    Convert.ToInt64(serailAdjustment.BinID));

                // The same record object is yielded each time, refilled with the next adjustment's
                // values.
                yield return lineRow;
            }
        }

        /// <summary>
        /// Get All the Sales Expenses for Otehr account Selection
        /// </summary>
        /// <param name="isCurrentYearAdj"></param>
        /// <returns></returns>
        public List<JournalEntEntity> GetAllExpenseInserted(bool isCurrentYearAdj)
        {
            try
            {
                // The procedure name and parameters live on the shared _dBContext. They are set
                // fresh here before the command is built, and ToList materialises the results
                // before the method returns.
                _dBContext.ProcedureName = "SalesExpenseInserted";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCurrentYear", isCurrentYearAdj);
                return _dBContext.ExecWithStoreProcedure<JournalEntEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


        /// <summary>
        /// Reverses every order number linked to the original document with the external provider,
        /// but only when voucher integration is enabled and the credit button is selected. It logs
        /// in with the stored credentials, calls VoucherOrderReversal for each number, and logs
        /// out. A provider value other than the two handled here does nothing. Any response code
        /// above zero other than 7 throws InvalidUserOperationException and leaves the loop before
        /// Logout runs.
        /// </summary>
        private void VoucherOrderReversal(SalesHelperEntity salesHelper)
        {
            try
            {
                if (!salesHelper.PL_VoucherIntegrationDisabled && salesHelper.IsCreditBtnSelected)
                {
                    IEnumerable<string> airNumbers = GetOrderNumners(salesHelper.OrigDocNumber);
                    // A new cookie container is created for each call and stored on salesHelper.
                    salesHelper.Cookie = new CookieContainer();

                    if (salesHelper.Provider == (byte)AIRProvider.AIRProviderWS)
                    {

                        CLIRetail proxy = new CLIRetail();
                        proxy.Url = salesHelper.AirInfo.AirURL;
                        // session cookies are kept for the calls after Login.
                        proxy.CookieContainer = salesHelper.Cookie;
                        proxy.Login(salesHelper.AirInfo.AirUsername, salesHelper.AirInfo.AirPassword);
                        NorreLio.Obberen.Common.Settings.NashuaWS.BaseResponse response;
                        foreach (string airNumber in airNumbers)
                        {
                            response = proxy.VoucherOrderReversal(airNumber);
                            // Response codes 0 and 7 are both accepted, and the loop continues to
                            // the next number.
                            if ((response.ResponseCode > 0) && (response.ResponseCode != 7))
                            {
                                throw new InvalidUserOperationException(response.ResponseMessage);
                            }
                        }
                        proxy.Logout();
                    }

                    else if (salesHelper.Provider == (byte)AIRProvider.AIRProviderTS)
                    {
                        // The second provider type follows the same sequence of login, reversal
                        // per number and logout, sharing the same cookie container.
                        CLIGenericListener proxyTS = new CLIGenericListener();
                        proxyTS.Url = salesHelper.AirInfo.AirURL;
                        proxyTS.CookieContainer = salesHelper.Cookie;
                        proxyTS.Login(salesHelper.AirInfo.AirUsername, salesHelper.AirInfo.AirPassword);

                        foreach (string airNumber in airNumbers)
                        {
                            NorreLio.Obberen.Common.Settings.NashuaTS.BaseResponse response = proxyTS.VoucherOrderReversal(airNumber);
                            if ((response.ResponseCode > 0) && (response.ResponseCode != 7))
                            {
                                throw new InvalidUserOperationException(response.ResponseMessage);
                            }

                        }

                        proxyTS.Logout();
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes one tax header through TaxInsert under a newly allocated tax ID, then writes the
        /// detail lines for every taxed sales line under the same ID. Nothing is written when tax
        /// is not set up. Header amounts are in home currency. The foreign columns hold the
        /// unconverted figures for foreign sales and zero otherwise.
        /// </summary>
        public void MakeTaxEntry(SalesHelperEntity salesHelper, long jourId)
        {
            try
            {
                if (!salesHelper.TaxNotSetup)
                {
                    // The taxable amount adds the discount back to SubTotal. For example, a
                    // SubTotal of 90 with a DiscountAmount of 10 gives 100.
                    decimal amount = salesHelper.SubTotal + salesHelper.DiscountAmount;
                    decimal vat = salesHelper.VAT;
                    decimal total = salesHelper.Total;
                    // When conversion applies, amount and VAT are converted and rounded
                    // separately, and the total is rebuilt as their sum. For example, 100 and 15
                    // at a rate of 1.5 give 150 and 22.5, for a total of 172.5.
                    if (salesHelper.IsForeign || salesHelper.IsConvertingReq)
                    {
                        amount = Math.Round(amount * salesHelper.ExchangeValue, 2);
                        vat = Math.Round(vat * salesHelper.ExchangeValue, 2);
                        total = amount + vat;
                    }

                    long taxId;

                    // The next tax ID is one more than the largest existing lngTaxID, or 1 when
                    // the table is empty. For example, a maximum of 41 gives 42.
                    if (_dBContext.Repository<tblTax>().Table().ToList().Count == 0)
                    {
                        taxId = 1;
                    }
                    else
                    {
                        taxId = _dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID);
                        taxId++;
                    }

                    // The header row is written first, and the detail rows below reuse taxId.
                    _dBContext.ProcedureName = "TaxInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("TaxID", taxId);
                    _dBContext.AddParameters("SystemDate", DateTime.Today);
                    _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                    _dBContext.AddParameters("UserName", salesHelper.UserName);
                    _dBContext.AddParameters("InvOrPayID", salesHelper.DocumentNumber);
                    _dBContext.AddParameters("JournalID", jourId);

                    _dBContext.AddParameters("VendCustName", salesHelper.CustName);

                    _dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                    _dBContext.AddParameters("Amount", amount);
                    _dBContext.AddParameters("VAT", vat);
                    _dBContext.AddParameters("Total", total);
                    // Module and Type are both given TaxModuleEnum.Sales.
                    _dBContext.AddParameters("Module", TaxModuleEnum.Sales);
                    _dBContext.AddParameters("Type", TaxModuleEnum.Sales);
                    // Currency is the customer's code for foreign sales and the home code
                    // otherwise. For home sales, Exchange is set to 1 and the foreign amount
                    // columns are set to 0.
                    _dBContext.AddParameters("Currency", salesHelper.IsForeign ?
                        salesHelper.CustomerCurrencyCode : salesHelper.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", salesHelper.IsForeign);
                    _dBContext.AddParameters("AmountF", salesHelper.IsForeign ?
                        salesHelper.SubTotal + salesHelper.DiscountAmount : 0);
                    _dBContext.AddParameters("VATF", salesHelper.IsForeign ?
                        salesHelper.VAT : 0);
                    _dBContext.AddParameters("TotalF", salesHelper.IsForeign ?
                        salesHelper.Total : 0);
                    _dBContext.AddParameters("Exchange", salesHelper.IsForeign
                        ? salesHelper.ExchangeValue : 1);

                    // The department is stored as its first four characters only when a department
                    // is selected, its index is not 0, and departments are enabled. Otherwise it
                    // is stored as NULL.
                    _dBContext.AddParameters("Dept", salesHelper.SelectedDepartment != null
                        && salesHelper.SelectedDepartmentIndex != 0
                        && salesHelper.PL_DepartmentsEnabled ?
                        salesHelper.SelectedDepartment.Substring(0, 4) : (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());


                    // SQL Server receives all detail rows in one call as a table-valued parameter.
                    // Other providers get one TaxDTInsertData call per detail line in the else
                    // branch.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {

                        SqlParameter sqlParam = new SqlParameter();
                        sqlParam.ParameterName = "TaxDTData";
                        sqlParam.SqlDbType = SqlDbType.Structured;
                        // doTaxDetails becomes true as soon as any taxed sales line has at least
                        // one detail line.
                        bool doTaxDetails = false;
                        foreach (var sal in salesHelper.SalesEntities.Where(s => s.TaxObject != null))
                        {
                            clTaxLine tx = (clTaxLine)sal.TaxObject;

                            for (int i = 0; i < tx.Count; i++)
                            {
                                doTaxDetails = true;
                            }
                        }

                        if (doTaxDetails)
                        {
                            sqlParam.Value = CreateSqlDataRecordsForTaxDT(salesHelper, jourId, taxId);
                        }
                        else
                        {
                            // With no detail lines, the parameter value is null, but TaxDTInsert
                            // is still executed.
                            sqlParam.Value = null;
                        }


                        // TypeName must name the server table type whose columns match the records
                        // built in CreateSqlDataRecordsForTaxDT. Save runs only on this SQL Server
                        // path.
                        sqlParam.TypeName = "TaxDTTableType";
                        _dBContext.ExecuteWithStoreProcedure("TaxDTInsert @TaxDTData", sqlParam);
                        _dBContext.Save();
                    }
                    else
                    {
                        foreach (var sal in salesHelper.SalesEntities.Where(s => s.TaxObject != null))
                        {
                            decimal subTaxAmount;
                            decimal taxAmount;
                            decimal totalOtherTax;
                            // In this path, lineNo starts at 0 for each sales line. The
                            // table-valued path numbers lines from 1.
                            int lineNo = 0;
                            clTaxLine tx = (clTaxLine)sal.TaxObject;

                            for (int i = 0; i < tx.Count; i++)
                            {
                                if (!salesHelper.TaxNotSetup)
                                {
                                    subTaxAmount = tx.get_DetailLine(i).ReturnAmountSubjectToTax();
                                    taxAmount = tx.get_DetailLine(i).ReturnTaxAmount();
                                    // Other tax is the line's total tax less this detail's tax.
                                    // For example, a line tax of 15 with a detail tax of 10 gives
                                    // 5.
                                    totalOtherTax = ((clTaxLine)sal.TaxObject).ReturnTotalTax() - tx.get_DetailLine(i).ReturnTaxAmount();
                                }
                                else
                                {
                                    subTaxAmount = sal.Amount;
                                    taxAmount = sal.Tax;
                                    totalOtherTax = 0;
                                }

                                _dBContext.ProcedureName = "TaxDTInsertData";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("TaxID", taxId);
                                _dBContext.AddParameters("LineNo", lineNo++);
                                _dBContext.AddParameters("TaxCode", sal.TaxCode);
                                _dBContext.AddParameters("DefinitionName", tx.get_DetailLine(i).DefinitionName);
                                _dBContext.AddParameters("Status", tx.get_DetailLine(i).Status);
                                _dBContext.AddParameters("Rate", tx.get_DetailLine(i).Rate);
                                _dBContext.AddParameters("Refundable", tx.get_DetailLine(i).Refundable);
                                _dBContext.AddParameters("Type", TaxTypeEnum.Sales);
                                // For foreign sales, each amount is multiplied by ExchangeValue
                                // without rounding. The F columns receive the same converted
                                // values as the home columns.
                                _dBContext.AddParameters("SubTax", salesHelper.IsForeign ?
                                    subTaxAmount * salesHelper.ExchangeValue : subTaxAmount);
                                _dBContext.AddParameters("TaxAmount", salesHelper.IsForeign ?
                                    taxAmount * salesHelper.ExchangeValue : taxAmount);
                                _dBContext.AddParameters("TotalOthTax", salesHelper.IsForeign ?
                                    totalOtherTax * salesHelper.ExchangeValue : totalOtherTax);
                                _dBContext.AddParameters("Currency", salesHelper.IsForeign ?
                                    salesHelper.CustomerCurrencyCode : salesHelper.PL_HomeCurrencyCode);
                                _dBContext.AddParameters("IsForeign", salesHelper.IsForeign);
                                _dBContext.AddParameters("SubTaxF", salesHelper.IsForeign ?
                                    subTaxAmount * salesHelper.ExchangeValue : subTaxAmount);
                                _dBContext.AddParameters("TaxAmountF", salesHelper.IsForeign ?
                                    taxAmount * salesHelper.ExchangeValue : taxAmount);
                                _dBContext.AddParameters("TotalOthTaxF", salesHelper.IsForeign ?
                                    totalOtherTax * salesHelper.ExchangeValue : totalOtherTax);

                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                    _dBContext.Parameters.ToArray());
                            }
                        }
                    }

                }

            }

            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Yields one record per tax detail line of each taxed sales line. The same record object
        /// is filled again for each row, so each row is read before the next is made.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForTaxDT(SalesHelperEntity salesHelper,
            long jourId, long? taxId)
        {

            // Line numbers restart for each sales line, so two sales lines both produce LineNo 1,
            // 2 and so on under the same TaxID.
            foreach (var sal in salesHelper.SalesEntities.Where(s => s.TaxObject != null))
            {
                decimal subTaxAmount;
                decimal taxAmount;
                decimal totalOtherTax;
                int lineNo = 0;
                clTaxLine tx = (clTaxLine)sal.TaxObject;


                // These 18 columns must match the TaxDTTableType named by the caller, in this
                // order. Each Set call below writes by its ordinal position.
                SqlMetaData[] _dataRecordmetaDatatx = new SqlMetaData[18];
                _dataRecordmetaDatatx[0] = new SqlMetaData("TaxID", SqlDbType.BigInt);
                _dataRecordmetaDatatx[1] = new SqlMetaData("LineNo", SqlDbType.Int);
                _dataRecordmetaDatatx[2] = new SqlMetaData("TaxCode", SqlDbType.NVarChar, 50L);
                _dataRecordmetaDatatx[3] = new SqlMetaData("DefinitionName", SqlDbType.NVarChar, 50L);
                _dataRecordmetaDatatx[4] = new SqlMetaData("Status", SqlDbType.NVarChar, 10L);
                _dataRecordmetaDatatx[5] = new SqlMetaData("Rate", SqlDbType.Decimal);
                _dataRecordmetaDatatx[6] = new SqlMetaData("Refundable", SqlDbType.Bit);
                _dataRecordmetaDatatx[7] = new SqlMetaData("Type", SqlDbType.TinyInt);
                _dataRecordmetaDatatx[8] = new SqlMetaData("SubTax", SqlDbType.Money);
                _dataRecordmetaDatatx[9] = new SqlMetaData("TaxAmount", SqlDbType.Money);
                _dataRecordmetaDatatx[10] = new SqlMetaData("TotalOthTax", SqlDbType.Money);
                _dataRecordmetaDatatx[11] = new SqlMetaData("Currency", SqlDbType.NVarChar, 10L);
                _dataRecordmetaDatatx[12] = new SqlMetaData("IsForeign", SqlDbType.Bit);
                _dataRecordmetaDatatx[13] = new SqlMetaData("SubTaxF", SqlDbType.Money);
                _dataRecordmetaDatatx[14] = new SqlMetaData("TaxAmountF", SqlDbType.Money);
                _dataRecordmetaDatatx[15] = new SqlMetaData("TotalOthTaxF", SqlDbType.Money);
                _dataRecordmetaDatatx[16] = new SqlMetaData("PLSyncID", SqlDbType.UniqueIdentifier);
                _dataRecordmetaDatatx[17] = new SqlMetaData("PLLastUpdatedUserID", SqlDbType.NVarChar, 100L);

                SqlDataRecord linerecord = new SqlDataRecord(_dataRecordmetaDatatx);
                for (int i = 0; i < tx.Count; i++)
                {
                    if (!salesHelper.TaxNotSetup)
                    {
                        subTaxAmount = tx.get_DetailLine(i).ReturnAmountSubjectToTax();
                        taxAmount = tx.get_DetailLine(i).ReturnTaxAmount();
                        // Other tax is the line's total tax less the current detail's tax, as on
                        // the non-SQL Server path.
                        totalOtherTax = ((clTaxLine)sal.TaxObject).ReturnTotalTax() - tx.get_DetailLine(i).ReturnTaxAmount();
                    }
                    else
                    {
                        subTaxAmount = sal.Amount;
                        taxAmount = sal.Tax;
                        totalOtherTax = 0;
                    }
                    // Incrementing before use numbers the rows from 1.
                    lineNo++;
                    // taxId must have a value, because .Value throws on null. MakeTaxEntry always
                    // passes the allocated ID.
                    linerecord.SetSqlInt64(0, taxId.Value);
                    linerecord.SetSqlInt32(1, lineNo);
                    linerecord.SetSqlString(2, sal.TaxCode);
                    linerecord.SetSqlString(3, tx.get_DetailLine(i).DefinitionName);
                    // Status is written as text, so it must fit in the 10-character NVarChar
                    // column.
                    linerecord.SetSqlString(4, tx.get_DetailLine(i).Status.ToString());
                    linerecord.SetSqlDecimal(5, tx.get_DetailLine(i).Rate);
                    linerecord.SetSqlBoolean(6, tx.get_DetailLine(i).Refundable);
                    linerecord.SetSqlByte(7, (byte)TaxTypeEnum.Sales);


                    // For foreign sales, the SubTax, TaxAmount and TotalOthTax columns and their F
                    // counterparts all receive the amount multiplied by ExchangeValue.
                    linerecord.SetSqlMoney(8, salesHelper.IsForeign ? subTaxAmount * salesHelper.ExchangeValue : subTaxAmount);
                    linerecord.SetSqlMoney(9, salesHelper.IsForeign ? taxAmount * salesHelper.ExchangeValue : taxAmount);
                    linerecord.SetSqlMoney(10, salesHelper.IsForeign ? totalOtherTax * salesHelper.ExchangeValue : totalOtherTax);

                    linerecord.SetSqlString(11, salesHelper.IsForeign ? salesHelper.CustomerCurrencyCode : salesHelper.PL_HomeCurrencyCode);
                    linerecord.SetSqlBoolean(12, salesHelper.IsForeign);
                    linerecord.SetSqlMoney(13, salesHelper.IsForeign ? subTaxAmount * salesHelper.ExchangeValue : subTaxAmount);
                    linerecord.SetSqlMoney(14, salesHelper.IsForeign ? taxAmount * salesHelper.ExchangeValue : taxAmount);
                    linerecord.SetSqlMoney(15, salesHelper.IsForeign ? totalOtherTax * salesHelper.ExchangeValue : totalOtherTax);
                    // Each row gets a new PLSyncID, and the last-updated user is the user who made
                    // the sale.
                    linerecord.SetSqlGuid(16, Guid.NewGuid());
                    linerecord.SetSqlString(17, salesHelper.UserName);
                    // The same record object is yielded for every detail line, and its values are
                    // overwritten on the next iteration.
                    yield return linerecord;
                }
            }
        }
    }
}
