/*
 * Holds one goods line for a Uganda EFRIS document: item and codes, quantity and unit, price and
 * total, tax rate, code and amount, discount and excise details, and category. Qty and TaxAmount
 * are decimals while most money and rate values are strings, so callers format numbers before
 * assigning.
 */
namespace Palladium.Entities.CommonEntity
{
    public class UgandaEFRISLineItemEntity
    {
        public string Item { get; set; }
        public string ItemCode { get; set; }
        public decimal Qty { get; set; }
        public string UnitOfMeasure { get; set; }
        public string UnitPrice { get; set; }
        public string Total { get; set; }
        public string TaxRate { get; set; }
        public string TaxCode { get; set; }
        public string TaxName { get; set; }
        public decimal TaxAmount { get; set; }
        public string DiscountTaxRate { get; set; }
        public string DiscountTotal { get; set; } = "";
        /// <summary>
        /// DiscountFlag and DeemedFlag start as the string "2", and DiscountTotal, ExciseFlag and
        /// GoodsCategoryName start empty; every other string member starts null unless assigned.
        /// </summary>
        public string DiscountFlag { get; set; } = "2";
        public string DeemedFlag { get; set; } = "2";
        public string ExciseFlag { get; set; } = "";
        public string LineNo { get; set; }
        public string CategoryId { get; set; }
        public string CategoryName { get; set; }
        public string GoodsCategoryName { get; set; } = "";
        public string GoodsCategoryId { get; set; }
        public string ExciseRate { get; set; }
        public string ExciseRule { get; set; }
        public string ExciseTax { get; set; }
        public string Pack { get; set; }
        public string Stick { get; set; }
        public string ExciseUnit { get; set; }
        public string ExciseCurrency { get; set; }
        public string ExciseRateName { get; set; }
    }
}
