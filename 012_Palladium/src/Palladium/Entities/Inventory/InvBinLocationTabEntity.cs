/*
 * Plain row of a bin code and description with its current and maximum quantity.
 */
namespace Palladium.Entities.Inventory
{
    public class InvBinLocationTabEntity
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public decimal Quantity { get; set; }

        public decimal MaxQuantity { get; set; }
    }
}
