/*
 * Report row linking a document ID and an assembly document ID to a part number, with a
 * bitComponents flag.
 */
namespace Palladium.Entities.Inventory
{
    public class RptSerialLotAssemblyDetailsEntity
    {
        public int intDocId { get; set; }
        public string strAsmDocID { get; set; }
        public bool bitComponents { get; set; }
        public string strPartNumber { get; set; }
    }
}
