/*
 * Holds a part number string and a description string, both null until set.
 */
namespace Palladium.Entities.PointOfSale
{
    public class DiscountEntity
    {
        public string strPartNumber { get; set; }

        public string strDesc { get; set; }
    }
}
