/*
 * Carries one promotional price for a part, vendor and unit. The start and end dates are nullable,
 * the price is not, and no property notifies on change.
 */
using System;


namespace Palladium.Entities
{
    public class VendPromoPriceEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string VendorName { get; set; }
        public string Unit { get; set; }
        public System.DateTime? dtePromotionalStartDate { get; set; }
        public System.DateTime? dtePromotionalEndDate { get; set; }
        public decimal decPromotionalPrice { get; set; }
        public System.Guid uidPriceBasedID { get; set; }
     

        public VendPromoPriceEntity(){}
    }
}
