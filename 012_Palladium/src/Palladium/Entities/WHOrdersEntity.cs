/*
 * Part quantities with a Difference that is stored as given, not computed from the other two.
 */
namespace Palladium.Entities
{
    public class WHOrdersEntity : BaseEntity
    {
        public string PartNumber { get; set; }

        public decimal TatalQuantity { get; set; }

        public decimal QuantityOnDocument { get; set; }

        public decimal Difference { get; set; }
    }
}
