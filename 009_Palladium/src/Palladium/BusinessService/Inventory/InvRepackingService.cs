/*
 * Files and reads inventory repackaging documents, in which some items leave stock and other items
 * enter it. The lookup methods read items, stock, bills of materials and saved documents for the
 * screen. FileRecordInvRepacking does the posting inside one TransactionScope. It numbers the
 * lines, builds an InvEntry with signed quantities and bin movements, and posts a GL journal from
 * the entry's accounts. It then records the inventory transactions against that journal number and
 * writes the document rows, serial and lot stock, and bins. A failure anywhere rolls the scope
 * back and is returned on the helper instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Inventory repackaging: original items leave stock and repackaged items enter it in one
    /// stock journal, posted to the GL as the assembly is, and kept in tblInvRepackDoc with its
    /// lines (tblInvRepackDocDT), serial/lot rows, project rows and bin rows.
    /// </summary>
    public class InvRepackingService : BaseService
    {
        /// <summary>
        /// Used only when filing, to save the document's bin rows.
        /// </summary>
        private readonly CommonService _commonService = new CommonService("", false);

        public InvRepackingService() : base(false)
        {
        }

        /// <summary>The next integer document id: the highest one plus one, or 1 for none.</summary>
        public long GetNextDocNumber()
        {
            // Casting to int? makes Max return null on an empty table instead of throwing.
            var ids = _dBContext.Repository<tblInvRepackDoc>().Table().Select(a => (int?)a.intRepackDocID);
            // Example: ids 3 and 7 give 8, and an empty table gives 0 + 1 = 1.
            return (ids.Max() ?? 0) + 1;
        }

        /// <summary>Whether repackaging lines are allocated to projects (company option).</summary>
        public bool GetIsAutoProjects()
        {
            // Reads the first company option row; with no row, FirstOrDefault gives false.
            return _dBContext.Repository<tblCoOpt>().Table().Select(a => a.bitProjInvRepack).FirstOrDefault();
        }

        public List<string> GetReasons()
        {
            // Only active reason codes are listed, sorted by code.
            return _dBContext.Repository<tblRepackReason>().Table().Where(r => !r.bitInactive)
                .OrderBy(r => r.strRepackagingReasonCode).Select(r => r.strRepackagingReasonCode).ToList();
        }

        public InvRepackDocEntity GetInvRepackDoc(string docNumber)
        {
            // Null when no document has this text id; missing tracking and journal ids come back
            // as 0.
            return _dBContext.Repository<tblInvRepackDoc>().Table().Where(d => d.strRepackDocID == docNumber)
                .Select(d => new InvRepackDocEntity
                {
                    RepackDocIDText = d.strRepackDocID,
                    RepackDocID = d.intRepackDocID,
                    InvTrackID = d.lngInvTrackID ?? 0,
                    JourID = d.lngJourID ?? 0,
                    SystemDate = d.dteSystemDate,
                    JournalDate = d.dteJournalDate,
                    UserName = d.strUserName,
                    Comment = d.strComment,
                    TotalWeightOriginal = d.decTotalWeightOriginal,
                    TotalWeightRepackaged = d.decTotalWeightRepackaged,
                    Dept = d.intDept,
                    RepackagingReasonCode = d.strRepackagingReasonCode,
                    TotalCostOriginal = d.decTotalCostOriginal,
                    TotalCostRepackaged = d.decTotalCostRepackaged
                }).FirstOrDefault();
        }

        public List<InvRepackingDocDTEntity> GetInvRepackDocEntities(string docNumber)
        {
            // Lines come back in line-number order, which puts the original items first because
            // filing numbers them before the repackaged ones.
            return _dBContext.Repository<tblInvRepackDocDT>().Table().Where(d => d.strRepackDocID == docNumber)
                .OrderBy(d => d.intLineNo)
                .Select(d => new InvRepackingDocDTEntity
                {
                    RepackDocID = d.strRepackDocID,
                    LineNo = d.intLineNo,
                    IsOriginalItem = d.bitOriginalItem,
                    PartNumber = d.strPartNumber,
                    Qty = d.decQty,
                    Weight = d.decWeight,
                    TotalWeight = d.decTotalWeight,
                    LocName = d.strLocName,
                    UnitCost = d.decUnitCost,
                    Amount = d.decAmount
                }).ToList();
        }

        /// <summary>
        /// The document before (isPrevious) or after the given one by its integer id; a blank or
        /// unknown number starts from the last (previous) or the first (next) document. Null when
        /// there is none.
        /// </summary>
        public string NavigateDocumentRepacking(string docNumber, bool isPrevious)
        {
            var docs = _dBContext.Repository<tblInvRepackDoc>().Table();
            // current is null when docNumber is blank or unknown, and the filters below then match
            // every document.
            int? current = docs.Where(d => d.strRepackDocID == docNumber).Select(d => (int?)d.intRepackDocID).FirstOrDefault();
            if (isPrevious)
            {
                // Example: with ids 1, 4 and 9, previous from 4 gives the document with id 1. From
                // null it gives id 9, and from 1 it gives null.
                return docs.Where(d => current == null || d.intRepackDocID < current)
                    .OrderByDescending(d => d.intRepackDocID).Select(d => d.strRepackDocID).FirstOrDefault();
            }
            // With ids 1, 4 and 9, next from 4 gives 9, from null gives 1, and from 9 gives null.
            return docs.Where(d => current == null || d.intRepackDocID > current)
                .OrderBy(d => d.intRepackDocID).Select(d => d.strRepackDocID).FirstOrDefault();
        }

        public List<InvRepackingDocDTSerialEntity> GetInvRepackDocDTSerial(string docNumber, int lineNo, bool isOriginalItem)
        {
            // The document, line number and original flag together select a line's serial or lot
            // rows; a null SerialLotType reads as 0.
            return _dBContext.Repository<tblInvRepackDocDTSerial>().Table()
                .Where(s => s.strRepackDocID == docNumber && s.intLineNo == lineNo && s.bitOriginalItem == isOriginalItem)
                .Select(s => new InvRepackingDocDTSerialEntity
                {
                    ID = s.lngID,
                    RepackDocID = s.strRepackDocID,
                    LineNo = s.intLineNo,
                    IsOriginalItem = s.bitOriginalItem,
                    SerialNumber = s.strSerialNumber,
                    Qty = s.decQty,
                    Unit = s.strUnit,
                    IsExpiryDate = s.bitExpiryDate,
                    ExpiryDate = s.dteExpiryDate,
                    SerialLotType = s.intSerialLotType ?? 0
                }).ToList();
        }

        /// <summary>The location to take the item from for this user (as the BOM screens find it).</summary>
        public string FetchInvLocation(string partNumber, string userName)
        {
            // Sets the procedure and its two parameters on the shared context before running it;
            // the first string returned is the location, or null when none comes back.
            _dBContext.ProcedureName = "FetchInvLocationBOMS";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", partNumber);
            _dBContext.AddParameters("SQUserName", userName);
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// An item as a repackaging line at a location: its description, serial flag and unit
        /// cost (the location's value over its on-hand quantity, else the standard cost).
        /// </summary>
        public RepackingItemsEntity GetInvDetails(string partNumber, string location)
        {
            // Only the four columns needed are read, and an unknown part gives null before any
            // stock lookup.
            var item = _dBContext.Repository<tblInv>().Table().Where(i => i.strPartNumber == partNumber)
                .Select(i => new { i.strPartNumber, i.strDesc, i.bitInvSerialType, i.decStandardCost }).FirstOrDefault();
            if (item == null)
            {
                return null;
            }
            // The location's stock row may be missing; on-hand and value then count as 0, so the
            // standard cost is used.
            var stock = _dBContext.Repository<tblInvExt>().Table().Where(e => e.strPartNumber == partNumber && e.strLocName == location)
                .Select(e => new { e.decOnHand, e.decValue }).FirstOrDefault();
            return new RepackingItemsEntity
            {
                Number = item.strPartNumber,
                Description = item.strDesc,
                Location = location,
                IsInventorySerialNumberType = item.bitInvSerialType,
                UnitCost = UnitCostAt(stock == null ? 0 : stock.decOnHand, stock == null ? 0 : stock.decValue, item.decStandardCost)
            };
        }

        /// <summary>Average cost of the stock held; the standard cost when none is held.</summary>
        public static decimal UnitCostAt(decimal onHand, decimal value, decimal standardCost)
        {
            // Example: a value of 250 over 8 on hand gives 31.25, and 100 over 3 gives 33.3333
            // after rounding to four places. Zero or negative stock gives the standard cost
            // instead of dividing.
            return onHand > 0 ? Math.Round(value / onHand, 4) : standardCost;
        }

        public InvExtEntity GetInvExtDetails(string partNumber, string location)
        {
            _dBContext.ProcedureName = "GetInvExtDetails";
            _dBContext.CreateParameters();
            // A blank or whitespace part or location is sent as an empty string rather than null.
            _dBContext.AddParameters("Part", string.IsNullOrWhiteSpace(partNumber) ? "" : partNumber);
            _dBContext.AddParameters("Loc", string.IsNullOrWhiteSpace(location) ? "" : location);
            return _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public IEnumerable<InvAssemblyEntity> GetInvRepackSerialTypeData(string partNumber)
        {
            _dBContext.ProcedureName = "GetSerialTypes";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", partNumber);
            // Unlike the other lookups, the rows are returned without a ToList.
            return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        public OrderDocEntity GetUserDataInvRepack(string docNumber)
        {
            // Returns only who filed the document and when; null for an unknown number.
            return _dBContext.Repository<tblInvRepackDoc>().Table().Where(d => d.strRepackDocID == docNumber)
                .Select(d => new OrderDocEntity { SystemDate = d.dteSystemDate, UserName = d.strUserName }).FirstOrDefault();
        }

        /// <summary>The document's lines as the screen's item rows, with their serial/lot rows.</summary>
        public List<RepackingItemsEntity> GetuFillInvRepackingData(string docNumber)
        {
            // The inner join on tblInv drops any line whose part number has no item row, so such
            // lines are not shown.
            var lines = (from d in _dBContext.Repository<tblInvRepackDocDT>().Table()
                         join i in _dBContext.Repository<tblInv>().Table() on d.strPartNumber equals i.strPartNumber
                         where d.strRepackDocID == docNumber
                         orderby d.intLineNo
                         select new { d, i.strDesc, i.bitInvSerialType }).ToList();
            // Each line runs its own serial query through GetInvRepackDocDTSerial. OldLocation and
            // OldQty start equal to the saved location and quantity.
            return lines.Select(l => new RepackingItemsEntity
            {
                IsOriginalItem = l.d.bitOriginalItem,
                LineNumber = l.d.intLineNo,
                Number = l.d.strPartNumber,
                Description = l.strDesc,
                Location = l.d.strLocName,
                OldLocation = l.d.strLocName,
                Quantity = l.d.decQty,
                OldQty = l.d.decQty,
                UnitWeight = l.d.decWeight,
                TotalWeight = l.d.decTotalWeight,
                UnitCost = l.d.decUnitCost,
                Amount = l.d.decAmount,
                IsInventorySerialNumberType = l.bitInvSerialType,
                UserData = GetInvRepackDocDTSerial(docNumber, l.d.intLineNo, l.d.bitOriginalItem).Select(s => new SerialNumberEntity
                {
                    SerialNumber = s.SerialNumber,
                    Quantity = s.Qty,
                    Unit = s.Unit,
                    IsExpiryDateExists = s.IsExpiryDate,
                    ExpiryDate = s.ExpiryDate,
                    SerialLotType = s.SerialLotType,
                    LineNumber = s.LineNo
                }).ToList()
            }).ToList();
        }

        public int GetInvRepackDocDTCount(string docNumber)
        {
            // 0 for an unknown document or one without lines.
            return _dBContext.Repository<tblInvRepackDocDT>().Table().Count(d => d.strRepackDocID == docNumber);
        }

        public int GetBomQtybyPartNumber(string partNumber)
        {
            // 0 when the part does not exist, since FirstOrDefault gives the default int.
            return _dBContext.Repository<tblInv>().Table().Where(i => i.strPartNumber == partNumber).Select(i => i.intBOMQty).FirstOrDefault();
        }

        public InvEntity GetItemTypeDetailsbyPartNumber(string partNumber)
        {
            return _dBContext.Repository<tblInv>().Table().Where(i => i.strPartNumber == partNumber)
                .Select(i => new InvEntity
                {
                    PartNumber = i.strPartNumber,
                    Description = i.strDesc,
                    Type = i.intType,
                    UseBOM = i.bitUseBOM,
                    BOMQty = i.intBOMQty,
                    IsSerialType = i.bitInvSerialType,
                    SerialType = i.strInvSerialType,
                    StockUnit = i.strStockUnit,
                    IsInactive = i.bitInactive
                }).FirstOrDefault();
        }

        /// <summary>The item's bill of materials: each component with its quantity and description.</summary>
        public List<InvBOMEntity> GetBomItemTypeDetailsbyPartNumber(string partNumber)
        {
            // The inner join leaves out any component that has no item row.
            return (from b in _dBContext.Repository<tblInvBOM>().Table()
                    join i in _dBContext.Repository<tblInv>().Table() on b.strPartItemNumber equals i.strPartNumber
                    where b.strPartNumber == partNumber
                    select new InvBOMEntity
                    {
                        PartNumber = b.strPartNumber,
                        PartItemNumber = b.strPartItemNumber,
                        QtyToUse = b.intQtyToUse,
                        LocName = b.strLocName,
                        Desc = i.strDesc
                    }).ToList();
        }

        /// <summary>
        /// Files a repackaging document. Original items leave stock and repackaged items enter it
        /// (lines with a quantity of 0 or less are skipped); the stock journal is posted to the GL
        /// under the helper's department, then the header, lines, serial/lot rows and bins are
        /// written. A failure is handed back in ExceptionData.
        /// </summary>
        public InvRepackingHelperEntity FileRecordInvRepacking(InvRepackingHelperEntity helper)
        {
            // The catch sits outside the scope. An exception therefore disposes the scope
            // uncompleted, discarding its writes, before the exception is stored on the helper.
            try
            {
                // Writes made through connections opened inside this scope join the ambient
                // transaction and are kept only if Complete is reached.
                using (var scope = new TransactionScope())
                {
                    // Null item lists count as empty. Lines with a zero or negative quantity are
                    // dropped before numbering, so they get no line number, stock movement or row.
                    var original = (helper.OriginalItems ?? new System.Collections.ObjectModel.ObservableCollection<RepackingItemsEntity>()).Where(l => l.Quantity > 0).ToList();
                    var repackaged = (helper.RepackagedItems ?? new System.Collections.ObjectModel.ObservableCollection<RepackingItemsEntity>()).Where(l => l.Quantity > 0).ToList();
                    // One adjustment entry dated by the document date carries both the outgoing
                    // and the incoming side.
                    var invEntry = new InvEntry(InvEntryTypeEnum.Adjustments, helper.DocumentDate);
                    // Line numbers run across both lists. With two original and three repackaged
                    // lines, the originals get 1 and 2 and the repackaged ones 3, 4 and 5, so each
                    // line number in the document is unique.
                    int lineNo = 0;
                    foreach (var line in original)
                    {
                        // The number is written back onto the line object because the row inserts
                        // and RecordSerials read LineNumber later.
                        line.LineNumber = ++lineNo;
                        // Originals leave stock, so quantity and amount are negated; for example
                        // 10 units worth 50 go in as -10 and -50.
                        invEntry.Add(line.Number, line.Location, line.Quantity * -1, lineNo, true, line.Amount * -1);
                        // Original lines take their bins from listInvBinExtRowId and repackaged
                        // lines from listInvBinExtRIRowId; each bin quantity carries the same sign
                        // as its line.
                        foreach (var bin in BinsOf(helper.listInvBinExtRowId, line))
                        {
                            invEntry.AddBinEntries(bin.PartNumber, bin.LocName, bin.IssueQty * -1, lineNo, bin.BinId);
                        }
                    }
                    foreach (var line in repackaged)
                    {
                        line.LineNumber = ++lineNo;
                        invEntry.Add(line.Number, line.Location, line.Quantity, lineNo, true, line.Amount);
                        foreach (var bin in BinsOf(helper.listInvBinExtRIRowId, line))
                        {
                            invEntry.AddBinEntries(bin.PartNumber, bin.LocName, bin.IssueQty, lineNo, bin.BinId);
                        }
                    }
                    // The journal is committed before its entries are read for the GL and before
                    // InvTrackingID is used below.
                    invEntry.CommitJournal(false, false, true);

                    // Example: with departments on, "0012 Sales" gives department 12 for every GL
                    // line and for the header.
                    int dept = DepartmentNumber(helper.PL_DepartmentEnabled, helper.SelectedDepartment);
                    var gl = new GLEntry(helper.DocumentDate, helper.PL_HomeCurrencyCode, 1, false, helper.PL_CurrentUser);
                    gl.CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices;
                    gl.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                    gl.BankReconType = GLEntry.BankReconTransModuleTypes.Inventory;
                    // Links the GL journal to the tracking id of the committed inventory entry.
                    gl.CustVendGenInvID = invEntry.InvTrackingID.ToString();
                    gl.EntryType = GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
                    gl.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                    gl.Comment = helper.Comment;
                    gl.Source = helper.DocNumber;
                    // Each inventory entry contributes a revenue, an expense and a variance line,
                    // plus an asset line only when stock is integrated.
                    for (int i = 0; i < invEntry.EntriesCount; i++)
                    {
                        var e = invEntry.Entries(i);
                        gl.AddEntry(e.RevenueAccount, e.AmountRevenue, e.AmountRevenueIsCredit, helper.DocNumber, dept, 0, "", false, "", 0, false, false, false, "");
                        gl.AddEntry(e.ExpenseAccount, e.AmountExp, e.AmountExpIsCredit, helper.DocNumber, dept, 0, "", false, "", 0, false, false, false, "");
                        gl.AddEntry(e.VarianceAccount, e.AmountVariance, e.AmountVarianceIsCredit, helper.DocNumber, dept, 0, "", false, "", 0, false, false, false, "");
                        if (!helper.PL_NonIntegratedStock)
                        {
                            gl.AddEntry(e.AssetAccount, e.AmountAsset, e.AmountAssetIsCredit, helper.DocNumber, dept, 0, "", false, "", 0, false, false, false, "");
                        }
                    }
                    // The linked accounts are resolved for the start date of the current year
                    // taken from the system settings.
                    var linked = new LinkedAccountForSetUpGLService(NorreLio.Obberen.Common.Settings.mSysVariables.dteCurrentYearBegan);
                    var glHelper = new GLEntryHelperEntity
                    {
                        LinkedAcctTrans_CurrentEarnings = linked.CurrentEarnings,
                        LinkedAcctTrans_DeliveryAdvice = linked.DeliveryAdvice,
                        LinkedAcctCY_CurrentEarnings = linked.CurrentEarnings,
                        LinkedAcctCY_RetainedEarnings = linked.RetainedEarnings
                    };
                    // The currency exchange account is set only when one is linked; otherwise the
                    // helper keeps its default.
                    if (linked.CurrencyExchange != null)
                    {
                        glHelper.LinkedAcctTrans_CurrencyExchange = linked.CurrencyExchange;
                    }
                    // Committing the GL yields the journal number that both the inventory
                    // transactions and the header need, so this commit comes before
                    // uCommitInvTrans.
                    gl.uCommit(glHelper, false);
                    helper.JournalID = gl.RETURNTransJournalNumber;
                    invEntry.uCommitInvTrans(helper.JournalID, InvTrackingModuleTypesEnum.AdjustmentsAndStockCount, helper.DocNumber, helper.Comment, helper.PL_CurrentUser);

                    // The header stores the tracking and journal ids from the two commits above,
                    // so it is written after them. Department 0 and a blank reason are stored as
                    // null.
                    _dBContext.Repository<tblInvRepackDoc>().Insert(new tblInvRepackDoc
                    {
                        strRepackDocID = helper.DocNumber,
                        intRepackDocID = (int)helper.NextDocNumber,
                        lngInvTrackID = invEntry.InvTrackingID,
                        lngJourID = helper.JournalID,
                        dteSystemDate = DateTime.Today,
                        dteJournalDate = helper.DocumentDate,
                        strUserName = helper.PL_CurrentUser,
                        strComment = helper.Comment,
                        decTotalWeightOriginal = helper.OriginalWeight,
                        decTotalWeightRepackaged = helper.RepackagedWeight,
                        intDept = dept == 0 ? (int?)null : dept,
                        strRepackagingReasonCode = string.IsNullOrWhiteSpace(helper.SelectedReason) ? null : helper.SelectedReason,
                        decTotalCostOriginal = helper.OriginalCost,
                        decTotalCostRepackaged = helper.RepackagedCost
                    });
                    // Writes the originals and then the repackaged lines, each with the line
                    // number given above and its original flag.
                    foreach (var line in original.Concat(repackaged))
                    {
                        _dBContext.Repository<tblInvRepackDocDT>().Insert(new tblInvRepackDocDT
                        {
                            strRepackDocID = helper.DocNumber,
                            intLineNo = line.LineNumber,
                            bitOriginalItem = line.IsOriginalItem,
                            strPartNumber = line.Number,
                            decQty = line.Quantity,
                            decWeight = line.UnitWeight,
                            decTotalWeight = line.TotalWeight,
                            strLocName = line.Location,
                            decUnitCost = line.UnitCost,
                            decAmount = line.Amount
                        });
                        // A project row is written only for a line with a job number.
                        if (!string.IsNullOrWhiteSpace(line.JobNumber))
                        {
                            _dBContext.Repository<tblInvRepackDocDTPrj>().Insert(new tblInvRepackDocDTPrj { strRepackDocID = helper.DocNumber, intLineNo = line.LineNumber, strProjNumber = line.JobNumber });
                        }
                        // A serial row keeps its expiry date only when its expiry flag is set;
                        // otherwise the date is stored as null.
                        foreach (var serial in line.UserData ?? new List<SerialNumberEntity>())
                        {
                            _dBContext.Repository<tblInvRepackDocDTSerial>().Insert(new tblInvRepackDocDTSerial
                            {
                                strRepackDocID = helper.DocNumber,
                                intLineNo = line.LineNumber,
                                bitOriginalItem = line.IsOriginalItem,
                                strSerialNumber = serial.SerialNumber,
                                decQty = serial.Quantity,
                                strUnit = serial.Unit,
                                bitExpiryDate = serial.IsExpiryDateExists,
                                dteExpiryDate = serial.IsExpiryDateExists ? serial.ExpiryDate : null,
                                intSerialLotType = serial.SerialLotType
                            });
                        }
                    }
                    // The document rows are saved before serials and bins are recorded through the
                    // other services, still inside the scope.
                    _dBContext.Save();
                    // Originals are recorded first, then the repackaged lines; the flag chooses
                    // the tracking type and the sign of the stock change.
                    RecordSerials(helper, original, true);
                    RecordSerials(helper, repackaged, false);
                    // Bin rows receive the document number before they are saved; a null or empty
                    // list saves nothing.
                    if (helper.InvDocDTBinData != null && helper.InvDocDTBinData.Count > 0)
                    {
                        helper.InvDocDTBinData.ForEach(b => b.DocId = helper.DocNumber);
                        _commonService.SaveInvRepackDocDTBin(helper.InvDocDTBinData);
                    }
                    // Reached only when every step has succeeded; without this call, disposing the
                    // scope discards all writes.
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                helper.ExceptionData = ex;
            }
            // The same helper is returned either way. After success, JournalID and the line
            // numbers are filled in. After a failure, ExceptionData holds the exception and the
            // scope's writes are discarded.
            return helper;
        }

        /// <summary>The bin rows of a line (by its RowID) with a positive quantity.</summary>
        private static IEnumerable<InvExtBinEntity> BinsOf(List<InvExtBinEntity> bins, RepackingItemsEntity line)
        {
            // A null list means no bins. Only bins whose RowId equals the line's RowID and whose
            // issue quantity is positive are kept.
            return (bins ?? new List<InvExtBinEntity>()).Where(b => b.RowId == line.RowID && b.IssueQty > 0);
        }

        /// <summary>
        /// The department of the selection ("0012 Sales" gives 12) when departments are on;
        /// 0 (none) when they are off or nothing is chosen.
        /// </summary>
        public static int DepartmentNumber(bool departmentsEnabled, string selectedDepartment)
        {
            // Departments switched off or no selection give 0, which the header stores as null.
            if (!departmentsEnabled || string.IsNullOrWhiteSpace(selectedDepartment))
            {
                return 0;
            }
            // The first four characters must be digits. A selection shorter than four characters,
            // or with other characters there, throws, and filing reports that through
            // ExceptionData.
            return Convert.ToInt32(selectedDepartment.Substring(0, 4));
        }

        /// <summary>
        /// Serial and lot movements of the lines, as the assembly records them: the tracking row
        /// (original items out, repackaged items in), then the serial or lot stock at the line's bin.
        /// </summary>
        private void RecordSerials(InvRepackingHelperEntity helper, List<RepackingItemsEntity> lines, bool isOriginal)
        {
            // An assembly service does the serial and lot writes, so repackaging uses the same
            // tracking and stock calls as the assembly.
            var stock = new InvAssemblyService();
            // The transaction type separates original items from repackaged ones in the tracking
            // rows.
            int type = (int)(isOriginal ? TranTypeSerialNumbers.InvRepackOriginal : TranTypeSerialNumbers.InvRepackagedItems);
            foreach (var line in lines)
            {
                foreach (var serial in line.UserData ?? new List<SerialNumberEntity>())
                {
                    // Lot stock gets the expiry without its time of day, or null when the flag is
                    // off or no date is given.
                    DateTime? expiry = serial.IsExpiryDateExists && serial.ExpiryDate != null ? serial.ExpiryDate.Value.Date : (DateTime?)null;
                    // Tracking uses the serial's own bin and its unmodified expiry, whereas the
                    // stock writes below use the line's bin.
                    stock.SaveSerialNumberTracking(line.Number, line.LineNumber, type, DateTime.Today, serial.SerialNumber, helper.PL_CurrentUser, serial.Quantity,
                        serial.IsExpiryDateExists, serial.ExpiryDate, Convert.ToInt64(serial.BinId), isOriginal ? 2 : 1, line.Location, helper.DocNumber);
                    // SerialLotType 1 takes the lot path; any other type is handled as a serial
                    // number.
                    if (serial.SerialLotType == 1)
                    {
                        // Lot quantity moves by a signed amount: 5 units of an original lot
                        // subtract 5, and 5 units of a repackaged lot add 5.
                        decimal qty = isOriginal ? serial.Quantity * -1 : serial.Quantity;
                        // An existing lot row for this part, lot, location and bin is adjusted;
                        // otherwise a new row is created with the signed quantity.
                        if (stock.GetLotNumberCount(line.Number, serial.SerialNumber, line.Location, line.BinId) > 0)
                        {
                            stock.UpdateInvLotExt(line.Number, line.Location, serial.SerialNumber, qty, line.BinId, DateTime.Today, serial.IsExpiryDateExists, expiry);
                        }
                        else
                        {
                            stock.SaveInvLotExt(line.Number, line.Location, serial.SerialNumber, qty, line.BinId, DateTime.Today, serial.IsExpiryDateExists, expiry);
                        }
                    }
                    else if (stock.GetSerialNumberCount(line.Number, serial.SerialNumber) > 0)
                    {
                        // Serial numbers are counted by part and serial alone. An original serial
                        // is set to quantity 0 as it leaves stock, and a repackaged one to its
                        // quantity.
                        stock.UpdateInvSerialExt(line.Number, line.Location, serial.SerialNumber, isOriginal ? 0 : serial.Quantity, line.BinId, DateTime.Today, helper.DocNumber, 1);
                    }
                    else
                    {
                        // A new serial row carries its dimension only when the serial has one;
                        // otherwise it gets an empty string.
                        stock.SaveInvSerialExtData(line.Number, line.Location, serial.SerialNumber, isOriginal ? 0 : serial.Quantity, line.BinId, DateTime.Today, 1, helper.DocNumber, serial.IsDimensionExists, serial.IsDimensionExists ? serial.Dimension : string.Empty);
                    }
                }
            }
        }
    }
}
