/*
 * Models one vendor price row for an item. LandedCostFactor and EditionalLandedCost are backed by
 * public fields, and setting the factor recomputes EditionalLandedCost from decPrice before both
 * properties notify. Preferred also notifies, while the other properties are plain.
 */
using System;
namespace Palladium.Entities
{
    public class InvVendorPickerEntity : BaseEntity
    {
        public InvVendorPickerEntity() { }
        public string strVendName { get; set; }
        public string strVendDesc { get; set; }

        public string strItemCode { get; set; }
        public string strItemDesc { get; set; }

        public string Unit { get; set; }

        public Int32 intWarrantyDays { get; set; }

        /// <summary>
        /// Changing decPrice on its own never refreshes EditionalLandedCost; only the
        /// LandedCostFactor setter recomputes it.
        /// </summary>
        public decimal decPrice { get; set; }

        public decimal decLocalPrice { get; set; }

        public decimal decDiscPerc { get; set; }
        /// <summary>
        /// This is a public field, so assigning it directly skips both the recalculation and the
        /// notification that the property setter performs.
        /// </summary>
        public decimal decLandedCostFactor = 0;
        public decimal LandedCostFactor
        {
            get { return decLandedCostFactor; }
            set
            {
                decLandedCostFactor = value;
                // Setting the factor recalculates EditionalLandedCost from decPrice and
                // the factor as a percentage; for example a price of 200
                // with a 10 percent value gives 200 * 110 / 100 = 220. decPrice
                // must be set before the factor for the result to use it.
                EditionalLandedCost = decPrice * ((decLandedCostFactor + 100) / 100);
                // Because EditionalLandedCost is assigned first, listeners get its notification
                // before the one for LandedCostFactor.
                OnPropertyChanged("LandedCostFactor");
            }
        }
        public string uidPriceBasedID { get; set; }
        public DateTime dteStartDate { get; set; }
        public DateTime dteFinishDate { get; set; }

        /// <summary>
        /// Public backing field; writing it directly bypasses the EditionalLandedCost notification.
        /// </summary>
        public decimal decEditionalLandedCost = 0;
        public decimal EditionalLandedCost
        {
            get { return decEditionalLandedCost; }
            set
            {
                decEditionalLandedCost = value;
                OnPropertyChanged("EditionalLandedCost");
            }
        }

        private bool bitPreferred;
        public bool Preferred
        {
            get { return bitPreferred; }
            set
            {
                bitPreferred = value;
                OnPropertyChanged("Preferred");
            }
        }
        public Int64 lngID { get; set; }
        public string PartNumber { get; set; }
        public string Desc { get; set; }
        public Decimal ExchangeRate { get; set; }
        /// <summary>
        /// EstimatedLandedCost is a separate stored value, and the factor setter never touches it.
        /// </summary>
        public Decimal EstimatedLandedCost { get; set; }
    }
}
