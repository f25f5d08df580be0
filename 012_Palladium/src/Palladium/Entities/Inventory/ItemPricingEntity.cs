/*
 * Holds one item pricing row: part, category, price list, price and unit, last purchase price,
 * margin, sell unit and grouping, with IsSearch, IsSelected and IsAll flags. None of the
 * properties raises change notifications.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class ItemPricingEntity : BaseEntity
    {
        public bool IsSearch { get; set; }
        public bool IsSelected { get; set; }
        public bool IsAll { get; set; }
        public String Category { get; set; }
        public String PartNumber { get; set; }
        public String Description { get; set; }
        public String Pricelist { get; set; }
        public decimal Price { get; set; }
        public String Unit { get; set; }
        public decimal LastPP { get; set; }
        /// <summary>
        /// Margin is a string, so any arithmetic on it needs parsing first.
        /// </summary>
        public String Margin { get; set; }
        public Decimal SellUnit { get; set; }
        public string PriceStockUnit { get; set; }
        public string Grouping { get; set; }

    }
}
