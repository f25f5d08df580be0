/*
 * Opening quantity and value for one location and bin, as plain settable values.
 */
namespace Palladium.Entities.Inventory
{
    public class InvHistEntity : BaseEntity
    {
        public InvHistEntity()
        {

        }

        public string Location { get; set; }

        public decimal OpenQty { get; set; }

        public decimal OpenValue { get; set; }

        public string BinCode { get; set; }
    }
}
