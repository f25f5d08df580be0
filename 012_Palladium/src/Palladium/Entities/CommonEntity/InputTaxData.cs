/*
 * Carries a customer, part, tax code, decimal line amount and integer module type as one tax
 * input.
 */
namespace Palladium.Entities.CommonEntity
{
    public class InputTaxData : BaseEntity
    {
        public string CustomerName { get; set; }
        public string PartNumber { get; set; }
        public string TaxCode { get; set; }
        public decimal LineAmount { get; set; }
        public int ModuleType { get; set; }
    }
}
