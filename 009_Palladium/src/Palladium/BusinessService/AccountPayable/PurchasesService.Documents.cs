using System;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// The purchases screen's document look-ups that PurchasesController calls: journal, revision,
    /// print/e-mail flags, the customer behind an order and the approval notification data.
    /// </summary>
    public partial class PurchasesService
    {
        /// <summary>
        /// The ledger journal of a posted purchase invoice or debit note; 0 when it has none.
        /// </summary>
        public long GetJournalIdFromInvoiceDocPCode(string docNumber)
        {
            try
            {
                return _dBContext.Repository<tblInvoiceDocP>().Table().Where(i => i.strInvPDocID == docNumber).Select(i => i.lngJourID).FirstOrDefault() ?? 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Marks a document printed and/or e-mailed; invoices and debit notes are flagged in the
        /// invoice tables, orders and requisitions in the order tables.
        /// </summary>
        public string PurchasePrintEmailFlagUpdate(string docNumber, bool isPrinted, bool isEmailed, int transactionType)
        {
            bool isInvoice = transactionType == (int)Common.Enums.APPurchaseType.PurchaseInvoice || transactionType == (int)Common.Enums.APPurchaseType.PurchaseReturns;
            if (isPrinted)
            {
                UpdatePurchasesPrint(docNumber, isInvoice);
            }
            if (isEmailed)
            {
                UpdatePurchasesEmail(docNumber, isInvoice);
            }
            return "Done";
        }

        /// <summary>
        /// The customer of the sales order a purchase order's lines were raised for; null when the
        /// order was not raised from one.
        /// </summary>
        public string GetCustomerCode(string docNumber)
        {
            try
            {
                return (from line in _dBContext.Repository<tblOrderDocPDT>().Table()
                        join order in _dBContext.Repository<tblOrderDoc>().Table() on line.strOrdSODocID equals order.strOrdDocID
                        where line.strOrdPDocID == docNumber
                        select order.strCustName).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A revision of a purchase document (the latest when isDefaultRevNumber). Debit notes
        /// numbered DN- are filed under the purchase-order module, everything else under accounts
        /// payable, as AddOriginalDocumentToRevisionTable files them.
        /// </summary>
        public System.Collections.Generic.IEnumerable<InvoiceDocREVEntity> GetRevisionDataPurchase(string docNumber, string revDocNumber, bool isDefaultRevNumber, string docType)
        {
            int module = docType == "DEBIT NOTE" && docNumber.StartsWith("DN") ? (int)PL_EntLevel.PurchaseOrder : (int)PL_EntLevel.AccountsPayable;
            return _commonService.GetInvoiceDocREVSales(docNumber, module, RevisionNumber(docNumber, revDocNumber, isDefaultRevNumber));
        }

        /// <summary>
        /// The lines of one revision of a purchase document.
        /// </summary>
        public System.Collections.Generic.IEnumerable<InvoiceDocREVDTEntity> GetRevisionDTDataPurchase(string docNumber, string revDocNumber)
        {
            int module = docNumber.StartsWith("DN") ? (int)PL_EntLevel.PurchaseOrder : (int)PL_EntLevel.AccountsPayable;
            return _commonService.GetInvoiceDocREVDT(docNumber, module, RevisionNumber(docNumber, revDocNumber, false));
        }

        private int RevisionNumber(string docNumber, string revDocNumber, bool isDefaultRevNumber)
        {
            if (isDefaultRevNumber || string.IsNullOrWhiteSpace(revDocNumber))
            {
                return _dBContext.Repository<tblInvoiceDocREV>().Table().Where(x => x.strInvDocID == docNumber).Select(x => (int?)x.intRevisionNumber).Max() ?? 0;
            }
            return Convert.ToInt32(revDocNumber);
        }

        /// <summary>
        /// What an approval notification of a requisition or order needs: its approval group,
        /// the current approver's priority and the document total.
        /// </summary>
        public PQNotificationData GetDataForNotification(string id)
        {
            var priority = GetCurrentUserPriority(id).FirstOrDefault();
            return new PQNotificationData
            {
                strOrdPDocID = id,
                GroupId = priority == null ? 0 : priority.GroupId,
                CurrentUserPriority = priority == null ? 0 : priority.CurrentUserPriority,
                Total = _dBContext.Repository<tblOrderDocP>().Table().Where(x => x.strOrdPDocID == id).Select(x => x.decTotal).FirstOrDefault()
            };
        }

        /// <summary>
        /// The same for a sales document waiting for approval (its approvals run through the
        /// purchases approval tables).
        /// </summary>
        public PQNotificationData GetDataForNotificationSales(string docNumber)
        {
            var priority = GetCurrentUserPriority(docNumber).FirstOrDefault();
            return new PQNotificationData
            {
                strOrdPDocID = docNumber,
                GroupId = priority == null ? 0 : priority.GroupId,
                CurrentUserPriority = priority == null ? 0 : priority.CurrentUserPriority,
                Total = _dBContext.Repository<tblOrderDoc>().Table().Where(x => x.strOrdDocID == docNumber).Select(x => x.decTotal).FirstOrDefault()
            };
        }

        /// <summary>
        /// The approver at one priority level of an approval group, with the way the document's
        /// approvers are to be notified; null when the level has no approver.
        /// </summary>
        public ApproverEntity GetOtherUserDetails(string id, int id1, int id2)
        {
            _dBContext.ProcedureName = "GetNextApproverName";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intApproverGroupId", id1.ToString());
            _dBContext.AddParameters("nextPriorityLevel", id2);
            string userName = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            if (string.IsNullOrEmpty(userName))
            {
                return null;
            }
            _dBContext.ProcedureName = "GetPreferredNotificationMode";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intGroupID", id1.ToString());
            _dBContext.AddParameters("strOrdPDocID", id);
            string preferred = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            var user = _dBContext.Repository<tblUser>().Table().Where(u => u.strUserName == userName).Select(u => new { u.strName, u.strEmail, u.strCellNumber }).FirstOrDefault();
            return new ApproverEntity
            {
                UserName = userName,
                ApproverName = user == null ? userName : user.strName,
                ApproverGroupId = id1,
                PriorityLevel = id2.ToString(),
                PreferredNotification = preferred,
                Notification = user == null ? null : (string.Equals(preferred, "SMS", StringComparison.OrdinalIgnoreCase) ? user.strCellNumber : user.strEmail)
            };
        }
    }
}
