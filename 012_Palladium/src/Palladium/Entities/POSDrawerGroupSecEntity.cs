/*
 * Pairs one drawer group name with one user name.
 */
namespace Palladium.Entities
{
    public class POSDrawerGroupSecEntity : BaseEntity
    {
        public string DrawerGroup { get; set; }
        public string UserName { get; set; }

        public POSDrawerGroupSecEntity() { }
    }
}
