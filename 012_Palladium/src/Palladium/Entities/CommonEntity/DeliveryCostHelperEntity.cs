/*
 * Result pair for a delivery cost: the cost value and its VAT.
 */
namespace Palladium.Entities.CommonEntity
{
    public class DeliveryCostHelperEntity
    {
        public decimal DelCostValue { get; set; }
        public decimal DelCostVat { get; set; }
    }
}
