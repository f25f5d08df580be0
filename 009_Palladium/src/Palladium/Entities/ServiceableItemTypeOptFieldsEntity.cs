namespace Palladium.Entities
{
    /// <summary>
    /// One optional field of a serviceable item type; only field type 3 offers an item list.
    /// </summary>
    public class ServiceableItemTypeOptFieldsEntity
    {
        public long FieldId { get; set; }
        public long ServiceableItemTypeId { get; set; }
        public int FieldType { get; set; }
        public string FieldName { get; set; }
        public string Description { get; set; }
        public bool IsMandatory { get; set; }
        public short DisplayOrder { get; set; }
        public string ItemList { get; set; }
        public bool IsEnabledItemList { get; set; }
    }
}
