/*
 * Pairs a document ID and line number with a bin code and quantity, with no change notifications.
 */
namespace Palladium.Entities
{
    public class InvoiceBinImportExportEntity
    {
        public InvoiceBinImportExportEntity()
        {
        }
        public string DocID { get; set; }
        public int LineNo { get; set; }
        public string BinCode { get; set; }
        public decimal Qty { get; set; }
    }
}
