/*
 * Header record for a dimension profile, holding its code, description, rounding decimals, an
 * inactive flag and a line number.
 */
namespace Palladium.Entities
{
    public class DimensionProfilesEntity : BaseEntity
    {
        public string DimProCode { get; set; }
        public string Description { get; set; }
        public bool AIsutoInvoke { get; set; }
        public int RoundingDecimals { get; set; }
        public bool IsInactive { get; set; }
        public int LineNo { get; set; }
    }
}
