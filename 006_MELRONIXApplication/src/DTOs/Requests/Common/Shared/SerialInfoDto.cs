/*
 * Describes the serial or lot setup for one part: type, length bounds, format, expiry tracking,
 * automatic lot numbering and unit.
 */
namespace MELRONIX.Application.DTOs.Requests.Common.Shared
{
    /// <summary>
    /// Serial/lot tracking configuration info for a part.
    /// </summary>
    public class SerialInfoDto
    {
        public string PartNumber { get; set; }
        public bool IsSerialType { get; set; }
        public bool IsMethod { get; set; }
        /// <summary>
        /// Nothing checks that MinCharacter is no greater than MaxCharacter, and both default to 0.
        /// </summary>
        public int MinCharacter { get; set; }
        public int MaxCharacter { get; set; }
        public int SerialFormat { get; set; }
        public byte SerialType { get; set; }
        public bool IsTrackExpiryDate { get; set; }
        public int ExpiryDateAuthGRV { get; set; }
        public string SerialTypeString { get; set; }
        public string DimProCode { get; set; }
        public bool IsAutoCreateLotNumber { get; set; }
        public int NextLotNumber { get; set; }
        public string Unit { get; set; }
    }
}
