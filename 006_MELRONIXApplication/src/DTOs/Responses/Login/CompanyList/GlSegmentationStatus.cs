/*
 * Flags a missing segmentation configuration and use of the legacy default format.
 */
namespace MELRONIX.Application.DTOs.Responses.Login.CompanyList
{
    public sealed class GlSegmentationStatus
    {
        public bool IsConfigurationMissing { get; set; }
        public bool UsesLegacyDefaultFormat { get; set; }
    }
}
