/*
 * Pairs an integer ID with a bag size label, both plain auto-properties.
 */
namespace Palladium.Entities
{
    public class OptBagSizeEntity : BaseEntity
    {
        public int ID { get; set; }

        public string BagSize { get; set; }
    }
}
