/*
 * Maps a location to its VSDC branch code, keyed by a mapping ID.
 */
namespace Palladium.Entities.CommonEntity
{
    public class VSDCLocationMappingEntity : BaseEntity
    {
        public int MappingID { get; set; }
        public string Location { get; set; }
        public string VSDCBranchCode { get; set; }
    }
}
