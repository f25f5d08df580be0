/*
 * Holds one priced line that carries both a sell price and a cash price, the tax on each, and
 * flags for which price is chosen and whether tax is included.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class CashPriceEntity: BaseEntity
    {
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public decimal Qty { get; set; }
        public decimal SellPrice { get; set; }
        public decimal Discount { get; set; }
        public decimal CashPrice { get; set; }
        public decimal Tax { get; set; }
        public decimal TaxOnSellPrice { get; set; }
        public decimal TaxOnCashPrice { get; set; }
        /// <summary>
        /// Amount, AmountExclTax and the tax figures are plain stored values, and nothing here
        /// recalculates them when Qty, the prices or the flags change.
        /// </summary>
        public decimal Amount { get; set; }
        public bool IsCashPriceSelected { get; set; }
        public bool IsTaxIncluded { get; set; }
        public decimal AmountExclTax { get; set; }

        public bool TaxCodeInclusiveTax { get; set; }
    }
}
