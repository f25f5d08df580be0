using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Members the sales controller calls that no SalesService piece holds, written after their
    /// purchase-order and journal-entry counterparts (PurchaseOrderService, JournalEntryService).
    /// </summary>
    public partial class SalesService : BaseService
    {
        /// <summary>
        /// The conversion object of an existing sales order: its lines with a quantity remaining.
        /// </summary>
        public SOConvert GetSoConvertObject(string existingSoNumber)
        {
            return new SOConvert
            {
                SoLinesList = _dBContext.Repository<tblOrderDocDT>().Table().Where(s => s.strOrdDocID == existingSoNumber && s.decQtyRemaining != 0)
                    .Select(item => new SOLinesEntity
                    {
                        PartNumber = item.strPartNumber,
                        LineNo = item.intLineNo,
                        QtyOriginal = item.decQty,
                        QtyRemaining = item.decQtyRemaining,
                        SellFromStock = item.decStockQty,
                        SellQtyRemaining = item.decStockQtyRemain
                    }).ToList()
            };
        }

        /// <summary>
        /// The company's sales accrual process (tblCoOpt.intSalesAccrualProcess, mEnums.PL_SalesAccrualProcessing).
        /// </summary>
        public int GetSalesAccrualProcess()
        {
            return _dBContext.Repository<tblCoOpt>().Table().Select(x => x.intSalesAccrualProcess).FirstOrDefault();
        }

        /// <summary>
        /// How many fiscal (EFD) records the document has, through the procedure the workshop reads.
        /// </summary>
        public int GetEFDTransactionCount(string docNumber)
        {
            _dBContext.ProcedureName = "GetEFDTransactionCount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQDocID", docNumber);
            return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// The first tender type of that name, or null.
        /// </summary>
        public TenderTypesEntity GetTop1FromTblTenderTypes(string strTenderType)
        {
            return _dBContext.Repository<tblTenderType>().Table().Where(t => t.strName == strTenderType)
                .Select(t => new TenderTypesEntity
                {
                    Name = t.strName,
                    GLNumber = t.intGLNumber,
                    IsCash = t.bitCash,
                    IsAccount = t.bitAccount,
                    IsPrintMerchantCopy = t.bitPrintMerchantCopy,
                    IsFEFTPrintMerchantCopy = t.bitFEFTPrintMerchantCopy,
                    IsFEFTIntegration = t.bitFEFTIntegration,
                    IsEFTIntegration = t.bitEFTIntegration
                }).FirstOrDefault();
        }

        /// <summary>
        /// The tender types an invoice was paid with that print a merchant copy.
        /// </summary>
        public List<TenderTypesEntity> GetMurchantCopyPrintDetails(string docNumber)
        {
            return (from p in _dBContext.Repository<tblInvoiceDocSplitPmt>().Table()
                    join t in _dBContext.Repository<tblTenderType>().Table() on p.strPaymentTypeName equals t.strName
                    where p.strInvDocID == docNumber && (t.bitPrintMerchantCopy || t.bitFEFTPrintMerchantCopy)
                    select new TenderTypesEntity
                    {
                        Name = t.strName,
                        IsPrintMerchantCopy = t.bitPrintMerchantCopy,
                        IsFEFTPrintMerchantCopy = t.bitFEFTPrintMerchantCopy
                    }).ToList();
        }

        /// <summary>
        /// The users still to approve a credit note, as GetApproverListbyDocNumber gives them for orders.
        /// </summary>
        public IEnumerable<string> GetCNApproverListbyDocNumber(string strOrdDocID)
        {
            _dBContext.ProcedureName = "GetCNApproverListbyDocNumber";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("strOrdDocID", strOrdDocID);
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// The approval group, priorities and limit of a credit note.
        /// </summary>
        public CNApprovalsDocLimit GetCNApprovalsDocLimitDetailsByDocNumber(string strOrdDocID)
        {
            _dBContext.ProcedureName = "GetCNApprovalsDocLimitDetailsbyDocNumber";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("strOrdDocID", strOrdDocID);
            return _dBContext.ExecWithStoreProcedure<CNApprovalsDocLimit>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Records an approval of a credit request, stamped with the server's time.
        /// </summary>
        public string ApproveRejectCNTracking(ApproveRejectCNTrackingEntity entity)
        {
            _dBContext.ProcedureName = "InsertCNApprovalTracking";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CRDocID", entity.CreditReqDocID);
            _dBContext.AddParameters("NewCNDocID", entity.NewCNDocID);
            _dBContext.AddParameters("DocTotalIncl", entity.Total);
            _dBContext.AddParameters("DocCreatorUsername", entity.CreatorUsername);
            _dBContext.AddParameters("ApproverUsername", entity.UserName);
            _dBContext.AddParameters("DocCreationDate", entity.JournalDate);
            _dBContext.AddParameters("DateofApproval", DateTime.Now);
            _dBContext.AddParameters("DeclineReasonCodeText", entity.POApproveDeclineReason);
            _dBContext.AddParameters("ShowStatus", true);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }

        /// <summary>
        /// Records a manager's decline of a credit request through the sales decline tracking.
        /// </summary>
        public string DeclineCreditRequest(ApproveRejectCNTrackingEntity entity)
        {
            return new POApproversService().DeclineTrackingDatarecordSales(entity.CreditReqDocID, entity.Total, entity.CreatorUsername, entity.UserName,
                entity.JournalDate, entity.POApproveDeclineReason);
        }

        /// <summary>
        /// Stores the approval notification of a credit note for the next approver of its group,
        /// with the approver and creator names filled in, as the journal entry notifications are.
        /// </summary>
        public string CNApproveNotificationRaise(AuthorizeApproveRejectEntity auth)
        {
            var notificationData = Newtonsoft.Json.JsonConvert.DeserializeObject<NotificationData>(auth.NotificationJsonData);
            if (!auth.IsAdjusting && auth.CNNotificationData != null)
            {
                var nextPriority = Convert.ToInt32(auth.CNNotificationData.CurrentUserPriority) + 1;
                auth.ApproverName = GetNextApproverNameCN(Convert.ToString(auth.CNNotificationData.GroupId), nextPriority);
                notificationData.POApproverName = auth.ApproverName;
            }
            auth.SenderName = GetCreditRequestCreateUserName(notificationData.PODocumentID);
            notificationData.POCreatedBy = auth.SenderName;
            auth.NotificationJsonData = Newtonsoft.Json.JsonConvert.SerializeObject(notificationData);
            if (!string.IsNullOrEmpty(auth.ApproverName))
            {
                _objCommonService.AddUpdateNotificationData(auth);
            }
            return "Done";
        }

        /// <summary>
        /// The user name of the approver at that priority of the group (GetApproverCellOrEmail's
        /// procedure family, as JournalEntryService reads it), or null past the last one.
        /// </summary>
        private string GetNextApproverNameCN(string groupId, int nextPriorityLevel)
        {
            _dBContext.ProcedureName = "GetNextApproverName";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intApproverGroupId", groupId);
            _dBContext.AddParameters("nextPriorityLevel", nextPriorityLevel);
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }
    }
}
