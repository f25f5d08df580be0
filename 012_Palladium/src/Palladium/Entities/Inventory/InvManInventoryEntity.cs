/*
 * Plain row of an item needed at a work center, with its location, quantity and unit.
 */
namespace Palladium.Entities.Inventory
{
    public class InvManInventoryEntity
    {
        public string WCCode { get; set; }

        public string WCDesc { get; set; }

        public string PartNumber { get; set; }

        public string Location { get; set; }

        public string PartDesc { get; set; }

        public decimal Qty { get; set; }

        public string Unit { get; set; }
    }
}
