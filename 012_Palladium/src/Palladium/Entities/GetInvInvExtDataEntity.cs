/*
 * Holds on-hand quantity, value, last purchase price per unit and buy-to-stock figures for an
 * inventory item.
 */
namespace Palladium.Entities
{
    public class GetInvInvExtDataEntity : BaseEntity
    {
        public decimal OnHand { get; set; }
        public decimal Value { get; set; }
        public decimal LastPPUnit { get; set; }
        public decimal BuyToStock { get; set; }
    }
}
