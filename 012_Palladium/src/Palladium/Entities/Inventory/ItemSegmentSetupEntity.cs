/*
 * Holds one segment code and description for an item-number format, linked to it through
 * InvNumConv, with nullable setup and segment IDs. All of its DataMember members are optional.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;


namespace Palladium.Entities.Inventory
{
    [DataContract]
    public class ItemSegmentSetupEntity : BaseEntity
    {
        public ItemSegmentSetupEntity() { }

        [DataMember(IsRequired = false)]
        public int? SegmentSetupId { get; set; }
        [DataMember(IsRequired = false)]
        public int? SegmentId { get; set; }
        [DataMember(IsRequired = false)]
        public string Code { get; set; }
        [DataMember(IsRequired = false)]
        public string Description { get; set; }
        [DataMember(IsRequired = false)]
        public string InvNumConv { get; set; }
        
        /// <summary>
        /// Has no DataMember attribute, so DataContractSerializer skips this collection. It is also
        /// never initialized here.
        /// </summary>
        public ObservableCollection<ItemSegmentSetupEntity> newItemSegmentSetupList { get; set; }

    }
 /// <summary>
 /// Has only an empty constructor and no members beyond those it inherits.
 /// </summary>
 public class ItemSegmentSetupList : BaseEntity
    {
        public ItemSegmentSetupList()
        { }
    }

}
