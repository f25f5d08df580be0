/*
 * Holds hire-purchase payments, which may be null, and penalty arrears.
 */
namespace Palladium.Entities
{
    public class HPContractAmountEntity
    {
        public decimal? Payments { get; set; }
        public decimal PenaltyArrears { get; set; }
    }
}
