/*
 * Holds three independent flags, and nothing here keeps them mutually exclusive.
 */
namespace Palladium.Entities
{
    public class SelectionControlRebateEntity
    {
        public bool IsSupplierPurchase { get; set; }

        public bool IsCustomerSales { get; set; }

        public bool IsAll { get; set; }
    }
}
