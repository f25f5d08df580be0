/*
 * Plain record pairing a location and bin code with its on-hand quantity and maximum quantity.
 */
namespace Palladium.Entities.Inventory
{
    public class InvBinForLocationEntity
    {
        public string LocName { get; set; }

        public string BinCode { get; set; }

        public decimal OnHand { get; set; }

        public decimal MaximumQty { get; set; }
    }
}
