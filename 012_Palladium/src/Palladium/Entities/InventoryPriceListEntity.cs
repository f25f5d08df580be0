/*
 * Price-list row for one part: cost and selling figures, a StartDate/FinishDate window, optional
 * promotional pricing and paging totals.
 */
using System;

namespace Palladium.Entities
{
    public class InventoryPriceListEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string Desc { get; set; }
        public decimal LastPPUnit { get; set; }
        public decimal Selling { get; set; }
        public string Category { get; set; }
        public decimal SellFromStock { get; set; }
        public decimal EstLocalCost { get; set; }
        public decimal EstImportCost { get; set; }
        public string Pricelist { get; set; }
        public Guid PriceBasedID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        /// <summary>
        /// The promotional fields are nullable, so a row can leave them absent rather than false or
        /// zero; the flag, price and dates are not checked against each other.
        /// </summary>
        public bool? IsPromotionalPricing { get; set; }
        public decimal? PromotionalPrice { get; set; }
        public DateTime? PromotionalStartDate { get; set; }
        public DateTime? PromotionalEndDate { get; set; }
        /// <summary>
        /// TotalRows and TotalPages are ordinary integers on each row, holding paging counts rather
        /// than anything about this part.
        /// </summary>
        public int TotalRows { get; set; }
        public int TotalPages { get; set; }
    }
}
