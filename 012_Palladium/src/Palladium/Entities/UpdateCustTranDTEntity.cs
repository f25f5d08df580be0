/*
 * Carries two long ids, CRCustTrID and CNCustTrID, together with total, subtotal, exchange,
 * discount, VAT and credit amounts, and document ids for a credit request and a credit note. No
 * amount is derived from another.
 */
namespace Palladium.Entities
{
    public class UpdateCustTranDTEntity : BaseEntity
    {
        public long CRCustTrID { get; set; }
        public long CNCustTrID { get; set; }
        public decimal Total { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Exchange { get; set; }
        public decimal Discount { get; set; }
        public decimal Vat { get; set; }
        public decimal CreditReuestCreditNoteAmount { get; set; }      
        public string CreditRequestDocId { get; set; }
        public string CreditRequestRefId { get; set; }
        public string CreditNoteDocId { get; set; }        
    }
}
