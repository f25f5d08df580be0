/*
 * Holds one price record for a part, with a start and end date, a vendor name and optional
 * promotional pricing. Only PriceList raises a change notification; the other members are plain
 * auto-properties. Nothing checks that StartDate comes before EndDate.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class PriceListByStartEndDateEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public decimal Price { get; set; }
        public Guid PriceBasedId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// The backing store is itself a private auto-property rather than a field, which works the
        /// same way for the PriceList getter and setter.
        /// </summary>
        private string _priceList { get; set; }
        public string PriceList
        {
            get
            {
                return _priceList;
            }
            set
            {
                _priceList = value;
                OnPropertyChanged("PriceList");
            }
        }
        public decimal Selling { get; set; }
        public decimal BuyoutMarkup { get; set; }
        public bool IsPromotionalPricing { get; set; }
        public decimal PromotionalPrice { get; set; }
        /// <summary>
        /// Unlike StartDate and EndDate, the promotional dates are nullable, so null can mean that
        /// no promotional window is set. IsPromotionalPricing is stored separately from these
        /// dates.
        /// </summary>
        public DateTime? PromotionalStartDate { get; set; }
        public DateTime? PromotionalEndDate { get; set; }
        public string VendName { get; set; }
    }
}
