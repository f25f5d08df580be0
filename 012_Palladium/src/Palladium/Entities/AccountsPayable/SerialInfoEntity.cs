/*
 * Per-part serial, batch or lot settings: whether tracking applies, MinCharacter and MaxCharacter
 * bounds, a format code and expiry tracking. It also covers automatic lot numbering with
 * NextLotNumber, dimension code and unit. SerialType holds the byte code, while SerialTypeString
 * is a separate string that nothing here keeps in step with it.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class SerialInfoEntity
    {
        public string PartNumber { get; set; }
        public bool IsSerialType { get; set; }
        public bool IsMethod { get; set; }
        public int MinCharacter { get; set; }
        public int MaxCharacter { get; set; }
        public int SerialFormat { get; set; }
        public byte SerialType { get; set; } //0=Serial, 1=Batch, 2=Lot
        public bool IsTrackExpiryDate { get; set; }
        public int ExpiryDateAuthGRV { get; set; }
        public string SerialTypeString { get; set; }
        public string DimProCode { get; set; }
        public bool IsAutoCreateLotNumber { get; set; }
        public int NextLotNumber { get; set; }
        public string Unit { get; set; }
    }
}
