/*
 * Holds one named description value for a part, with an integer DescOrder for sequencing.
 */
namespace Palladium.Entities
{
    public class InvItemDescriptionBuilderEntity:BaseEntity
    {
        public string PartNumber { get; set; }
        public string DescName { get; set; }
        public string DescValue { get; set; }
        public int DescOrder { get; set; }
    }
}
