using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Workshop;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Workshop
{
    /// <summary>
    /// Inventory requisitions against workshop process jobs: the open jobs and their lines, the
    /// work-in-progress documents (tblWSWIP, tblWSWIPCompDT) raised on them, and the posting that
    /// issues stock to a job's work in progress or returns it, in the ledger and in stock.
    /// </summary>
    public class InventoryRequisitionService : BaseService
    {
        public InventoryRequisitionService() : base(false) { }

        /// <summary>
        /// Process jobs that are not cleared, newest first.
        /// </summary>
        public IEnumerable<ProcessDocEntity> GetJobNumbersForRequisition()
        {
            return _dBContext.Repository<tblWSProcessDoc>().Table()
                .Where(p => p.DocType == (int)WSTransactionType.ProcessJob && !p.Cleared)
                .OrderByDescending(p => p.DocumentDate).ToList()
                .Select(p => new ProcessDocEntity
                {
                    ProcessDocID = p.ProcessDocID, ServiceableItemCode = p.ServiceableItemCode, OwnerCode = p.OwnerCode,
                    CustomerCode = p.CustomerCode, CustomerDetails = p.CustomerDetails, DocumentDate = p.DocumentDate,
                    RequiredDate = p.RequiredDate, ReferenceNumber = p.ReferenceNumber, Technician = p.Technician, DocType = p.DocType
                }).ToList();
        }

        /// <summary>
        /// The process-job picker's list, as WorkshopDocPickerService reads it.
        /// </summary>
        public IEnumerable<ProcessDocEntity> GetJobNumbersForRequisitionList(WorkshopAdvSearchPickerEntity workshopAdvSearchPickerEntity)
        {
            return new WorkshopDocPickerService().GetProcessDocList(workshopAdvSearchPickerEntity);
        }

        /// <summary>
        /// The last work-in-progress document raised on the process job; null when there is none.
        /// </summary>
        public WorkshopWIPEntity GetLatestIRnumberByProcessJob(string DocNumber)
        {
            return ToWIPEntity(_dBContext.Repository<tblWSWIP>().Table().Where(w => w.JBDocID == DocNumber).OrderByDescending(w => w.ID).FirstOrDefault());
        }

        public WorkshopWIPEntity LoadWSWIP(string id)
        {
            return ToWIPEntity(_dBContext.Repository<tblWSWIP>().Table().FirstOrDefault(w => w.WIPDocID == id));
        }

        /// <summary>
        /// The ledger journal the work-in-progress document was posted in; 0 when there is none.
        /// </summary>
        public long GetJournalIdFromCodeInvReq(string id)
        {
            return _dBContext.Repository<tblWSWIP>().Table().Where(w => w.WIPDocID == id).Select(w => (long?)w.JourID).FirstOrDefault() ?? 0;
        }

        /// <summary>
        /// The stock lines of the process job (items, not labour, services or buyouts) with what was
        /// issued to it.
        /// </summary>
        public IEnumerable<WorkshopWIPCompDTEntity> GetProcessDocDTDataForRequisition(string id)
        {
            return JobLines(id, null).Where(l => l.ItemType == (int)InvItemTypeEnum.Item).ToList();
        }

        /// <summary>
        /// Every line of the process job with what was issued to it.
        /// </summary>
        public IEnumerable<WorkshopWIPCompDTEntity> LoadSelectedProcessJobNumberData(string id)
        {
            return JobLines(id, null);
        }

        /// <summary>
        /// The process job's lines (id) with what the one work-in-progress document (id1) issued.
        /// </summary>
        public IEnumerable<WorkshopWIPCompDTEntity> GetSelectedProcessJobDataFORIR(string id, string id1)
        {
            return JobLines(id, id1);
        }

        /// <summary>
        /// What all the job's work-in-progress documents issued, a line per part and location.
        /// </summary>
        public IEnumerable<WorkshopWIPCompDTEntity> GetProcessJobDataFromWIPOnly(string id)
        {
            var wipIds = _dBContext.Repository<tblWSWIP>().Table().Where(w => w.JBDocID == id).Select(w => w.WIPDocID).ToList();
            return _dBContext.Repository<tblWSWIPCompDT>().Table().Where(d => wipIds.Contains(d.WIPDocID)).ToList()
                .GroupBy(d => new { d.PartNumber, d.Location })
                .Select((g, i) => new WorkshopWIPCompDTEntity
                {
                    WIPDocID = id, LineNo = i + 1, PartNumber = g.Key.PartNumber, Location = g.Key.Location, Type = g.First().Type,
                    PostedQty = g.Sum(d => d.PostQty - d.ReturnQty), PostedAmount = g.Sum(d => d.PostAmount)
                }).ToList();
        }

        /// <summary>
        /// The lines of one work-in-progress document.
        /// </summary>
        public IEnumerable<WorkshopWIPCompDTEntity> GetWSWorkInProgressData(string id)
        {
            return _dBContext.Repository<tblWSWIPCompDT>().Table().Where(d => d.WIPDocID == id).OrderBy(d => d.LineNo).ToList()
                .Select(d => new WorkshopWIPCompDTEntity
                {
                    WIPDocID = d.WIPDocID, LineNo = d.LineNo, PartNumber = d.PartNumber, Location = d.Location, PostedQty = d.PostedQty,
                    PostQty = d.PostQty, ReturnQty = d.ReturnQty, Amount = d.Amount, PostedAmount = d.PostedAmount, PostAmount = d.PostAmount,
                    ID = d.ID, Type = d.Type
                }).ToList();
        }

        /// <summary>
        /// The serial and lot numbers issued on one work-in-progress document.
        /// </summary>
        public IEnumerable<ManWIPCompInvSerialEntity> GetWSWIPCompInvSerial(string id)
        {
            _dBContext.ProcedureName = "GetWSWIPCompInvSerial";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("WIPDocID", id);
            return _dBContext.ExecWithStoreProcedure<ManWIPCompInvSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Whether the part is serial or lot tracked (its serial type's method: a lot when set),
        /// with its stock unit; the location is kept on the line.
        /// </summary>
        public WorkshopWIPCompDTEntity GetSerialLotTypesForPartNumber(string id, string id1)
        {
            var item = _dBContext.Repository<tblInv>().Table().FirstOrDefault(i => i.strPartNumber == id);
            if (item == null)
            {
                return null;
            }
            var serialType = item.bitInvSerialType
                ? _dBContext.Repository<tblInvSerialType>().Table().FirstOrDefault(s => s.strInvSerialType == item.strInvSerialType) : null;
            return new WorkshopWIPCompDTEntity
            {
                PartNumber = item.strPartNumber, Location = id1, PartDesc = item.strDesc, Unit = item.strStockUnit, ItemType = item.intType,
                IsSerailType = item.bitInvSerialType, SerialOrLot = item.strInvSerialType,
                IsMethod = serialType != null && serialType.bitMethod, IsDimensionExist = serialType != null && serialType.bitDimensionExist
            };
        }

        /// <summary>
        /// Matches on part number or bar code and takes the first stock unit found, as the bill of
        /// materials service does.
        /// </summary>
        public string FetchStockUnit(string id)
        {
            return _dBContext.Repository<tblInv>().Table().Where(p => p.strPartNumber == id || p.strBarCode == id).Select(p => p.strStockUnit).FirstOrDefault();
        }

        public WSInvoiceDocEntity GetInvoiceDocIDDetailData(string id)
        {
            var doc = _dBContext.Repository<tblWSInvoiceDoc>().Table().FirstOrDefault(d => d.strInvDocID == id);
            return doc == null ? null : new WSInvoiceDocEntity
            {
                InvDocID = doc.strInvDocID, ServiceableItemCode = doc.ServiceableItemCode, JobTemplateID = doc.JobTemplateID, OwnerCode = doc.OwnerCode,
                CustomerCode = doc.CustomerCode, CustomerDetails = doc.CustomerDetails, Technician = doc.Technician, DocType = doc.DocType,
                InventoryTotal = doc.InventoryTotal, LabourTotal = doc.LabourTotal, BuyOutsTotal = doc.BuyOutsTotal, RecoveryTotal = doc.RecoveryTotal,
                InventoryTotalF = doc.InventoryTotalF, LabourTotalF = doc.LabourTotalF, BuyOutsTotalF = doc.BuyOutsTotalF, RecoveryTotalF = doc.RecoveryTotalF,
                JobStatusType = doc.JobStatusType, IsFromProcessJob = doc.IsFromProcessJob, ProcessDocID = doc.ProcessDocID, CreatedDate = doc.CreatedDate,
                UpdatedDate = doc.UpdatedDate, CreatedBy = doc.CreatedBy, UpdatedBy = doc.UpdatedBy
            };
        }

        /// <summary>
        /// Posts the requisition in one transaction: stock leaves for the job's work in progress
        /// (or comes back from it) and the ledger moves its value between the stock accounts and
        /// the work-in-progress account.
        /// </summary>
        public RequisitionHelperEntity ProcessWIP(RequisitionHelperEntity id)
        {
            using (var scope = new TransactionScope())
            {
                var result = ProcessWIPTrans(id, false, true, false, string.Empty, string.Empty);
                scope.Complete();
                return result;
            }
        }

        /// <summary>
        /// The posting of a requisition. A line's PostQty is issued and its ReturnQty returned; stock
        /// out is valued by the inventory journal, a return at the job line's posted average. The
        /// offset goes to the work-in-progress account, or to the asset's service cost account for
        /// an internal asset's job. Writes the work-in-progress document (a requisition when raised
        /// on its own, the invoice's work in progress otherwise) and its lines.
        /// </summary>
        public RequisitionHelperEntity ProcessWIPTrans(RequisitionHelperEntity requisition, bool isPJBToIJB, bool isRequisition,
            bool isInternalAsset, string assetNumber, string assetServiceCostAccount)
        {
            var lines = (requisition.InventoryRequisitionEntities ?? new ObservableCollection<WorkshopWIPCompDTEntity>())
                .Where(l => l.PostQty != 0 || l.ReturnQty != 0).ToList();
            var invEntry = new InvEntry(InvEntryTypeEnum.WorkshopAdjustments, requisition.DocumentDate);
            foreach (var line in lines)
            {
                bool isReturn = line.PostQty == 0;
                decimal qty = isReturn ? line.ReturnQty : -line.PostQty;
                decimal returnValue = isReturn && line.PostedQty != 0 ? Math.Round(line.PostedAmount / line.PostedQty * line.ReturnQty, 2) : 0;
                invEntry.Add(line.PartNumber, line.Location, qty, line.LineNo, isReturn, returnValue, 0, 0, false, line.StandardCost, line.LastReceivedCost);
                foreach (var bin in (requisition.ListInvBinExtRowid ?? new List<InvExtBinEntity>()).Where(b => b.PartNumber == line.PartNumber && b.LineNo == line.LineNo))
                {
                    invEntry.AddBinEntries(line.PartNumber, line.Location, isReturn ? bin.BinQtyFromRequision : -bin.BinQtyFromRequision, line.LineNo, bin.BinId);
                }
            }
            invEntry.CommitJournal(false, true, true);

            var gl = new GLEntry(requisition.DocumentDate, requisition.PL_HomeCurrencyCode, 1, false, requisition.CurrentUser)
            {
                CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices,
                BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc,
                BankReconType = GLEntry.BankReconTransModuleTypes.Inventory,
                CustVendGenInvID = Convert.ToString(invEntry.InvTrackingID),
                EntryType = GLEntry.JournalEntryType.aecjet_InventoryAdjustments,
                PayType = GLEntry.JournalEntryPayType.Unclassifed,
                Comment = requisition.SelectedProcessJobNumber,
                Source = requisition.DocNumber
            };
            decimal wipTotal = 0;
            for (int i = 0; i < invEntry.EntriesCount; i++)
            {
                var entry = invEntry.Entries(i);
                if (!requisition.PL_NonIntegratedStock)
                {
                    gl.AddEntry(entry.AssetAccount, entry.AmountAsset, entry.AmountAssetIsCredit, requisition.DocNumber);
                }
                decimal value = entry.AmountAssetIsCredit ? entry.AmountAsset : -entry.AmountAsset;
                lines[i].PostAmount = value;
                wipTotal += value;
            }
            string wipAccount = isInternalAsset && !string.IsNullOrEmpty(assetServiceCostAccount) ? assetServiceCostAccount
                : !string.IsNullOrEmpty(requisition.LinkedAccountWorkInProgress) ? requisition.LinkedAccountWorkInProgress : gl.LinkedAccounts.WorkInProgress;
            if (wipTotal != 0 && !requisition.PL_NonIntegratedStock)
            {
                gl.AddEntry(wipAccount, Math.Abs(wipTotal), wipTotal < 0, requisition.DocNumber);
            }
            gl.uCommit(requisition.GLHelper);
            requisition.JournalID = gl.RETURNTransJournalNumber;

            invEntry.uCommitInvTrans(requisition.JournalID, InvTrackingModuleTypesEnum.AdjustmentsAndStockCount, requisition.DocNumber,
                requisition.SelectedProcessJobNumber, requisition.CurrentUser);
            requisition.IsInvTrackingInserted = true;

            _dBContext.Repository<tblWSWIP>().Insert(new tblWSWIP
            {
                WIPDocID = requisition.DocNumber, JBDocID = requisition.SelectedProcessJobNumber, SystemDate = DateTime.Today,
                JournalDate = requisition.DocumentDate, UserName = requisition.CurrentUser, JourID = requisition.JournalID,
                Type = (int)(isRequisition ? WSTransactionType.Requisition : WSTransactionType.WSWorkInProgress)
            });
            foreach (var line in lines)
            {
                _dBContext.Repository<tblWSWIPCompDT>().Insert(new tblWSWIPCompDT
                {
                    WIPDocID = requisition.DocNumber, LineNo = line.LineNo, PartNumber = line.PartNumber, Location = line.Location,
                    PostedQty = line.PostedQty, PostQty = line.PostQty, ReturnQty = line.ReturnQty, Amount = line.Amount,
                    PostedAmount = line.PostedAmount, PostAmount = line.PostAmount, Type = line.Type
                });
            }
            _dBContext.Save();
            return requisition;
        }

        private static WorkshopWIPEntity ToWIPEntity(tblWSWIP wip)
        {
            return wip == null ? null : new WorkshopWIPEntity
            {
                WIPDocID = wip.WIPDocID, JBDocID = wip.JBDocID, SystemDate = wip.SystemDate, JournalDate = wip.JournalDate,
                UserName = wip.UserName, Type = wip.Type, JourID = wip.JourID, ID = wip.ID
            };
        }

        /// <summary>
        /// The process job's lines, each with the quantity and value its work-in-progress
        /// documents (or the one named) issued less what came back.
        /// </summary>
        private List<WorkshopWIPCompDTEntity> JobLines(string jobNumber, string wipDocId)
        {
            var wipIds = _dBContext.Repository<tblWSWIP>().Table()
                .Where(w => w.JBDocID == jobNumber && (wipDocId == null || w.WIPDocID == wipDocId)).Select(w => w.WIPDocID).ToList();
            var issued = _dBContext.Repository<tblWSWIPCompDT>().Table().Where(d => wipIds.Contains(d.WIPDocID)).ToList();
            return _dBContext.Repository<tblWSProcessDocDT>().Table().Where(d => d.ProcessDocID == jobNumber).OrderBy(d => d.LineNo).ToList()
                .Select(d =>
                {
                    var done = issued.Where(w => w.PartNumber == d.PartNumber && w.Location == d.Location).ToList();
                    return new WorkshopWIPCompDTEntity
                    {
                        WIPDocID = wipDocId, LineNo = d.LineNo, PartNumber = d.PartNumber, Location = d.Location, PartDesc = d.PartDesc,
                        Unit = d.StockUnit, QuotedQty = d.QuotedQty, JobQty = d.JobQty, ItemType = d.ItemType, BuyoutCost = d.BuyoutCost,
                        PostedQty = done.Sum(w => w.PostQty - w.ReturnQty), PostedAmount = done.Sum(w => w.PostAmount)
                    };
                }).ToList();
        }
    }
}
