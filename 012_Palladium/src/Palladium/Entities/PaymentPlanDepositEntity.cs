/*
 * Carries one deposit payment line tied to an invoice by InvoiceDocID, with its payment type, GL
 * number, total, reference and a DisplayOrder value.
 */
namespace Palladium.Entities
{
    public class PaymentPlanDepositEntity
    {

        public string InvoiceDocID { get; set; }
        public string PaymentTypeName { get; set; }
        public string GLNumber { get; set; }
        public decimal Total { get; set; }
        public string Reference { get; set; }
        public bool IsAccount { get; set; }
        public int DisplayOrder { get; set; }

    }
}
