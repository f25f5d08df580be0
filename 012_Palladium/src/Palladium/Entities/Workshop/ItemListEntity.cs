/*
 * Wraps one item name in a BaseEntity subclass whose setter stores the value, then passes
 * "ItemName" to OnPropertyChanged. The backing field is public, so writing it directly skips that
 * call.
 */
namespace Palladium.Entities.Workshop
{
    public class ItemListEntity : BaseEntity
    {
        public string _itemName;
        public string ItemName
        {
            get
            {
                return _itemName;
            }
            set
            {
                _itemName = value;
                OnPropertyChanged("ItemName");
            }
        }
    }
}
