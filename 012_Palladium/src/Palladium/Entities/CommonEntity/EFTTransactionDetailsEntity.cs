/*
 * Logs one EFT exchange for an invoice document, keyed by detail ID, with module and EFT type
 * codes and raw request and response text.
 */
namespace Palladium.Entities.CommonEntity
{
    public class EFTTransactionDetailsEntity
    {
        public long lngDetailID { get; set; }
        public string InvoiceDocID { get; set; }
        public int ModuleType { get; set; }
        public int EFTType { get; set; }
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
    }
}
