/*
 * Holds the filters for a credit note search: reference and invoice numbers, keywords, approval
 * status, category, a start and end date and paging, all kept as strings.
 */
namespace Palladium.Entities.CommonEntity
{
    public class CreditNoteQuery
    {
        public string referenceNo { get; set; }
        public string oriInvoiceNo { get; set; }
        public string invoiceNo { get; set; }
        public string combineKeywords { get; set; }
        public string approveStatus { get; set; }
        public string queryType { get; set; }
        public string invoiceApplyCategoryCode { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string pageNo { get; set; }
        public string pageSize { get; set; }


    }
}
