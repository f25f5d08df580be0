/*
 * Holds one price-list row for a part, with selling and estimated cost figures and optional
 * promotional pricing, as plain auto-properties that never notify.
 */
using System;

namespace Palladium.Entities
{
    public class PriceListEntity : BaseEntity
    {
        public PriceListEntity()
        {

        }

        public string PartNumber { get; set; }
        public string BarCode { get; set; }
        public string Desc { get; set; }
        public string PriceList { get; set; }
        public Guid PriceBasedID { get; set; }
        public decimal SellFromStock { get; set; }
        public decimal Selling { get; set; }
        public decimal EstLocalCost { get; set; }
        public decimal EstImportCost { get; set; }
        public int PriceListType { get; set; }
        /// <summary>
        /// The promotional members are nullable and independent; nothing here checks that the dates
        /// are set when IsPromotionalPricing is true, or that the start date comes before the end
        /// date.
        /// </summary>
        public bool? IsPromotionalPricing { get; set; }
        public DateTime? PromotionalStartDate { get; set; }
        public DateTime? PromotionalEndDate { get; set; }
        public decimal? PromotionalPrice { get; set; }
        public string unit { get; set; }
    }
}
