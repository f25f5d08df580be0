/*
 * Converts one or more requisitions into an invoice inside one ambient transaction, by posting a
 * contra inventory journal and a reversing GL journal for each requisition and then running
 * PaymentVATInvoiceCalcMethodReq. ProcessInvoiceConvertReq resets the shared fields daCount,
 * originalConvertingDocumentNumber and _docNumbers, then calls ContraInvJournal_Requisition. That
 * method uses those fields to walk a comma-separated list of requisition numbers, calling itself
 * once per number. Each pass reads the requisition's original journal and rebuilds its stock lines
 * as a contra InvEntry. It then loads the reversal of the original GL journal, adds account lines,
 * and commits the GL journal and then the stock tracking under the new journal number.
 * ProcessInvoiceConvertReq catches every exception and hands it back on the entity instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Net.Mime;
using System.Transactions;
using System.Web;
using System.Web.UI.WebControls;

using Palladium.BusinessService.HelperService;
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;

using GrapeCity.ActiveReports.Export.Pdf;
using ExcelLibrary.SpreadSheet;

using GrapeCity.ActiveReports;

using System.Data.Entity;
using Palladium.Entities.AccountsReceivable;
using Palladium.Common;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        /// <summary>
        /// ProcessInvoiceConvertReq
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <returns></returns>
        public SalesHelperEntity ProcessInvoiceConvertReq(SalesHelperEntity salesHelperEntity)
        {
            // Failures do not propagate: the catch below stores the exception on
            // salesHelperEntity.ExceptionData, so callers must check that property instead of
            // relying on an exception.
            try
            {
                bool _isSuccess = true;
                // The _glHelper field is passed to g.uCommit inside ContraInvJournal_Requisition,
                // so it has to be set before that call.
                _glHelper = salesHelperEntity.GLHelper;

                // Keyed by "PartNumber|Location", so it holds at most one detail line per part and
                // location pair.
                Dictionary<string, InvDetailEntity> _invDetailsDictionary = new Dictionary<string, InvDetailEntity>();

                // Required joins an ambient transaction if there is one, or starts a new one, with
                // a 900 second timeout. Everything posted by the calls inside is kept only if
                // ts.Complete() runs. Leaving the block through an exception disposes the scope
                // without Complete, which aborts the transaction.
                using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted, Timeout = TimeSpan.FromSeconds(900) }))
                {
                    if (salesHelperEntity.IsConvertingReq)
                    {
                        // daCount starts at -1 so the first increment in
                        // ContraInvJournal_Requisition lands on index 0. Emptying _docNumbers
                        // makes that method split the requisition list afresh.
                        daCount = -1;
                        originalConvertingDocumentNumber = string.Empty;
                        _docNumbers = new List<string>();

                        // ContraInvJournal_Requisition returns false on every path that returns,
                        // so _isSuccess is false from here on.
                        _isSuccess = ContraInvJournal_Requisition(salesHelperEntity);

                        // As a result, a multiple-DA conversion always completes the scope and
                        // returns here. When the list holds more than one number, the last
                        // recursive pass has already run PaymentVATInvoiceCalcMethod.
                        if (salesHelperEntity.IsMultipleDA && !_isSuccess)
                        {
                            ts.Complete();
                            return salesHelperEntity;
                        }

                        List<InvDetailEntity> lstInvDetailEntity = new List<InvDetailEntity>();

                        ObservableCollection<OrderDocDADTEntity> _obxOrderDocDADTEntity = new ObservableCollection<OrderDocDADTEntity>();
                        // For a single requisition, ExistingReqNumber is still the caller's value,
                        // because ContraInvJournal_Requisition only rewrites it in the multiple-DA
                        // case.
                        _dBContext.ProcedureName = "GetInvEntriesFromReqDT";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ExistingReqNumber", salesHelperEntity.ExistingReqNumber);
                        _obxOrderDocDADTEntity = new ObservableCollection<OrderDocDADTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocDADTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));

                        if (_obxOrderDocDADTEntity != null && _obxOrderDocDADTEntity.Count > 0)
                        {
                            foreach (OrderDocDADTEntity drow in _obxOrderDocDADTEntity)
                            {
                                // Only rows of Type 1 become detail lines; any other row type is
                                // ignored. Quantity, unit price and total come from the stock
                                // quantity and the exclusive price and line total.
                                if (drow.Type == 1)
                                {
                                    InvDetailEntity invDetailDAline = new InvDetailEntity();
                                    invDetailDAline.PartNumber = drow.PartNumber;
                                    invDetailDAline.Location = drow.Location;
                                    invDetailDAline.Qty = drow.StockQty;
                                    invDetailDAline.UnitPrice = drow.PriceEaExc;
                                    invDetailDAline.Total = drow.LineTotExc;
                                    lstInvDetailEntity.Add(invDetailDAline);
                                }
                            }
                        }

                        // Loads every tblInvExt row into memory once, so the on-hand lookup for
                        // each line below runs in memory and not as a separate query.
                        List<InvExtEntity> invExtList = _dBContext.Repository<tblInvExt>().Table()
                                                  .Select(invExtItem => new InvExtEntity
                                                  {
                                                      PartNumber = invExtItem.strPartNumber,
                                                      LocName = invExtItem.strLocName,
                                                      OnHand = invExtItem.decOnHand
                                                  }).ToList();

                        foreach (InvDetailEntity daLine in lstInvDetailEntity)
                        {
                            InvDetailEntity objInvDetailEntity = daLine;
                            // FirstOrDefault yields 0 when no stock row matches the part and
                            // location.
                            objInvDetailEntity.QTYOnHand = invExtList.Where(x => x.PartNumber == daLine.PartNumber && x.LocName == daLine.Location)
                                                    .Select(y => y.OnHand).FirstOrDefault();

                            // To check if the same line is already present with updated qty
                            if (_invDetailsDictionary.ContainsKey(string.Format("{0}|{1}", objInvDetailEntity.PartNumber, objInvDetailEntity.Location)))
                            {
                                InvDetailEntity exisInvDetailEntity = new InvDetailEntity();

                                if (_invDetailsDictionary.TryGetValue(string.Format("{0}|{1}", objInvDetailEntity.PartNumber, objInvDetailEntity.Location), out exisInvDetailEntity))
                                {
                                    // dclSalesPrice is the higher of the two unit prices, for
                                    // example 4.00 against 3.50 gives 4.00. dclNewSalesTotal is
                                    // the quantity difference times that price, so (5 - 2) × 4.00
                                    // gives 12.00.
                                    decimal dclSalesPrice = (exisInvDetailEntity.UnitPrice > objInvDetailEntity.UnitPrice) ? exisInvDetailEntity.UnitPrice : objInvDetailEntity.UnitPrice;

                                    decimal dclNewSalesTotal = (exisInvDetailEntity.Qty - objInvDetailEntity.Qty) * dclSalesPrice;

                                    // A later line for the same pair replaces the earlier one but
                                    // keeps its QTYOnHand. For example, lines A|L qty 2 and then
                                    // A|L qty 3, with 10 on hand, leave one entry of qty 3 with 10
                                    // on hand.
                                    objInvDetailEntity.QTYOnHand = exisInvDetailEntity.QTYOnHand;

                                    // The old entry is removed first so that the Add below does
                                    // not throw ArgumentException on a duplicate key.
                                    _invDetailsDictionary.Remove(string.Format("{0}|{1}", exisInvDetailEntity.PartNumber, exisInvDetailEntity.Location));
                                }
                            }

                            _invDetailsDictionary.Add(string.Format("{0}|{1}", objInvDetailEntity.PartNumber, objInvDetailEntity.Location), objInvDetailEntity);
                        }
                    }

                    // Runs whether or not a requisition is being converted, and its result
                    // overwrites _isSuccess.
                    _isSuccess = PaymentVATInvoiceCalcMethodReq(salesHelperEntity);
                    ts.Complete();
                }
                return salesHelperEntity;
            }
            catch (Exception ex)
            {
                // The exception has already left the using block, so the transaction is aborted.
                // RemoveDiscountLine runs on the entity before the exception is attached and
                // returned.
                RemoveDiscountLine(salesHelperEntity);
                salesHelperEntity.ExceptionData = ex;
                return salesHelperEntity;
            }
        }

        /// <summary>
        /// ContraInvJournal_Requisition
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <returns></returns>
        private bool ContraInvJournal_Requisition(SalesHelperEntity salesHelperEntity)
        {
            try
            {
                // If multiple DA
                if (salesHelperEntity.IsMultipleDA)
                {
                    // The list is split only on the first pass of a run, after apostrophes are
                    // removed, so "'R1','R2'" becomes ["R1","R2"]. The untouched string is kept so
                    // it can be restored after the last pass.
                    if (_docNumbers.Count == 0)
                    {
                        _docNumbers.AddRange(salesHelperEntity.ExistingReqNumber.Replace("'", "").Split(','));
                        originalConvertingDocumentNumber = salesHelperEntity.ExistingReqNumber;
                    }

                    // Trace for two numbers: the first call gives index 0 (R1), the recursive call
                    // gives 1 (R2), and the next recursive call gives 2, which equals Count and
                    // ends the run.
                    daCount = daCount + 1;
                    // On the pass after the last number, no journal is posted. The full list is
                    // put back on the entity, PaymentVATInvoiceCalcMethod runs, and the method
                    // returns false whatever that call returns.
                    if (daCount == _docNumbers.Count)
                    {
                        salesHelperEntity.ExistingReqNumber = originalConvertingDocumentNumber;

                        if (!PaymentVATInvoiceCalcMethod(salesHelperEntity))
                        {
                            return false;
                        }

                        return false;
                    }

                    // From here on, every lookup and posting uses this single requisition number.
                    salesHelperEntity.ExistingReqNumber = _docNumbers[daCount];
                }

                #region Local Declarations

                long _lngContraJournalID = 0;
                int isYearAdj;
                // yearId is filled only when the journal falls before last year, where isYearAdj
                // is 2.
                Guid yearId = new Guid();

                #endregion

                DateTime daDate = DateTime.Now;
                // The requisition header supplies the original journal ID and date that the GL
                // journal below reverses.
                var invIssReqDoc = _dBContext.Repository<tblInvIssReqDoc>().Table().Where(x => x.strInvIssReqDocID == salesHelperEntity.ExistingReqNumber)
                                       .FirstOrDefault();

                if (invIssReqDoc == null)
                {
                    // A missing header stops the conversion with the document-converted message.
                    throw new InvalidUserOperationException(ExceptionMessage.DocumentConvertedMessage);
                }

                _lngContraJournalID = Convert.ToInt64(invIssReqDoc.lngJourID);
                daDate = invIssReqDoc.dteJournalDate;
                // isYearAdj is 0 for a journal dated in the current year, 1 for one dated in the
                // previous year, and 2 for anything older, which then needs the historical year
                // ID.
                if (daDate >= _mSysVariablesEntity.dteCurrentYearBegan)
                {
                    isYearAdj = 0;
                }
                else if (daDate >= _mSysVariablesEntity.dteLYStarted)
                {
                    isYearAdj = 1;
                }
                else
                {
                    isYearAdj = 2;
                    // Finds the archived year whose start date, with its time part dropped, and
                    // end date enclose the journal date.
                    var dteyear = _dBContext.Repository<tblAcctHist>().Table().Where(x => x.dteYearStart.Date <= daDate && x.dteYearEnd >= daDate)
                                        .Select(x => x.uidYearID);
                    if (dteyear != null)
                    {
                        yearId = dteyear.FirstOrDefault();
                    }
                    else
                    {
                        throw new InvalidUserOperationException(ExceptionMessage.HistoricalPeriodMessage);
                    }
                }

                List<InvAdjItemEntity> adjustlist = new List<InvAdjItemEntity>();

                _dBContext.ProcedureName = "GetInvEntriesContraForReq";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ReqDocID", salesHelperEntity.ExistingReqNumber);
                // Each contra row becomes an adjustment line, and its COGS is carried as the line
                // value.
                ObservableCollection<OrderDocDADTEntity> obxGetInvEntriesContra = new ObservableCollection<OrderDocDADTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocDADTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));

                if (obxGetInvEntriesContra != null && obxGetInvEntriesContra.Count > 0)
                {
                    foreach (OrderDocDADTEntity dr in obxGetInvEntriesContra)
                    {
                        InvAdjItemEntity adjOBJ = new InvAdjItemEntity();
                        adjOBJ.PartNumber = dr.PartNumber;
                        adjOBJ.Location = dr.Location;
                        adjOBJ.Qty = dr.StockQty;
                        adjOBJ.LineNo = dr.LineNo;
                        adjOBJ.LineValue = dr.COGS;
                        adjustlist.Add(adjOBJ);
                    }
                }

                // One InvEntry gathers all lines of this requisition. It is dated with
                // salesHelperEntity.JournalDate, not with the requisition's own journal date.
                InvEntry invEntriesAdj = new InvEntry(InvEntryTypeEnum.ietCntraInvoiceJournal, salesHelperEntity.JournalDate, false, eTIMSStockType.eTIMSStockTypeCheck);
                string strPartNumber = string.Empty;
                foreach (var item in adjustlist)
                {
                    if (!string.IsNullOrEmpty(item.PartNumber) && item.PartNumber.Length > 0)
                    {
                        strPartNumber = strPartNumber + item.PartNumber + ",";
                    }
                }
                // Drops the trailing comma, so "P1,P2," becomes "P1,P2". At least one line must
                // have a part number; otherwise the string is empty, Substring gets a length of -1
                // and throws ArgumentOutOfRangeException.
                strPartNumber = strPartNumber.Substring(0, strPartNumber.Length - 1);
                List<InvEntity> invList = GeInvData(strPartNumber).ToList();

                foreach (InvAdjItemEntity adjust in adjustlist)
                {
                    decimal dclStandardCost, dclLastPPUnit;

                    // When the part is not in invList, both lookups yield 0 for the standard cost
                    // and the last purchase unit cost.
                    if (invList.Any(x => x.PartNumber == adjust.PartNumber))
                    {
                        dclStandardCost = invList.Where(x => x.PartNumber == adjust.PartNumber)
                                                   .Select(y => y.StandardCost).FirstOrDefault();
                        dclLastPPUnit = invList.Where(x => x.PartNumber == adjust.PartNumber)
                                             .Select(y => y.LastPPUnit).FirstOrDefault();
                    }
                    else
                    {
                        dclStandardCost = invList.Where(x => x.PartNumber == adjust.PartNumber)
                                                   .Select(a => a.StandardCost).FirstOrDefault();
                        dclLastPPUnit = invList.Where(x => x.PartNumber == adjust.PartNumber)
                                             .Select(a => a.LastPPUnit).FirstOrDefault();
                    }

                    bool isUnitCost = false;
                    // With no last purchase cost, the line falls back to the most recent received
                    // cost for its part and location.
                    if (dclLastPPUnit == 0)
                    {
                        // The procedure takes no parameters and runs again for every line that
                        // needs the fallback. Its rows are stored in the InvTrackingDTList field.
                        InvTrackingDTList = _dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>("GetLastReceivedCost").ToList();
                        // Picks the highest tracking ID for the pair, or 0 if there is none. With
                        // rows ID 5 and ID 9, ID 9 is chosen.
                        long id = InvTrackingDTList.Any(x => x.PartNumber == adjust.PartNumber && x.LocName == adjust.Location) ? InvTrackingDTList.Where(x => x.PartNumber == adjust.PartNumber && x.LocName == adjust.Location)
                                    .Max(a => a.ID) : 0;
                        // Math.Round on a decimal uses banker's rounding, so a COGS of 12.345
                        // becomes 12.34.
                        dclLastPPUnit = Math.Round(InvTrackingDTList.Where(b => b.ID == id).Select(y => y.COGS).FirstOrDefault(), 2);

                        // isUnitCost tells InvEntry.Add that the cost came from this fallback.
                        if (dclLastPPUnit != 0)
                        {
                            isUnitCost = true;
                        }
                    }

                    // Makes sure ListBOM is not null, so the Where in the Add call below can run.
                    if (salesHelperEntity.ListBOM == null)
                    {
                        salesHelperEntity.ListBOM = new List<InvBOMEntity>();
                    }

                    // The bill-of-materials lines whose MainLineNo equals this line's LineNo are
                    // passed with it.
                    invEntriesAdj.Add(adjust.PartNumber
                        , adjust.Location
                        , adjust.Qty
                        , adjust.LineNo, true
                        , adjust.LineValue
                        , 0, 0
                        , adjust.IsDiscountTax
                        , dclStandardCost, dclLastPPUnit, false, 0, isUnitCost, true, false, false, false

                        , salesHelperEntity.ListBOM.Where(s => s.MainLineNo == adjust.LineNo).ToList(), false
                        );
                }

                List<InvExtBinEntity> invExtBinList = new List<InvExtBinEntity>();

                List<InvTrackingDTEntity> bindtlist = new List<InvTrackingDTEntity>(GetInvTrackingDTBinDataConvertReq(salesHelperEntity.ExistingReqNumber));

                if (bindtlist != null && bindtlist.Count > 0)
                {
                    foreach (InvTrackingDTEntity dr in bindtlist)
                    {
                        InvExtBinEntity invAdjBinOBJ = new InvExtBinEntity();
                        invAdjBinOBJ.PartNumber = dr.PartNumber;
                        invAdjBinOBJ.LocName = dr.LocName;
                        // The tracking quantity's sign is flipped for the issue quantity, so -4
                        // becomes 4.
                        invAdjBinOBJ.IssueQty = dr.Qty * -1;
                        invAdjBinOBJ.RowId = dr.LineNo;
                        invAdjBinOBJ.BinId = dr.BinId;
                        invExtBinList.Add(invAdjBinOBJ);
                    }
                }

                if (invExtBinList != null && invExtBinList.Count > 0)
                {
                    foreach (InvExtBinEntity itm in invExtBinList)
                    {
                        invEntriesAdj.AddBinEntries(itm.PartNumber, itm.LocName, itm.IssueQty, itm.RowId, itm.BinId, false);
                    }
                }

                // The stock journal is committed first. The GL header below then takes its
                // CustVendGenInvID from InvTrackingID, which is read after this call.
                invEntriesAdj.CommitJournal(false, false, true, false);

                GLEntry g = new GLEntry(salesHelperEntity.JournalDate, salesHelperEntity.CustomerCurrencyCode, salesHelperEntity.ExchangeValue, false, salesHelperEntity.UserName);
                g.CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices;
                g.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                g.BankReconType = GLEntry.BankReconTransModuleTypes.Inventory;
                g.CustVendGenInvID = System.Convert.ToString(invEntriesAdj.InvTrackingID);
                g.EntryType = GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
                g.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                g.Comment = string.Format(SystemVariables.CommentReq, salesHelperEntity.ExistingReqNumber);
                g.Source = salesHelperEntity.DocumentNumber;
                // Loads the reversal of the original journal, using its date, year flag and year
                // ID. g.ReversingEntryDepartment, used by every AddEntry below, is read from g
                // after this load.
                g.LoadReversalEntryIntoObjectDeliveryAdvice(_lngContraJournalID, daDate, isYearAdj, yearId);
                List<string> exisGLRelAcc = new List<string>();
                List<string> exisGLRelAccLY = new List<string>();

                // Collects the account numbers of the original journal. A current-year journal
                // uses GetGLNumberCount, and older ones use GetGLNumberCountForLY with the year
                // flag and year ID.
                if (isYearAdj == 0)
                {
                    _dBContext.ProcedureName = "GetGLNumberCount";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JourID", _lngContraJournalID);
                    exisGLRelAcc = new List<string>(_dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                }
                else
                {
                    _dBContext.ProcedureName = "GetGLNumberCountForLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JourID", _lngContraJournalID);
                    _dBContext.AddParameters("IsYearAdj", isYearAdj);
                    _dBContext.AddParameters("YearID", yearId);
                    exisGLRelAccLY = new List<string>(_dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                }

                for (int item = 0; item < invEntriesAdj.EntriesCount; item++)
                {
                    long glcountgl = 0;
                    // A delivery-advice entry gets GL lines only if its expense account does not
                    // appear in that list. If expense account 5000 appears once, the count is 1
                    // and all of that entry's lines are skipped. Entries of any other type always
                    // get their lines.
                    if (invEntriesAdj.Entries(item).Type == (int)InvTrackingModuleTypesEnum.eDeliveryAdvice)
                    {
                        if (isYearAdj == 0)
                        {
                            glcountgl = exisGLRelAcc.Where(x => x == Convert.ToString(invEntriesAdj.Entries(item).ExpenseAccount)).Count();

                        }
                        else
                        {
                            glcountgl = exisGLRelAccLY.Where(x => x == Convert.ToString(invEntriesAdj.Entries(item).ExpenseAccount)).Count();

                        }

                        if (glcountgl == 0)
                        {
                            g.AddEntry(invEntriesAdj.Entries(item).RevenueAccount, invEntriesAdj.Entries(item).AmountRevenue,
                            invEntriesAdj.Entries(item).AmountRevenueIsCredit, string.Format(SystemVariables.Comment, salesHelperEntity.ExistingReqNumber.Replace("'", "")), g.ReversingEntryDepartment, 0, "", false);

                            g.AddEntry(invEntriesAdj.Entries(item).ExpenseAccount, invEntriesAdj.Entries(item).AmountExp,
                            invEntriesAdj.Entries(item).AmountExpIsCredit, string.Format(SystemVariables.Comment, salesHelperEntity.ExistingReqNumber.Replace("'", "")), g.ReversingEntryDepartment, 0, "", false);

                            g.AddEntry(invEntriesAdj.Entries(item).VarianceAccount, invEntriesAdj.Entries(item).AmountVariance,
                            invEntriesAdj.Entries(item).AmountVarianceIsCredit, string.Format(SystemVariables.Comment, salesHelperEntity.ExistingReqNumber.Replace("'", "")), g.ReversingEntryDepartment, 0, "");


                            // The asset line is added only when stock is integrated, that is, when
                            // PL_NonIntegratedStock is false.
                            if (!SystemVariables.PL_NonIntegratedStock)
                            {
                                g.AddEntry(invEntriesAdj.Entries(item).AssetAccount, invEntriesAdj.Entries(item).AmountAsset,
                                invEntriesAdj.Entries(item).AmountAssetIsCredit, string.Format(SystemVariables.Comment, salesHelperEntity.ExistingReqNumber.Replace("'", "")), g.ReversingEntryDepartment, 0, "", false);
                            }
                        }
                    }
                    else
                    {

                        g.AddEntry(invEntriesAdj.Entries(item).RevenueAccount, invEntriesAdj.Entries(item).AmountRevenue,
                         invEntriesAdj.Entries(item).AmountRevenueIsCredit, string.Format(SystemVariables.Comment, salesHelperEntity.ExistingReqNumber.Replace("'", "")), g.ReversingEntryDepartment, 0, "", false);

                        g.AddEntry(invEntriesAdj.Entries(item).ExpenseAccount, invEntriesAdj.Entries(item).AmountExp,
                        invEntriesAdj.Entries(item).AmountExpIsCredit, string.Format(SystemVariables.Comment, salesHelperEntity.ExistingReqNumber.Replace("'", "")), g.ReversingEntryDepartment, 0, "", false);

                        g.AddEntry(invEntriesAdj.Entries(item).VarianceAccount, invEntriesAdj.Entries(item).AmountVariance,
                        invEntriesAdj.Entries(item).AmountVarianceIsCredit, string.Format(SystemVariables.Comment, salesHelperEntity.ExistingReqNumber.Replace("'", "")), g.ReversingEntryDepartment, 0, "");


                        if (!SystemVariables.PL_NonIntegratedStock)
                        {
                            g.AddEntry(invEntriesAdj.Entries(item).AssetAccount, invEntriesAdj.Entries(item).AmountAsset,
                            invEntriesAdj.Entries(item).AmountAssetIsCredit, string.Format(SystemVariables.Comment, salesHelperEntity.ExistingReqNumber.Replace("'", "")), g.ReversingEntryDepartment, 0, "", false);
                        }
                    }
                }
                try
                {
                    // An unbalanced journal is reported with the duplicate-linked-account message.
                    // Any other exception is rethrown unchanged.
                    g.uCommit(_glHelper,false, true, 0, false, 0);
                }
                catch (AccountsUnbalancedException)
                {
                    throw new InvalidUserOperationException(ExceptionMessage.DuplicateLinkedAccount);
                }
                catch (Exception)
                {
                    throw;
                }
                // The new GL journal number links the stock tracking rows, which are committed
                // under the ReqDocument module type.
                long lngJournalID = g.RETURNTransJournalNumber;
                invEntriesAdj.uCommitInvTrans(lngJournalID, InvTrackingModuleTypesEnum.ReqDocument, salesHelperEntity.DocumentNumber, string.Format(SystemVariables.CommentReq, salesHelperEntity.ExistingReqNumber.Replace("'", "")), salesHelperEntity.UserName);

                // Each recursive call handles the next number in _docNumbers. The run ends on the
                // pass where daCount reaches the list's count.
                if (salesHelperEntity.IsMultipleDA && _docNumbers.Count > 1)
                {
                    ContraInvJournal_Requisition(salesHelperEntity);
                }

                // Returns false even after a successful posting, so callers get no success signal
                // from the result.
                return false;
            }
            catch (Exception ex)
            {
                // Any failure goes to the caller, either an outer recursive pass or
                // ProcessInvoiceConvertReq, whose catch records it.
                throw ex;
            }
        }
    }
}
