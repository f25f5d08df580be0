/*
 * Describes one goods line with its excise and discount data; ContentObject1 and CreditNote both
 * hold lists of this type.
 */
namespace Palladium.Entities.CommonEntity
{
    public class Item
    {
        public string item { get; set; }
        public string itemCode { get; set; }
        public string qty { get; set; }
        public string unitOfMeasure { get; set; }
        /// <summary>
        /// Quantities, prices, rates and totals are all strings, so callers must write numbers as
        /// text when filling them and parse them before any arithmetic.
        /// </summary>
        public string unitPrice { get; set; }
        public string total { get; set; }
        public string taxRate { get; set; }
        public string tax { get; set; }
        public string discountTotal { get; set; }
        public string discountTaxRate { get; set; }
        public string orderNumber { get; set; }
        /// <summary>
        /// The flags are strings too, so nothing here limits them to any set of values.
        /// </summary>
        public string discountFlag { get; set; }
        public string deemedFlag { get; set; }
        public string exciseFlag { get; set; }
        public string categoryId { get; set; }
        public string categoryName { get; set; }
        public string goodsCategoryId { get; set; }
        public string goodsCategoryName { get; set; }
        public string exciseRate { get; set; }
        public string exciseRule { get; set; }
        public string exciseTax { get; set; }
        public string pack { get; set; }
        public string stick { get; set; }
        public string exciseUnit { get; set; }
        public string exciseCurrency { get; set; }
        public string exciseRateName { get; set; }

    }
}
