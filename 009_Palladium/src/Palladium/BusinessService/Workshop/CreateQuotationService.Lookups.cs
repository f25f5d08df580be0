using System.Linq;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.Workshop
{
    /// <summary>Reads of CreateQuotationController that no workshop file held.</summary>
    public partial class CreateQuotationService
    {
        /// <summary>
        /// Who created and last changed a workshop document, and when: an invoice job from
        /// tblWSInvoiceDoc, a quotation or process job from tblWSProcessDoc; null when none.
        /// </summary>
        public ProcessDocEntity GetWSUserData(WSTransactionType transactionType, string docNumber)
        {
            if (transactionType == WSTransactionType.InvoiceJob)
                return _dBContext.Repository<tblWSInvoiceDoc>().Table().Where(d => d.strInvDocID == docNumber)
                    .Select(d => new ProcessDocEntity { ProcessDocID = d.strInvDocID, CreatedBy = d.CreatedBy, CreatedDate = d.CreatedDate, UpdatedBy = d.UpdatedBy, UpdatedDate = d.UpdatedDate }).FirstOrDefault();
            return _dBContext.Repository<tblWSProcessDoc>().Table().Where(d => d.ProcessDocID == docNumber)
                .Select(d => new ProcessDocEntity { ProcessDocID = d.ProcessDocID, CreatedBy = d.CreatedBy, CreatedDate = d.CreatedDate, UpdatedBy = d.UpdatedBy, UpdatedDate = d.UpdatedDate }).FirstOrDefault();
        }

        /// <summary>The ledger journal the invoice job was posted in; 0 when there is none.</summary>
        public long GetJournalIdFromCode(string docNumber)
        {
            return _dBContext.Repository<tblInvoiceDoc>().Table().Where(d => d.strInvDocID == docNumber).Select(d => d.lngJourID).FirstOrDefault() ?? 0;
        }
    }
}
