/*
 * Represents an item description entry whose constructor creates both dropdown collections empty,
 * so a new instance never starts with them null, though the setters may replace them. Each
 * dropdown holds further instances of this same type.
 */
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public class InvItemDescriptionEntity : BaseEntity
    {
        public InvItemDescriptionEntity()
        {
            ItemDescriptionDropdownEntities = new ObservableCollection<InvItemDescriptionEntity>();
            ItemGeneralDescriptionDropdownEntities = new ObservableCollection<InvItemDescriptionEntity>();
        }

        public string Description { get; set; }
        public string DescriptionOLD { get; set; }
        /// <summary>
        /// DescriptionOrder is nullable, so an entry may carry no order at all.
        /// </summary>
        public int? DescriptionOrder { get; set; }
        public string LabelValue { get; set; }
        public bool IsNew { get; set; }
        public bool IsInSearch { get; set; }
        public ObservableCollection<InvItemDescriptionEntity> ItemDescriptionDropdownEntities { get; set; }
         public ObservableCollection<InvItemDescriptionEntity> ItemGeneralDescriptionDropdownEntities { get; set; }
    }
}
