/*
 * Drawer data held as one string, with a nullable sync flag and an integer action type.
 */
namespace Palladium.Entities.PointOfSale
{
    public class OfflineDrawersDTEntity
    {
        public int Id { get; set; }
        public string DrawerData { get; set; }

        public bool? IsSync { get; set; }

        public int DrawerActionType { get; set; }
    }
}
