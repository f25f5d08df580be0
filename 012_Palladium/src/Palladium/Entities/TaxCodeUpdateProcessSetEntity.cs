/*
 * Holds a source and a target tax code, with int Module and Option selectors.
 */
namespace Palladium.Entities
{
   public class TaxCodeUpdateProcessSetEntity : BaseEntity
    {
        public int Module { get; set; }
        public string TaxCodeFrom { get; set; }
        public string TaxCodeTo { get; set; }
        public int Option { get; set; }
    }
}
