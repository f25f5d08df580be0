/*
 * Carries a document number and a description with two separate quantities, SOQuantity and
 * InvQuantity.
 */
namespace Palladium.Entities
{
    public class BackOrderEntity
    {
        public string DocumentNumber { get; set; }

        public string Description { get; set; }

        public decimal SOQuantity { get; set; }

        public decimal InvQuantity { get; set; }
    }
}
