/*
 * Finishes the database side of saving a sales document that was converted from a quote, a sales
 * order, a credit request or several delivery advices. CheckIfConvertingQuoteOrSO uses the flags
 * on the SalesHelperEntity to pick at most one source-clearing branch. It then runs the steps
 * every save shares: authorization tracking, the invoice table update, per-line salespersons,
 * optional fields, attached documents and, when enabled, profit-center entries for the journal
 * jourIDGL. CheckOutSO walks a comma-separated list of source numbers one entry per recursion,
 * keeping its position in ref state owned by its caller. Every database call goes through the
 * shared _dBContext in a fixed order: set the procedure name, create parameters, add them, then
 * execute; failures to clear a quote are stored in ExceptionMessage rather than thrown.
 */
using Palladium.BusinessService.GeneralLedger;
using Palladium.BusinessService.Inventory;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.GeneralLedger;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Model.DBContext;
using ArgumentException = Palladium.Common.Helpers.ArgumentException;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        #region "For check out"
        /// <summary>
        /// Steps through the numbers in ExistingSOSQNumber one per call, keeping documentNumbers,
        /// soCount and originalConvertingDocumentNumber in ref state that the caller must keep
        /// between calls. soCount must point one before the next entry to take. Returns true only
        /// once every entry has been used, and false when IsMultipleSOSQ is off, when it reaches an
        /// entry without "QU", or when clearing fails.
        /// </summary>
        private bool CheckOutSO(SalesHelperEntity salesHelper, ref List<string> documentNumbers, ref int soCount, ref string originalConvertingDocumentNumber)
        {
            try
            {
                bool returnValue = false;
                if (salesHelper.IsMultipleSOSQ)
                {
                    if (documentNumbers.Count == 0)
                    {
                        // The list is filled only on the first call. Single quotes are dropped, so
                        // 'QU1','QU2' gives QU1 and QU2, and the untouched string is kept so it
                        // can be written back when the walk completes.
                        documentNumbers.AddRange(salesHelper.ExistingSOSQNumber.Replace("'", "").Split(','));
                        originalConvertingDocumentNumber = salesHelper.ExistingSOSQNumber;
                    }
                    // With soCount starting at -1, the first increment selects index 0. For two
                    // entries the third call reaches 2, which equals the count, and ends the walk.
                    soCount = soCount + 1;
                    if (soCount == documentNumbers.Count)
                    {
                        // Writes the string captured on the first call back into
                        // ExistingSOSQNumber before the walk reports success.
                        salesHelper.ExistingSOSQNumber = originalConvertingDocumentNumber;
                        returnValue = true;
                        return returnValue;
                    }
                    // ExistingSoNumber carries the current entry to the clearing call. It stays
                    // set to the last entry reached if the walk stops early.
                    salesHelper.ExistingSoNumber = documentNumbers[soCount];
                    // Only entries containing "QU" are cleared. A failure becomes a formatted
                    // message on the helper and a false result instead of an exception, and
                    // soCount is left on the failing entry.
                    if (salesHelper.ExistingSoNumber.Contains("QU"))
                    {
                        try
                        {
                            UpdateOderDocCleared(salesHelper.UserName, salesHelper.ExistingSoNumber);
                        }
                        catch (Exception ex)
                        {
                            salesHelper.ExceptionMessage = string.Format(ExceptionMessage.ClearingQuotationMessage, ex.Message);
                            return false;
                        }
                        // Recursion moves to the next entry, and the deepest call's result becomes
                        // the result of the whole walk.
                        returnValue = CheckOutSO(salesHelper, ref documentNumbers, ref soCount, ref originalConvertingDocumentNumber);
                    }
                }

                // An entry without "QU" ends the walk here with false, leaving soCount on that
                // entry so a later call resumes at the next one.
                return returnValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }        
        /// <summary>
        /// Runs the UpdateOderDocDTRemaining procedure for one document number through the shared
        /// context, rethrowing any error to the caller.
        /// </summary>
        private void UpdateOderDocDTRemaining(string existingSoNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateOderDocDTRemaining";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", existingSoNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs UpdateOderDocCleared with the current local time, the user and one document number.
        /// CheckOutSO relies on this throwing on failure so it can turn the error into a message.
        /// </summary>
        private void UpdateOderDocCleared(string userName, string existingSoNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateOderDocCleared";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Date", DateTime.Now);
                _dBContext.AddParameters("User", userName);
                _dBContext.AddParameters("DocNumber", existingSoNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Clears the source documents of a converted sales document, then runs the posting steps
        /// every save shares. Only the first matching branch runs, in this order: quote; sales
        /// order (or multiple SO/SQ and SO-GRV-to-DA when this is not an invoice conversion);
        /// credit request; multiple delivery advices on an invoice. jourIDGL is the journal whose
        /// lines feed the profit-center entries, and isLineSalesPerson moves salesperson handling
        /// from the header to each line.
        /// </summary>
        private void CheckIfConvertingQuoteOrSO(SalesHelperEntity salesHelperEntity, bool isInvoiceConvert, long jourIDGL, bool isLineSalesPerson = false)
        {
            try
            {
                if (salesHelperEntity.IsQuoteToInvoice) //converting from quote
                {
                    try
                    {
                        // A failure here is only recorded in ExceptionMessage, and the method goes
                        // on with the shared steps, so the document still posts.
                        _dBContext.ProcedureName = "UpdateQuoteAsRemoved";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("Date", DateTime.Now);
                        _dBContext.AddParameters("User", salesHelperEntity.UserName);
                        _dBContext.AddParameters("QuoteDocNumber", salesHelperEntity.ExistingQuoteNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    }
                    catch (Exception ex)
                    {
                        salesHelperEntity.ExceptionMessage = string.Format(SystemVariables.ClearingQuotationMessage, ex.Message);
                    }
                }
                else if (salesHelperEntity.IsSoToInvoice || (!isInvoiceConvert && (salesHelperEntity.IsMultipleSOSQ || salesHelperEntity.IsSOGRVtoDAConv))) //converting from SO
                {
                    string tempSONumbers = string.Empty;
                    // soCount starts at -1 so the walk's first increment lands on index 0.
                    // tempSONumbers is passed by ref and written back, so any change
                    // ClearOutSOBase makes reaches ExistingSOSQNumber.
                    int soCount = -1;
                    List<string> documentNumbers = new List<string>();
                    tempSONumbers = salesHelperEntity.ExistingSOSQNumber;
                    ClearOutSOBase(salesHelperEntity, ref documentNumbers, ref soCount, ref tempSONumbers, isInvoiceConvert);
                    salesHelperEntity.ExistingSOSQNumber = tempSONumbers;                 
                }
                else if (salesHelperEntity.TransactionType == (int)AccountsReceivableTransactionRecordEnum.SalesOrderToCreditRequest)
                {
                    // A sales order to credit request conversion clears the request identified by
                    // ExistingSoNumber.
                    ClearCreditRequest(salesHelperEntity.ExistingSoNumber, true);
                }
                else if (salesHelperEntity.IsMultipleDA && salesHelperEntity.TransactionType == (int)AccountsReceivableTransactionRecordEnum.Invoice)
                {
                    // For multiple delivery advices, this loads the open lines of the listed
                    // advices and checks each sales line against them. It then writes the new
                    // remaining quantities and clears the advices.
                    SOConvert soConvert = new SOConvert();
                    // ExistingDANumber is a comma-separated list. A line matches only when its DA
                    // ID equals one of the entries in that list.
                    // Only lines with both a remaining quantity and a remaining stock quantity not
                    // equal to 0 are loaded.
                    var daIdList = salesHelperEntity.ExistingDANumber.Replace("'", "").Split(',').Select(s => s.Trim()).ToList();
                    // Because only lines with nonzero remaining quantities are loaded, a line used
                    // up by an earlier conversion is absent from SoLinesList, and the LineExists
                    // check below depends on that.
                    soConvert.SoLinesList = _dBContext.Repository<tblOrderDocDADT>().Table()
                        .Where(s => daIdList.Contains(s.strOrdDADocID) && s.decQtyRemain != 0
                        && s.decStockQtyRemain != 0)
                        .Select(item => new SOLinesEntity
                        {
                            PartNumber = item.strPartNumber,
                            LineNo = item.intLineNo,
                            QtyOriginal = item.decQty,
                            QtyRemaining = item.decQtyRemain,
                            SellFromStock = item.decStockQty,
                            SellQtyRemaining = item.decStockQtyRemain
                        })
                        .ToList();

                    foreach (SalesEntity item in salesHelperEntity.SalesEntities)
                    {
                        // The list is rebuilt for each sales line by splitting and trimming
                        // ExistingDANumber. Lines whose DADocNum is not in it are skipped by both
                        // checks.
                        var DAList = salesHelperEntity.ExistingDANumber.Split(',').Select(s => s.Trim()).ToList();
                        if (Convert.ToString(item.LineNumber).Length > 0 && DAList.Contains(item.DADocNum))
                        {
                            int lineNumber = item.LineNumber;
                            // A sales line with no matching open DA line counts as already
                            // converted and stops the whole save before the DA update below is
                            // written.
                            if (soConvert.LineExists(lineNumber) == false)
                            {
                                throw new InvalidUserOperationException(ExceptionMessage.AlreadyConvertedLineMessage);
                            }
                            // Records how much of the line this invoice takes, in both units, for
                            // the table-valued update and for SOCompleted to use.
                            soConvert.SOLinesByLineNo(lineNumber).QtyONINVOICE = item.Qty;
                            soConvert.SOLinesByLineNo(lineNumber).QtyONINVOICESTOCK = item.StockQty;
                        }
                        if (DAList.Contains(item.DADocNum) && salesHelperEntity.DAAccrualType == (int)DAAccrualTypeEnum.FIFO)
                        {
                            // Under FIFO accrual, each line is also checked against the remaining
                            // quantity of its own DA line. For example, Qty 5 against DAQtyRemain
                            // 3 throws, while 3 against 3 passes.
                            var daAmount = GetDAAmount(item.DADocNum, item.LineNumber);
                            if (item.Qty > daAmount.DAQtyRemain)
                            {
                                throw new InvalidUserOperationException(ExceptionMessage.QtyNotGreaterThanDAQty);
                            }
                        }
                    }

                    // Only the SQL Server provider sends the line quantities, as one table-valued
                    // parameter of type OrderDocDADTUpdateTableType plus the full ExistingDANumber
                    // string. Other providers skip this update.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter PartcountParam = new SqlParameter()
                        {
                            ParameterName = "@OrderDocDADTDataForUpdate",
                            SqlDbType = SqlDbType.Structured,
                            Value = CreateSqlDataRecordsForOrderDocDADTUpdate(soConvert.SoLinesList),
                            TypeName = "OrderDocDADTUpdateTableType"
                        };
                        _dBContext.ExecuteWithStoreProcedure("OrderDocDADTUpdate @OrderDocDADTDataForUpdate , @OrdDADocID", PartcountParam, new SqlParameter("OrdDADocID", SqlDbType.NVarChar) { Value = salesHelperEntity.ExistingDANumber });
                        _dBContext.Save();
                    }

                    // Without FIFO accrual, the listed advices are cleared outright. With FIFO,
                    // they are cleared only when soConvert.SOCompleted() returns true.
                    if (salesHelperEntity.DAAccrualType != (int)DAAccrualTypeEnum.FIFO)
                    {
                        _dBContext.ClearParameters();
                        _dBContext.ProcedureName = "UpdateClearedForDeliveryAdvice";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", salesHelperEntity.ExistingDANumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    else if (soConvert.SOCompleted())
                    {

                        _dBContext.ClearParameters();
                        _dBContext.ProcedureName = "UpdateClearedForDeliveryAdvice";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", salesHelperEntity.ExistingDANumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }

                // Every path runs from here on, starting with saving the authorization entries
                // against the new document number.
                new AuthorizeTracking().Save(salesHelperEntity.DocumentNumber, salesHelperEntity.AuthorizeTrackingList);
                // With per-line salespersons, the header selection is cleared first, so the
                // procedure below gets index 0 and a database null instead of a header
                // salesperson.
                if (isLineSalesPerson)
                {
                    salesHelperEntity.SelectedSalesPerson = null;
                }

                _dBContext.ProcedureName = "UpdateTablesForProcessInvoice";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("REName", salesHelperEntity.REName);
                _dBContext.AddParameters("DocNumber", salesHelperEntity.DocumentNumber);
                // For numbers starting with "CN", the flag is true and NextCNNumber is sent as the
                // next number; any other number sends NextInvoiceNumber.
                _dBContext.AddParameters("IsNextCNNumber", salesHelperEntity.DocumentNumber.StartsWith("CN") ? true : false);
                _dBContext.AddParameters("NextNumber", salesHelperEntity.DocumentNumber.StartsWith("CN") ? salesHelperEntity.NextCNNumber : salesHelperEntity.NextInvoiceNumber);
                // IsYTDPurch is true only when ERP integration is active, IsERPAR is set and the
                // transaction type is an invoice.
                _dBContext.AddParameters("IsYTDPurch", salesHelperEntity.IsActivateERPIntegration && salesHelperEntity.IsERPAR && salesHelperEntity.TransactionType == (int)ARAPTransactionRecordsRE.Invoice ? true : false);
                _dBContext.AddParameters("CustomerNumber", salesHelperEntity.CustName);
                _dBContext.AddParameters("CurrentYearBegan", _mSysVariablesEntity.dteCurrentYearBegan);
                _dBContext.AddParameters("SelectedSalesPersonIndex", salesHelperEntity.SelectedSalesPerson != null ? 1 : 0);
                _dBContext.AddParameters("SelectedSalesPerson", salesHelperEntity.SelectedSalesPerson ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsSalesFreehandQuotes", salesHelperEntity.IsSalesFreehandQuotes);
                _dBContext.AddParameters("SalesFQDocNumber", salesHelperEntity.SalesFQDocNumber ?? (object)DBNull.Value);
                // True for any invoice conversion; otherwise true only when the document is
                // neither a fixed-number document nor an adjusting invoice. For example,
                // IsFixDocNumber set without a conversion gives false.
                _dBContext.AddParameters("IsInvoiceCondition", isInvoiceConvert || (!salesHelperEntity.IsFixDocNumber && !salesHelperEntity.IsAdjustingInv));
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                if (isLineSalesPerson)
                {
                    // tempArrayList records each salesperson already sent, at the index where it
                    // first appears, so each distinct non-empty salesperson runs
                    // UpdateSalesPersonForLine once. Lines A, B, A give two calls, one for A and
                    // one for B.
                    var tempArrayList = new string[salesHelperEntity.SalesEntities.Count];
                    for (int i = 0; i < salesHelperEntity.SalesEntities.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].SalesPerson) && !tempArrayList.Contains(salesHelperEntity.SalesEntities[i].SalesPerson))
                        {
                            _dBContext.ProcedureName = "UpdateSalesPersonForLine";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("SalesPerson", salesHelperEntity.SalesEntities[i].SalesPerson);
                            _dBContext.AddParameters("DocNumber", salesHelperEntity.DocumentNumber);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                            tempArrayList[i] = salesHelperEntity.SalesEntities[i].SalesPerson;
                        }
                    }
                }
                SaveOptionalFieldsAutoComplete(salesHelperEntity.OptionalFieldsValue);
                // For invoices with a temporary key, SaveDocuments gets the key as the old number
                // and the saved document number as the new one. The key is then set to the
                // document number so it no longer holds the temporary value.
                if (!string.IsNullOrEmpty(salesHelperEntity.TempGuid) && salesHelperEntity.TransactionType == (int)ARAPTransactionRecordsRE.Invoice)
                {
                    _dBContext.ProcedureName = "SaveDocuments";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentNumberOld", salesHelperEntity.TempGuid);
                    _dBContext.AddParameters("DocumentNumberNew", salesHelperEntity.DocumentNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    salesHelperEntity.TempGuid = salesHelperEntity.DocumentNumber;
                }

                // The POD key is handled the same way with Type "POD". It runs for every non-empty
                // key unless the call comes from process invoice for a transaction that is not an
                // invoice.
                if (!string.IsNullOrEmpty(salesHelperEntity.PODGuid) && ((salesHelperEntity.IsFromProcessInvoiceOrProcessInvoiceConvert && salesHelperEntity.TransactionType == (int)ARAPTransactionRecordsRE.Invoice) || !salesHelperEntity.IsFromProcessInvoiceOrProcessInvoiceConvert))
                {
                    _dBContext.ProcedureName = "SaveDocuments";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentNumberOld", salesHelperEntity.PODGuid);
                    _dBContext.AddParameters("DocumentNumberNew", salesHelperEntity.DocumentNumber);
                    _dBContext.AddParameters("Type", "POD");
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    salesHelperEntity.PODGuid = salesHelperEntity.DocumentNumber;
                }

                //======================================== Code for Profit Center start
                if (salesHelperEntity.IsProfitCenterAutoAssign)
                {
                    // Journal dates before last year's start get no profit-center entries. Dates
                    // before the current year's start are flagged as last year, and later dates as
                    // the current year.
                    bool IsUserLastYear = false;
                    if (salesHelperEntity.JournalDate < _mSysVariablesEntity.dteLYStarted)
                    {
                        return;
                    }
                    if (salesHelperEntity.JournalDate < _mSysVariablesEntity.dteCurrentYearBegan)
                    {
                        IsUserLastYear = true;
                    }
                    else
                    {
                        IsUserLastYear = false;
                    }

                    // The procedure is called with the year flag and jourIDGL, and its result is
                    // read as the journal lines to allocate. If it returns no lines, nothing more
                    // is written.
                    _dBContext.ProcedureName = "DeleteCenterEntAndGetJournalEnt";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsUserLastYear", IsUserLastYear);
                    _dBContext.AddParameters("JourID", jourIDGL);
                    ObservableCollection<JournalEntEntity> getJournalEnt = new ObservableCollection<JournalEntEntity>(_dBContext.ExecWithStoreProcedure<JournalEntEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                    _dBContext.Save();
                    Centers centers = new Centers();
                    centers.CenterLinesList = new List<CenterLines>();
                    CenterLines centerLines = null;
                    if (getJournalEnt != null && getJournalEnt.Count > 0)
                    {
                        foreach (JournalEntEntity centerJournalLine in getJournalEnt)
                        {
                            centerLines = new CenterLines();
                            centerLines.JournalLineNo = centerJournalLine.LineNum;
                            centerLines.AcctNumber = centerJournalLine.GLNumber;
                            centerLines.AcctDescription = centerJournalLine.Description;
                            centerLines.AccountType = (AccountTypeEnum)centerJournalLine.AccountType;
                            // Each journal line's amount goes into the column for its account
                            // type. Any type other than revenue, expense, asset or liability
                            // throws.
                            switch (centerJournalLine.AccountType)
                            {
                                //Revenue
                                case (int)AccountTypeEnum.Revenue:
                                    centerLines.Revenue = centerJournalLine.Amount;
                                    break;
                                //Expense
                                case (int)AccountTypeEnum.Expense:
                                    centerLines.Expense = centerJournalLine.Amount;
                                    break;
                                //Asset
                                case (int)AccountTypeEnum.Asset:
                                    centerLines.Asset = centerJournalLine.Amount;
                                    break;
                                //Liability
                                case (int)AccountTypeEnum.Liability:
                                    centerLines.Liability = centerJournalLine.Amount;
                                    break;
                                default:
                                    throw new ArgumentException(ExceptionMessage.CentersInvalidAcctType);
                            }
                            centers.CenterLinesList.Add(centerLines);
                            // Each journal line gets one allocation of 100 percent of its amount
                            // to ProfitCenterUID, attached to the line found by its journal line
                            // number.
                            CenterLineEntity centerLineEntity = new CenterLineEntity();
                            centerLineEntity.CenterDesc = "Auto Assign";
                            centerLineEntity.Amount = centerJournalLine.Amount;
                            centerLineEntity.Percent = 100;
                            centerLineEntity.CenterID = salesHelperEntity.ProfitCenterUID;
                            centers.LineByJournal(Convert.ToInt64(centerJournalLine.LineNum)).Add(centerLineEntity);
                        }
                    }
                    else
                    {
                        return;
                    }
                    var centers_Final = new List<CenterEntEntity>();
                    foreach (CenterLines centerLines1 in centers.CenterLinesList)
                    {
                        foreach (CenterLineEntity centerLinesEnt in centerLines1.CenterLineList)
                        {
                            decimal debit = 0;
                            decimal credit = 0;
                            // For revenue and liability, a positive amount is a credit and a
                            // negative one a debit of its absolute value; expense and asset are
                            // the reverse. For example, revenue -250 gives debit 250 and credit 0,
                            // while expense -250 gives credit 250. A zero amount throws.
                            if ((Int16)centerLines1.AccountType == (int)AccountTypeEnum.Revenue || (Int32)centerLines1.AccountType == (int)AccountTypeEnum.Liability)
                            {
                                if (centerLinesEnt.Amount == 0)
                                {
                                    throw new ArgumentException(ExceptionMessage.CenterAllocationAccountNotZero);
                                }
                                else if (centerLinesEnt.Amount > 0)
                                {
                                    debit = 0;
                                    credit = centerLinesEnt.Amount;
                                }
                                else if (centerLinesEnt.Amount < 0)
                                {
                                    debit = centerLinesEnt.Amount * -1;
                                    credit = 0;
                                }
                            }
                            else if ((Int16)centerLines1.AccountType == (int)AccountTypeEnum.Expense || (Int32)centerLines1.AccountType == (int)AccountTypeEnum.Asset)
                            {
                                if (centerLinesEnt.Amount == 0)
                                {
                                    throw new ArgumentException(ExceptionMessage.CenterAllocationAccountNotZero);
                                }
                                else if (centerLinesEnt.Amount > 0)
                                {
                                    debit = centerLinesEnt.Amount;
                                    credit = 0;
                                }
                                else if (centerLinesEnt.Amount < 0)
                                {
                                    debit = 0;
                                    credit = centerLinesEnt.Amount * -1;
                                }
                            }
                            else
                            {
                                throw new ArgumentException(ExceptionMessage.CenterAllocationEquityAcctType);
                            }
                            // The comment is the user name, a dash and today's short date, cut to
                            // at most 50 characters. CenterID must hold a value for the Guid cast
                            // to succeed.
                            centers_Final.Add(new CenterEntEntity
                            {
                                CenterID = (Guid)centerLinesEnt.CenterID,
                                JourID = jourIDGL,
                                LineNumber = centerLines1.JournalLineNo,
                                Amount = centerLinesEnt.Amount,
                                Debits = debit,
                                Credits = credit,
                                Comment = (salesHelperEntity.UserName + " - " + DateTime.Today.ToShortDateString()).Substring(0,Math.Min(50, (salesHelperEntity.UserName + " - " + DateTime.Today.ToShortDateString()).Length))
                            });
                        }
                    }

                    // SQL Server inserts all rows in one call, as a CentersEntTableType
                    // table-valued parameter with the last-year flag, sending null when the list
                    // is empty. Other providers call CentersEntInsert once per row, with its
                    // columns as separate parameters.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter centersdataparam = new SqlParameter()
                        {
                            ParameterName = "@CentersData",
                            SqlDbType = SqlDbType.Structured
                        };
                        if (centers_Final != null)
                        {
                            centersdataparam.Value = centers_Final.Count() > 0 ? CreateSqlDataRecordsForCenterEnt(centers_Final) : null;
                            centersdataparam.TypeName = "CentersEntTableType";
                            _dBContext.CreateParameters();
                            _dBContext.ExecuteWithStoreProcedure("CentersEntInsert @CentersData, @IsUseLastYear", centersdataparam, new SqlParameter("IsUseLastYear", SqlDbType.Bit) { Value = IsUserLastYear });
                            _dBContext.Save();
                        }
                    }
                    else
                    {
                        foreach (var item in centers_Final)
                        {
                            _dBContext.ProcedureName = "CentersEntInsert";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("CenterID", item.CenterID);
                            _dBContext.AddParameters("JourID", item.JourID);
                            _dBContext.AddParameters("LineNumber", item.LineNumber);
                            _dBContext.AddParameters("Amount", item.Amount);
                            _dBContext.AddParameters("Debits", item.Debits);
                            _dBContext.AddParameters("Credits", item.Credits);
                            _dBContext.AddParameters("Comment", item.Comment);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
