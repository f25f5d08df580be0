/*
 * Holds one price row for a part, keyed by a Guid, with its unit, date range, promotional values
 * and conversion values. Only Selling, UnitPrice and IsPromotionalPrice pass their own name to the
 * inherited OnPropertyChanged when set. Every other property is a plain auto-property that changes
 * without that call. No property is computed from another, so callers must keep related values
 * such as Selling and OLDSelling consistent themselves.
 */
using System;

namespace Palladium.Entities
{
    public class InvPriceEntity : BaseEntity
    {
        public InvPriceEntity()
        {
        }
        public System.Guid PriceBasedID { get; set; }
        public string PartNumber { get; set; }
        public string Pricelist { get; set; }
        public string Unit { get; set; }
        public decimal Selling { get { return _selling; } set { _selling = value; OnPropertyChanged("Selling"); } }
        public string PartDescription { get; set; }
        public System.DateTime StartDate { get; set; }
        public System.DateTime EndDate { get; set; }
        public int PriceListType { get; set; }
        /// <summary>
        /// Reads never yield null: a stored null, or the initial unset value, comes back as false
        /// through the ?? operator, while the setter keeps null exactly as given.
        /// </summary>
        public bool? IsPromotionalPrice { get { return _isPromotionalPrice ?? false; } set { _isPromotionalPrice = value; OnPropertyChanged("IsPromotionalPrice"); } }
        public bool? PromotionalPricing { get; set; }
        public decimal? PromotionalPrice { get; set; }
        public System.DateTime? PromotionalStartDate { get; set; }
        public System.DateTime? PromotionalEndDate { get; set; }
        public decimal ConversionFactor { get; set; }
        public string ConversionType { get; set; }
        public decimal SellFromStock { get; set; }
        public decimal BuyToStock { get; set; }
        public string Conversion { get; set; }
        public decimal UnitPrice { get { return _unitPrice; } set { _unitPrice = value; OnPropertyChanged("UnitPrice"); } }
        public string StockRatio { get; set; }
        public decimal OLDSelling { get; set; }
        public decimal? StockUnit { get; set; }
        public decimal PurchasePrice { get; set; }

        private decimal _selling;
        private bool? _isPromotionalPrice;
        public bool? DefaultUOM { get; set; }
        private decimal _unitPrice;
        public string Category { get; set; }
    }
}
