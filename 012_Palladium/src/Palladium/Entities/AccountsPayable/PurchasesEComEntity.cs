/*
 * Holds one purchase line with requested and supplied quantities, price, price adjustment,
 * discount and a status string, as a plain property bag with no logic.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class PurchasesEComEntity
    {
        public string DocNum { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal QtyReq { get; set; }
        public decimal Price { get; set; }
        public decimal QtySup { get; set; }
        public decimal PriceAdj { get; set; }
        public decimal Discount { get; set; }
        public string Status { get; set; }
    }
}
