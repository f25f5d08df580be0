/*
 * Holds a location name, description, user name, bin code and location count as plain
 * auto-properties that call nothing when changed.
 */
namespace Palladium.Entities
{
    public class InvLocSecEntity : BaseEntity
    {
        public string LocationName { get; set; }
        public string Description { get; set; }
        public string UserName { get; set; }
        public string BinCode { get; set; }
        public int LocationCount { get; set; }
        public InvLocSecEntity()
        {
        }
    }
}
