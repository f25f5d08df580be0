/*
 * Bindable header for a value-based pricing setup, with its flags and two collections of pricing
 * rows.
 */
namespace Palladium.Entities.Inventory
{
    using System;
    using System.Collections.ObjectModel;

    public class InvContractPriceHelperEntity : BaseEntity
    {
        public InvContractPriceHelperEntity()
        { }

        public string ValueBased { get; set; }
        
        public string Desc { get; set; }

        public bool Inactive { get; set; }
        
        public bool ApplyItem { get; set; }
        
        public bool ApplyTax { get; set; }

        /// <summary>
        /// Both collections are null until assigned; ObservableCollection raises change events when
        /// items are added or removed.
        /// </summary>
        public ObservableCollection<ValueBasedPricingEntity> ValueBasedPricingList { get; set; }

        public ObservableCollection<ValueBasedPricingDTEntity> ValueBasedPricingDTList { get; set; }

        public DateTime RowUpdated { get; set; }
    }
}
