/*
 * Holds one vendor's supply terms for an inventory item: location and part number, vendor
 * identity, several price figures, currency, unit, validity dates and flags. Setting Location,
 * PartNumber, ItemDescription, Preferred or Quantity stores the value and then calls
 * OnPropertyChanged, inherited from BaseEntity, with that property's name. The other properties
 * are plain auto-properties, so changing them raises no notification. IsPromotionalPrice accepts
 * null but reads back as false in that case.
 */
using System;

namespace Palladium.Entities
{
    public class InvVendorEntity : BaseEntity
    {
        /// <summary>
        /// Backing fields exist only for the five notifying properties and for IsPromotionalPrice,
        /// whose getter needs to map null.
        /// </summary>
        private string _location;
        private string _partNumber;
        private string _itemDescription;
        private bool _preferred;
        private decimal _quantity;
        /// <summary>
        /// Nullable so the field can hold "unset", which the getter reports as false.
        /// </summary>
        private bool? _isPromotionalPrice;

        public InvVendorEntity()
        {

        }

        public string Location
        {
            get { return _location; }
            set
            {
                _location = value;
                // The literal must match the property name exactly, or listeners get a
                // notification for a name that does not exist.
                OnPropertyChanged("Location");
            }
        }

        public string PartNumber
        {
            get { return _partNumber; }
            set
            {
                _partNumber = value;
                OnPropertyChanged("PartNumber");
            }
        }

        /// <summary>
        /// Auto-property: assigning it notifies nobody, unlike Location and PartNumber above.
        /// </summary>
        public string VendorNumber { get; set; }

        public string VendorName { get; set; }

        public string ItemCode { get; set; }

        public string ItemDescription
        {
            get { return _itemDescription; }
            set
            {
                _itemDescription = value;
                OnPropertyChanged("ItemDescription");
            }
        }

        public int WarrantyDays { get; set; }

        public decimal Price { get; set; }

        public bool Preferred
        {
            get { return _preferred; }
            set
            {
                _preferred = value;
                OnPropertyChanged("Preferred");
            }
        }

        public decimal DiscountPercentage { get; set; }

        public decimal LocalPrice { get; set; }

        public decimal LandedCostFactor { get; set; }

        public decimal Available { get; set; }

        public string VendorDescription { get; set; }

        public Guid? PriceBasedID { get; set; }
        /// <summary>
        /// Quantity notifies on change, while Price, LocalPrice and Available beside it do not.
        /// </summary>
        public decimal Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        public string Description { get; set; }

        public long ID { get; set; }

        public long lngID { get; set; }

        public bool Flag { get; set; }

        public decimal ExchangeRate { get; set; }

        public decimal EstimationLandedCost { get; set; }

        public decimal Exchange { get; set; }

        public string Currency { get; set; }

        public string Unit { get; set; }

        /// <summary>
        /// EffectiveDate is text, while StartDate and FinishDate are DateTime values; nothing here
        /// keeps them consistent.
        /// </summary>
        public string EffectiveDate { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime FinishDate { get; set; }

        public bool IsNewRow { get; set; }

        public bool? IsPromotionalPrice
        {
            // Null maps to false, so the getter never returns null even though the type is bool?:
            // after setting null, reading gives false.
            get => _isPromotionalPrice ?? false;
            set => _isPromotionalPrice = value;
        }
    }
}
