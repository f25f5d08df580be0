/*
 * Pairs a drawer name with the user being unassigned from it.
 */
using Palladium.Entities;
namespace Palladium.Entities.PointOfSale
{
    public class POSUnAssignedDrawerHelperEntity : BaseEntity
    {
        public string DrawerName { get; set; }
        public string UnassignedUser { get; set; }
    }
}
