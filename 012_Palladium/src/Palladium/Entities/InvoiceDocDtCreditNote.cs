/*
 * Amount and AmountF for a part with an IsForeign flag, all plain auto-properties.
 */
namespace Palladium.Entities
{
    public class InvoiceDocDtCreditNote : BaseEntity
    {
        public string PartNumber { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountF { get; set; }
        public bool IsForeign { get; set; }
    }
}
