/*
 * Report row pairing an assembled item and its serial number with a component and that component's
 * serial, under one document ID.
 */
namespace Palladium.Entities.Inventory
{
    public class RptSerialLotInvoiceAssemblyDetailsEntity
    {
        public string strAssembledItem { get; set; }
        public string strDocId { get; set; }
        public string strComponent { get; set; }
        public string strSerialNumber { get; set; }
        public string strComponentSerialNo { get; set; }
    }
}
