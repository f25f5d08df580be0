/*
 * Holds item and value strings with a selection flag, on top of BaseEntity.
 */
namespace Palladium.Entities.PointOfSale
{
    public class ListItem : BaseEntity
    {
        public string Item { get; set; }

        public string Value { get; set; }

        public bool IsSelected { get; set; }
    }
}
