/*
 * Holds one tender payment for a till, with cashier, document number, amount, tender name and a
 * credit-note flag.
 */
namespace Palladium.Entities
{
    public class FEFTPaymentEntity : BaseEntity
    {
        public FEFTPaymentEntity() { }
        public string Tillno { get; set; }
        public string CashierId { get; set; }
        public string documentNumber { get; set; }
        public decimal Amount { get; set; }
        public string TenderName { get; set; }
        public bool IsCreditNote { get; set; }

    }
}
