/*
 * Grid row listing a part number, its description, a byte-sized type code and a serial number.
 */
namespace Palladium.Entities.Inventory
{
    public class RptSerialLotCustGridEntity
    {
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public byte intType { get; set; }
        public string strSerialNumber { get; set; }
    }
}
