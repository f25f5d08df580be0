/*
 * Describes where an existing serial number was found, giving document number, status, type,
 * count, a second document and status, and location and bin.
 */
namespace Palladium.Entities
{
    public class GetSerialNumbersAlreadyExistsEntity : BaseEntity
    {
        public string DocNumber { get; set; }
        public int Status { get; set; }
        public byte Type { get; set; }
        public int SerialNumberCount { get; set; }
        public string DocNumberExt { get; set; }
        public int StatusExt { get; set; }
        public string LocName { get; set; }
        public long BinId { get; set; }
    }
}
