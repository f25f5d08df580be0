/*
 * Holds one serial number's part, original and next status, current and next location, and three
 * integer counts. With no explicit constructor, the compiler's default constructor applies.
 */
namespace Palladium.Entities
{
    public class SerialTrackingEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string SerialNumber { get; set; }
        public string OriginalStatus { get; set; }
        public string NextStatus { get; set; }
        public string Location { get; set; }
        public string LocationNext { get; set; }
        public int LocExt_Cnt { get; set; }
        public int Track_Cnt { get; set; }
        public int SerialExt_Cnt { get; set; }
    }
}
