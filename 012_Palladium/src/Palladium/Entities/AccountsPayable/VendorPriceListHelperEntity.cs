/*
 * Vendor price list on BaseEntity, dated by StartDate and FinishDate, with a Guid, vendor,
 * inactive flag and creator and updater names. Three ObservableCollection<InvVendorEntity>
 * properties hold item, pricing and special pricing rows. ListPromoPrice holds promotional price
 * entries.
 */
using Palladium.Entities.CommonEntity;
using System;
using System.Collections.ObjectModel;

namespace Palladium.Entities.AccountsPayable
{
    public class VendorPriceListHelperEntity : BaseEntity
    {
        /// <summary>
        /// The empty constructor leaves every collection null, so callers assign them before adding
        /// rows.
        /// </summary>
        public VendorPriceListHelperEntity()
        {
        }

        public Guid PriceBasedID { get; set; }
        public string VendName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public bool Inactive { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }

        public ObservableCollection<InvVendorEntity> VendorItemsEntities { get; set; }
        public ObservableCollection<InvVendorEntity> InvPriceListPricingDataList { get; set; }
        public ObservableCollection<InvVendorEntity> InvPriceListSpecialPricingDataList { get; set; }

        //Promotional Pricing
        public System.Collections.Generic.List<VendorPromotionalPriceEntity> ListPromoPrice { get; set; }
    }
}
