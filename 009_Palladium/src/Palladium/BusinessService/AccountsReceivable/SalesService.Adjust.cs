using System.Linq;
using Palladium.Model;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService
    {
        /// <summary>
        /// Removes what an invoice's earlier posting left behind before it is posted again, as the
        /// purchase invoice's RemoveInvDoc_InvTracking_CenterEnt does: its document lines (with
        /// serials and projects), the journal allocations of the reversing and the old journal
        /// and, unless the cost-centre allocations are kept, the old journal's centre entries of
        /// its year. Returns the number of centre entries removed.
        /// </summary>
        public int RemoveInvDoc_InvTracking_CenterEnt(string documentNumber, long returnJournalId, long oldJournalId, bool isMaintainCenters, bool isCurrentYearAdj)
        {
            _dBContext.Repository<tblInvoiceDocDTSerial>().Delete(x => x.strInvDocID == documentNumber);
            _dBContext.Repository<tblInvoiceDocDTPrj>().Delete(x => x.strInvDocID == documentNumber);
            _dBContext.Repository<tblInvoiceDocDT>().Delete(x => x.strInvDocID == documentNumber);
            _dBContext.Save();
            return RemoveJournalAllocations_CenterEnt(returnJournalId, oldJournalId, isMaintainCenters, isCurrentYearAdj);
        }
    }
}
