/*
 * Plain record of a location with an int ID, a name, a count and a user name, with no logic of its
 * own.
 */
namespace Palladium.Entities
{
    public class InventoryLocationCustomEntity : BaseEntity
    {
        #region Constructor

        public InventoryLocationCustomEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public int ID { get; set; }
        public string LocName { get; set; }
        public int LocCount { get; set; }
        public string UserName { get; set; }
        #endregion Properties
    }
}
