
/*
 * Carries the input for processing one receipt: account, tender, totals, receipt and transaction
 * identifiers, and currency details. SalesHelperEntity keeps a list of these in
 * processReceiptInputData, and this class checks or fills no value itself.
 */
namespace Palladium.Entities
{
    public class ProcessReceiptInputEntity : BaseEntity
    {
        public string AccountNumber { get; set; }
        public decimal PaidTotal { get; set; }
        public int TenderTypeIndex { get; set; }
        public string TenderTypeName { get; set; }
        public decimal Total { get; set; }
        public string RCNumber { get; set; }
        public long CustPayID { get;set; }
        public long CustTransactionID { get;set; } 
        public string Comments { get; set; }
        public string ReceiptNumber { get; set; }
        public bool IsForeignTenderType { get; set; }
        public decimal ExchangeValue { get; set; }
        public string CurrencyCode { get; set; }
    }
}
