/*
 * Turns one or more delivery advices into an invoice by undoing what each delivery advice posted
 * and then closing its lines. ContraInvJournal_DelAdvice loads the uncleared delivery advice and
 * places its journal date in the current, last or a historical year. When the accrual type is
 * non-zero, it builds and commits a negated inventory entry, reverses the matching GL journal, and
 * records the inventory transactions under the new GL journal number. It then writes the invoiced
 * quantities back to the delivery advice lines and marks the delivery advice cleared when
 * required. For a comma-separated list of delivery advices it handles one number per call, keeps
 * its position in the instance fields _docNumbers, daCount and originalConvertingDocumentNumber,
 * and calls itself again for the numbers that remain.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using ExcelLibrary.SpreadSheet;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        /// <summary>
        /// Reverses and closes the delivery advice named by salesHelperEntity.ExistingDANumber, and
        /// changes that property when IsMultipleDA is set. Returns true only when the multi-DA
        /// counter has already run past the list; returns false both after full processing and when
        /// PaymentVATInvoiceCalcMethod fails. Errors surface as exceptions, and user-facing ones
        /// are thrown as InvalidUserOperationException.
        /// </summary>
        private bool ContraInvJournal_DelAdvice(SalesHelperEntity salesHelperEntity)
        {
            bool cDA;
            try
            {


                // In multi-DA mode ExistingDANumber arrives as a quoted, comma-separated list.
                // This block swaps it for a single number before the rest of the method runs.
                if (salesHelperEntity.IsMultipleDA)
                {
                    // The list is split only while _docNumbers is empty, so recursive calls reuse
                    // the list already split and the saved original string instead of rebuilding
                    // them from the single number now held in ExistingDANumber.
                    if (_docNumbers.Count == 0)
                    {
                        // Quotes are stripped before splitting, e.g. "'DA1','DA2'" becomes the two
                        // entries DA1 and DA2.
                        _docNumbers.AddRange(salesHelperEntity.ExistingDANumber.Replace("'", "").Split(','));
                        originalConvertingDocumentNumber = salesHelperEntity.ExistingDANumber;
                    }
                    // The counter is advanced before the bound check. With three numbers in the
                    // list the guard below admits counter values up to 2, and the number processed
                    // is the one at the new counter position.
                    daCount++;
                    if (daCount <= _docNumbers.Count - 1)
                    {
                        // The full original list is restored so PaymentVATInvoiceCalcMethod sees
                        // every delivery advice, not the single number left by a previous call.
                        salesHelperEntity.ExistingDANumber = originalConvertingDocumentNumber;
                        if (PaymentVATInvoiceCalcMethod(salesHelperEntity))
                        {
                            // From here on the method works on this one delivery advice number
                            // only.
                            salesHelperEntity.ExistingDANumber = _docNumbers[daCount];
                        }
                        else
                        {
                            // A failed VAT calculation ends this call before any delivery advice
                            // data is read or changed.
                            return false;
                        }

                    }
                    else
                    {
                        // The counter is past the last index, so no number is left to process.
                        return true;
                    }
                }

                long lJourID = 0;
                
                long lNextNum;
                DateTime daDate = System.DateTime.Now;
                int yearFlag;
                Guid yearID = new Guid();

                // Only an uncleared delivery advice qualifies. If none matches, the number counts
                // as already converted and the exception below is thrown.
                tblOrderDocDA deliveryAdvice = _dBContext.Repository<tblOrderDocDA>().Table().FirstOrDefault(x => x.strOrdDADocID == salesHelperEntity.ExistingDANumber && x.bitCleared == false);

                if (deliveryAdvice == null)
                {
                    throw new InvalidUserOperationException(ExceptionMessage.DocumentConvertedMessage);
                }
                
                

                // The delivery advice's own GL journal ID is the journal that gets reversed, and
                // the account lists below are queried with it.
                lJourID = Convert.ToInt64(deliveryAdvice.lngJourID);
                daDate = deliveryAdvice.dteJournalDate;
                // The year flag (0 current, 1 last year, 2 historical) decides how the reversal is
                // loaded and which account procedure runs. E.g. a journal dated before the current
                // year's start but on or after the last year's start gets flag 1.
                if (daDate >= _mSysVariablesEntity.dteCurrentYearBegan)
                {
                    yearFlag = 0;
                }
                else if (daDate >= _mSysVariablesEntity.dteLYStarted) // Last Year
                {
                    yearFlag = 1;
                }
                else // Historical
                {
                    yearFlag = 2;

                    // For historical dates, the account history period whose start and end enclose
                    // the journal date supplies the year ID. That ID is passed to the reversal
                    // load and to GetGLNumberCountForLY.
                    var acctHist = _dBContext.Repository<tblAcctHist>().Table().Where(x => (x.dteYearStart.Date <= daDate && x.dteYearEnd >= daDate)).Select(x => x.uidYearID);

                    if (acctHist != null)
                    {
                        // The first matching period's ID is taken.
                        yearID = acctHist.FirstOrDefault();
                    }
                    else
                    {
                        throw new InvalidUserOperationException(ExceptionMessage.HistoricalPeriodMessage);
                    }

                }
                /////////////////////////////////////////////Journal Reversal

                if (salesHelperEntity.DAAccrualType != 0)
                {

                    // Only a non-zero accrual type posts the reversing inventory and GL journals.
                    // With type 0 the method goes straight to updating the delivery advice lines.
                    List<InvAdjItemEntity> invInEntries = new List<InvAdjItemEntity>();
                    // Get DA entries for journal reversal
                    _dBContext.ProcedureName = "GetInvEntriesContra";
                    // GetInvEntriesContra takes only the delivery advice ID and returns its lines,
                    // which are turned into negative adjustment items below.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("OrdDADocID",salesHelperEntity.ExistingDANumber);
                    var objArray44 = _dBContext.Parameters.ToArray();
                    ObservableCollection<OrderDocDADTEntity> entities = new ObservableCollection<OrderDocDADTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocDADTEntity>(_dBContext.GetExecuteSqlCommand(), objArray44));
                    if (entities != null && entities.Count > 0)
                    {
                        foreach (OrderDocDADTEntity item in entities)
                        {
                            InvAdjItemEntity invAdjItemEntity = new InvAdjItemEntity();
                            invAdjItemEntity.PartNumber = item.PartNumber;
                            invAdjItemEntity.Location = item.Location;
                            // Quantity and value are negated so the adjustment undoes the original
                            // issue, e.g. a line with StockQty 5 and COGS 120 becomes Qty -5 and
                            // LineValue -120.
                            invAdjItemEntity.Qty = (item.StockQty * (-1));
                            invAdjItemEntity.LineNo = item.LineNo;
                            invAdjItemEntity.LineValue = item.COGS * (-1);
                            invInEntries.Add(invAdjItemEntity);
                        }
                    }
                    // A stock-correction inventory entry, dated with the invoice's journal date
                    // and tagged as a journal reversal, collects all reversing lines and bin
                    // entries.
                    InvEntry invEntriesAdj = new InvEntry(InvEntryTypeEnum.ietStockCor, salesHelperEntity.JournalDate, false, eTIMSStockType.eTIMSJournalReversal);
                    /////////////////////////////////Creating JournalReversal for INV table using invEntry

                    string PartNumbers = string.Empty;
                    // Part numbers are joined into one comma-separated string so inventory data
                    // for every line is fetched in a single GeInvData call.
                    foreach (InvAdjItemEntity invAdjItemEntity in invInEntries)
                    {
                        if (!string.IsNullOrEmpty(invAdjItemEntity.PartNumber) && invAdjItemEntity.PartNumber.Length > 0)
                        {
                            PartNumbers = PartNumbers + invAdjItemEntity.PartNumber + ",";
                        }
                    }
                    if (PartNumbers.Length > 0)
                    {
                        // Drops the trailing comma, e.g. "A,B," becomes "A,B". With no part
                        // numbers the string stays empty.
                        PartNumbers = PartNumbers.Substring(0, PartNumbers.Length - 1);
                    }

                    List<InvEntity> inventoryList = GeInvData(PartNumbers).ToList();

                    foreach (InvAdjItemEntity value in invInEntries)
                    {
                        decimal standardCost, lastPerUnit;
                        // Standard cost and last per-unit cost come from the part's first row in
                        // inventoryList. If the part is absent, each FirstOrDefault yields 0.
                        if (inventoryList.Any(x => x.PartNumber == value.PartNumber))
                        {
                            standardCost = inventoryList.Where(x => x.PartNumber == value.PartNumber).Select(y => y.StandardCost).FirstOrDefault();
                            lastPerUnit = inventoryList.Where(x => x.PartNumber == value.PartNumber).Select(y => y.LastPPUnit).FirstOrDefault();
                        }
                        else
                        {
                            standardCost = inventoryList.Where(x => x.PartNumber == value.PartNumber).Select(a => a.StandardCost).FirstOrDefault();
                            lastPerUnit = inventoryList.Where(x => x.PartNumber == value.PartNumber).Select(a => a.LastPPUnit).FirstOrDefault();
                        }
                        bool IsEmptyPostingValusFound = false;
                        // A zero last cost falls back to the latest received cost.
                        // GetLastReceivedCost is run, the row with the highest ID for this part
                        // and location is taken, and its COGS is rounded to 2 places. E.g. rows
                        // with IDs 7 and 12, where ID 12 has COGS 10.456, give 10.46.
                        if (lastPerUnit == 0)
                        {
                            InvTrackingDTList = _dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>("GetLastReceivedCost").ToList();

                            // With no row for this part and location the ID falls back to 0.
                            Int64 id = (InvTrackingDTList.Any(x => x.PartNumber == value.PartNumber && x.LocName == value.Location) ? InvTrackingDTList.Where(x => x.PartNumber == value.PartNumber && x.LocName == value.Location).Max(a => a.ID) : 0 ); ;

                            lastPerUnit = Math.Round(InvTrackingDTList.Where(x => x.ID == id).Select(y => y.COGS).FirstOrDefault(), 2);

                            // The flag tells the inventory entry that its cost came from this
                            // fallback and not from the inventory record.
                            if (lastPerUnit != 0)
                            { IsEmptyPostingValusFound = true; }
                        }
                        // The delivery advice's BOM entries are fetched here and passed on,
                        // filtered to the components whose MainLineNo equals this line's number.
                        List<InvBOMEntity> BomList = GetBOMOrderDocDAEntries(salesHelperEntity.ExistingDANumber).ToList();
                        // Each negated line is added with its standard and last cost, the fallback
                        // flag and its BOM components. The remaining positional flags go to
                        // InvEntry.Add as written.
                        invEntriesAdj.Add(
                            value.PartNumber,
                            value.Location,
                            value.Qty,
                            value.LineNo,
                            true,
                            value.LineValue,
                            0,
                            0,
                            value.IsDiscountTax,
                            standardCost,
                            lastPerUnit,
                            false,
                            0,
                            IsEmptyPostingValusFound,
                            true,
                            false,
                            false,
                            false,
                            BomList.Where(s => s.MainLineNo == value.LineNo).ToList(), false);
                    }

                    /////////////////////Bin entries Journal Reversal//////////////////

                    List<InvExtBinEntity> lstInvExtBins = new List<InvExtBinEntity>();
                    // Bin-level movements recorded for the delivery advice are reversed the same
                    // way: quantities are negated and the line number is carried as the row ID.
                    List<InvTrackingDTEntity> invTrackingDTBinDataConvert =
                        new List<InvTrackingDTEntity>(GetInvTrackingDTBinDataConvert(salesHelperEntity.ExistingDANumber));
                    if (invTrackingDTBinDataConvert != null && invTrackingDTBinDataConvert.Count > 0)
                    {
                        foreach (InvTrackingDTEntity item in invTrackingDTBinDataConvert)
                        {
                            InvExtBinEntity invExtBinEntity = new InvExtBinEntity();
                            invExtBinEntity.PartNumber = item.PartNumber;
                            invExtBinEntity.LocName = item.LocName;
                            // E.g. a bin quantity of 3 becomes an issue quantity of -3.
                            invExtBinEntity.IssueQty = (item.Qty * (-1));
                            invExtBinEntity.RowId = item.LineNo;
                            invExtBinEntity.BinId = item.BinId;
                            lstInvExtBins.Add(invExtBinEntity);
                        }
                    }
                    if (lstInvExtBins != null && lstInvExtBins.Count > 0)
                    {
                        foreach (InvExtBinEntity invExtBin in lstInvExtBins)
                        {
                            // Bin entries are attached to the same inventory entry before
                            // CommitJournal runs on it.
                            invEntriesAdj.AddBinEntries(invExtBin.PartNumber, invExtBin.LocName,
                                invExtBin.IssueQty, invExtBin.RowId, invExtBin.BinId, false, null);
                        }
                    }

                    /////////////////////Journal Reversal Update Stock Based On Invtrackingdt/////////////
                    invEntriesAdj.CommitJournal(false, false, true);

                    /////////////////////GL Journal Reversal//////////////////
                    GLEntry glEntry = new GLEntry(salesHelperEntity.JournalDate, salesHelperEntity.CustomerCurrencyCode,
                        salesHelperEntity.ExchangeValue, false, salesHelperEntity.UserName);


                    // These settings tag the reversing GL journal with the customer module, the
                    // sales bank-reconciliation types, the customer name and the sales-invoice
                    // entry type.
                    glEntry.CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales;
                    glEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Sales;
                    glEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Customer;
                    glEntry.CustVendGenInvID = salesHelperEntity.CustName;
                    glEntry.EntryType = GLEntry.JournalEntryType.aecjet_SalesInvoices;
                    glEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                    // The comment carries the delivery advice number, while Source records the new
                    // document number, so the reversal refers to both.
                    glEntry.Comment = string.Format(SystemVariables.Comment, salesHelperEntity.ExistingDANumber);
                    glEntry.Source = salesHelperEntity.DocumentNumber;
                    // Load the whole reversing session into the object
                    glEntry.LoadReversalEntryIntoObjectDeliveryAdvice(lJourID, daDate, yearFlag, yearID);

                    // Only one of these lists is filled, chosen by the year flag. The loop below
                    // reads the same list using the same test.
                    List<string> lstAccounts = new List<string>();
                    List<string> lstAccountsLy = new List<string>();
                    if (yearFlag == 0)
                    {
                        // Accounts on the original journal come from GetGLNumberCount for the
                        // current year. For last-year and historical journals they come from
                        // GetGLNumberCountForLY, which also takes the year flag and year ID.
                        _dBContext.ProcedureName = "GetGLNumberCount";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("JourID", lJourID);
                        var objArray33 = _dBContext.Parameters.ToArray();
                        lstAccounts = new List<string>(_dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), objArray33));
                    }
                    else
                    {
                        _dBContext.ProcedureName = "GetGLNumberCountForLY";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("JourID", lJourID);
                        _dBContext.AddParameters("IsYearAdj", yearFlag);
                        _dBContext.AddParameters("YearID", yearID);
                        var objArray34 = _dBContext.Parameters.ToArray();
                        lstAccountsLy = new List<string>(_dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), objArray34));
                    }
                    // Each line of the committed inventory entry becomes revenue, expense and
                    // variance postings on the reversing GL journal, plus an asset posting for
                    // integrated stock.
                    for (int i = 0; i < invEntriesAdj.EntriesCount; i++)
                    {
                        var Matches = 0;
                        // Entries of type 5 are posted only when their expense account does not
                        // appear among the accounts returned for the original journal. All other
                        // types are posted without that check.
                        if (invEntriesAdj.Entries(i).Type == 5)
                        {
                            if (yearFlag == 0)
                            {
                                // Matches are counted by comparing the expense account, as a
                                // string, with each returned account number.
                                Matches = lstAccounts.Where(x => x == Convert.ToString(invEntriesAdj.Entries(i).ExpenseAccount)).Count();

                            }
                            else
                            {
                                Matches = lstAccountsLy.Where(x => x == Convert.ToString(invEntriesAdj.Entries(i).ExpenseAccount)).Count();

                            }
                            if (Matches == 0)
                            {
                                // Every leg uses the ReversingEntryDepartment set by the reversal
                                // load. The delivery advice number in its comment has quotes
                                // stripped.
                                glEntry.AddEntry(
                              invEntriesAdj.Entries(i).RevenueAccount,
                              invEntriesAdj.Entries(i).AmountRevenue,
                              invEntriesAdj.Entries(i).AmountRevenueIsCredit,
                              string.Format(SystemVariables.Comment, salesHelperEntity.ExistingDANumber.Replace("'", "")),
                              glEntry.ReversingEntryDepartment);
                                glEntry.AddEntry(
                                    invEntriesAdj.Entries(i).ExpenseAccount,
                                    invEntriesAdj.Entries(i).AmountExp,
                                    invEntriesAdj.Entries(i).AmountExpIsCredit,
                                    string.Format(SystemVariables.Comment, salesHelperEntity.ExistingDANumber.Replace("'", "")),
                                    glEntry.ReversingEntryDepartment);
                                glEntry.AddEntry(
                                    invEntriesAdj.Entries(i).VarianceAccount,
                                    invEntriesAdj.Entries(i).AmountVariance,
                                    invEntriesAdj.Entries(i).AmountVarianceIsCredit,
                                    string.Format(SystemVariables.Comment, salesHelperEntity.ExistingDANumber.Replace("'", "")),
                                    glEntry.ReversingEntryDepartment);
                                // With non-integrated stock the asset leg is skipped, so only
                                // revenue, expense and variance are posted.
                                if (!SystemVariables.PL_NonIntegratedStock)
                                {
                                    glEntry.AddEntry(
                                        invEntriesAdj.Entries(i).AssetAccount,
                                        invEntriesAdj.Entries(i).AmountAsset,
                                        invEntriesAdj.Entries(i).AmountAssetIsCredit,
                                        string.Format(SystemVariables.Comment, salesHelperEntity.ExistingDANumber.Replace("'", "")),
                                        glEntry.ReversingEntryDepartment);
                                }
                            }
                        }
                        else
                        {

                               glEntry.AddEntry(
                                    invEntriesAdj.Entries(i).RevenueAccount,
                                    invEntriesAdj.Entries(i).AmountRevenue,
                                    invEntriesAdj.Entries(i).AmountRevenueIsCredit,
                                    string.Format(SystemVariables.Comment, salesHelperEntity.ExistingDANumber.Replace("'", "")),
                                    glEntry.ReversingEntryDepartment);

                                glEntry.AddEntry(
                                    invEntriesAdj.Entries(i).ExpenseAccount,
                                    invEntriesAdj.Entries(i).AmountExp,
                                    invEntriesAdj.Entries(i).AmountExpIsCredit,
                                    string.Format(SystemVariables.Comment, salesHelperEntity.ExistingDANumber.Replace("'", "")),
                                    glEntry.ReversingEntryDepartment);
                                glEntry.AddEntry(
                                    invEntriesAdj.Entries(i).VarianceAccount,
                                    invEntriesAdj.Entries(i).AmountVariance,
                                    invEntriesAdj.Entries(i).AmountVarianceIsCredit,
                                    string.Format(SystemVariables.Comment, salesHelperEntity.ExistingDANumber.Replace("'", "")),
                                    glEntry.ReversingEntryDepartment);
                                if (!SystemVariables.PL_NonIntegratedStock)
                                {
                                    glEntry.AddEntry(
                                        invEntriesAdj.Entries(i).AssetAccount,
                                        invEntriesAdj.Entries(i).AmountAsset,
                                        invEntriesAdj.Entries(i).AmountAssetIsCredit,
                                        string.Format(SystemVariables.Comment, salesHelperEntity.ExistingDANumber.Replace("'", "")),
                                        glEntry.ReversingEntryDepartment);
                                }

                            

                        }
                    }
                    try
                    {
                        // Commits the GL journal. Its journal number is read afterwards, so this
                        // call must succeed before the inventory transactions are written.
                        glEntry.uCommit(_glHelper, false, true);

                    }
                    catch (AccountsUnbalancedException)
                    {
                        // An unbalanced journal is reported to the user as a duplicate linked
                        // account. Any other failure is rethrown unchanged.
                        throw new InvalidUserOperationException(ExceptionMessage.DuplicateLinkedAccount);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    // The new GL journal number ties the inventory transactions written next to
                    // this reversal.
                    long transJournalNumber = glEntry.RETURNTransJournalNumber;

                    /////////////////////Commit InvTrans  Journal Reversal//////////////////
                    invEntriesAdj.uCommitInvTrans(transJournalNumber, InvTrackingModuleTypesEnum.invtmtCOR, salesHelperEntity.DocumentNumber,
                            string.Format(SystemVariables.Comment, salesHelperEntity.ExistingDANumber.Replace("'", "")), salesHelperEntity.UserName, false, false, false);
                }
                ////////////////////////////////Journal Reversal Code End///////

                tblOrderDocDADT deliveryAdviceLine = _dBContext.Repository<tblOrderDocDADT>().Table().FirstOrDefault(x => x.strOrdDADocID == salesHelperEntity.ExistingDANumber && x.bitDelCost == true);
                // Update decimal qty remaining field
                if (deliveryAdviceLine != null)
                {
                    // Both delivery-advice remaining quantities are zeroed on the first line
                    // flagged bitDelCost only.
                    deliveryAdviceLine.decDAQtyRemain = 0;
                    deliveryAdviceLine.decStockDAQtyRemain = 0;
                    // This change is saved at once, before the open lines are read below.
                    _dBContext.Save();
                }

                // SoLinesList holds only lines whose remaining quantity and remaining stock
                // quantity are both non-zero. A line with either value at zero is left out and is
                // treated as already converted below.
                SOConvert soConvert = new SOConvert();
                //Updated to fetch only those items which contain some quantity
                soConvert.SoLinesList = _dBContext.Repository<tblOrderDocDADT>().Table().Where(s => s.strOrdDADocID == salesHelperEntity.ExistingDANumber && (s.decQtyRemain != 0 && s.decStockQtyRemain != 0)).Select(item => new SOLinesEntity
                {
                    PartNumber = item.strPartNumber,
                    LineNo = item.intLineNo,
                    QtyOriginal = item.decQty,
                    QtyRemaining = item.decQtyRemain,
                    SellFromStock = item.decStockQty,
                    SellQtyRemaining = item.decStockQtyRemain
                }).ToList();
                // ReSharper disable once LoopCanBeConvertedToQuery
                foreach (SalesEntity entity in salesHelperEntity.SalesEntities)
                {
                    // Only sales lines that belong to this delivery advice are matched against its
                    // open lines.
                    if (Convert.ToString(entity.LineNumber).Length > 0 && (string.Compare(entity.DADocNum, salesHelperEntity.ExistingDANumber) == 0))
                    {
                        int iRow = entity.LineNumber;
                        // A line missing from the open list has nothing left to convert, so the
                        // whole conversion stops with an exception.
                        if (!soConvert.LineExists(iRow))
                        {
                            throw new InvalidUserOperationException(ExceptionMessage.AlreadyConvertedLineMessage);
                        }
                        // The invoiced quantity and stock quantity are stored on the SOConvert
                        // line for that line number, ahead of the line update and the completion
                        // check below.
                        soConvert.SOLinesByLineNo(iRow).QtyONINVOICE = entity.Qty;
                        soConvert.SOLinesByLineNo(iRow).QtyONINVOICESTOCK = entity.StockQty;
                    }

                    // With accrual type 0 no reversal was posted, so each line's invoiced quantity
                    // is checked against the remaining quantity from GetDAAmount. E.g. 8 invoiced
                    // against 5 remaining throws.
                    if ((string.Compare(entity.DADocNum, salesHelperEntity.ExistingDANumber) == 0) && (salesHelperEntity.DAAccrualType == 0))
                    {
                        DAAmountEntity daAmount = GetDAAmount(entity.DADocNum, entity.LineNumber);
                        if (entity.Qty > daAmount.DAQtyRemain)
                        {
                            throw new InvalidUserOperationException(ExceptionMessage.QtyNotGreaterThanDAQty);
                        }
                    }
                }
                // The line update uses a SQL Server table-valued parameter, so it runs only for
                // that provider. Other providers skip it.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {

                    // The structured parameter of type OrderDocDADTUpdateTableType is built from
                    // the open lines together with their invoiced quantities.
                    var listOdredDocDT = new SqlParameter
                    {
                        ParameterName = "@OrderDocDADTDataForUpdate",
                        SqlDbType = SqlDbType.Structured,
                        Value = CreateSqlDataRecordsForOrderDocDADTUpdate(soConvert.SoLinesList),
                        TypeName = "OrderDocDADTUpdateTableType"
                    };
                    // OrderDocDADTUpdate receives those lines together with the delivery advice
                    // number they belong to.
                    _dBContext.ExecuteWithStoreProcedure("OrderDocDADTUpdate @OrderDocDADTDataForUpdate , @OrdDADocID",
                        listOdredDocDT, new SqlParameter("OrdDADocID", SqlDbType.NVarChar) { Value = salesHelperEntity.ExistingDANumber });
                    _dBContext.Save();
                }

                // A non-zero accrual type always clears the delivery advice. With type 0 it is
                // cleared only when SOCompleted reports the lines complete.
                if (salesHelperEntity.DAAccrualType != 0)
                {
                    // Parameters left from earlier calls on the shared context are cleared before
                    // this procedure's single parameter is added.
                    _dBContext.ClearParameters();
                    _dBContext.ProcedureName = "UpdateClearedForDeliveryAdvice";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", salesHelperEntity.ExistingDANumber);
                    var objArray35 = _dBContext.Parameters.ToArray();
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), objArray35);
                    _dBContext.Save();
                }
                else if (soConvert.SOCompleted())
                {
                    _dBContext.ClearParameters();
                    _dBContext.ProcedureName = "UpdateClearedForDeliveryAdvice";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", salesHelperEntity.ExistingDANumber);
                    var objArray36 = _dBContext.Parameters.ToArray();
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), objArray36);
                    _dBContext.Save();
                }
                
             
                // Recurses while numbers remain after the current position. E.g. with three
                // numbers, a call at counter 1 recurses and the next call, at counter 2, does not.
                // The recursive result is discarded.
                if (salesHelperEntity.IsMultipleDA && ((_docNumbers.Count - 1) > daCount))
                {
                    ContraInvJournal_DelAdvice(salesHelperEntity);
                }
                // The completed path returns false.
                return false;
            }
            catch (Exception ex)
            {
                // Any exception goes back to the caller, so failures appear as exceptions, not as
                // a return value.
                throw ex;
            }
        }
    }
}
