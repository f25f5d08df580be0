/*
 * Carries one price list's settings for a part as a plain property bag. It covers how a selling
 * price is set, marked up, rounded and taxed, and which price list it links to. There is no logic
 * here, so every value is whatever the caller assigns.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class PricelistDetailsEntity
    {
       
        public string Pricelist { get; set; }
        public int PricelistType { get; set; }
        public Decimal SellingPrice { get; set; }
        public Decimal MarkupPer { get; set; }
        public int RoundPrice { get; set; }
        public Boolean IsUpdateSellingPrice { get; set; }
        public Boolean IsOnlySellingPriceIncrease { get; set; }
        public Decimal SellFromStock { get; set; }
        public Guid PriceBaseId { get; set; }
        public Boolean IsPriceIncl { get; set; }
        public Decimal TaxRate { get; set; }
        public Guid uidLinkPricelisId { get; set; }
        public Guid UidPriceGuid { get; set; }
        public String LinkedPricelist { get; set; }
        public String PartNumber { get; set; }
        public string PriceLevelTypeFixed { get; set; }
        public int SpecificItemsFixedPer { get; set; }
        public int AllItemsFixedPer { get; set; }
        /// <summary>
        /// Nullable, unlike the other decimals, so a missing markup price stays null instead of
        /// reading as zero.
        /// </summary>
        public decimal? MarkupPrice { get; set; }
        public string PriceLevel { get; set; }
        public int PricelistMasterId { get; set; }
    }
}
