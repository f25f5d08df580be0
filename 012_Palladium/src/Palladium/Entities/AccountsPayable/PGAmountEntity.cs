/*
 * Holds four decimal quantity and price values and, unlike its neighbours, does not derive from
 * BaseEntity.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class PGAmountEntity
    {
        public decimal BuyQty { get; set; }
        public decimal BuyGRVQtyRemain { get; set; }
        public decimal StockGRVQtyRemain { get; set; }
        public decimal Price { get; set; }
    }
}
