/*
 * Holds a drawer group name, its description, an inactive flag and an OldName string.
 */
namespace Palladium.Entities
{
    public class POSDrawerGroupEntity : BaseEntity
    {
        public string DrawerGroup { get; set; }
        public string Description { get; set; }
        public bool Inactive { get; set; }
        public string OldName { get; set; }
        public POSDrawerGroupEntity() { }
    }
}
