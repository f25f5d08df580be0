/*
 * Sell price of a part on a document, with a cash-price flag and a line discount percentage.
 */
namespace Palladium.Entities
{
    public class InvoiceDocDTCashPriceEntity
    {
        public string InvOrdDocID { get; set; }
        public string PartNumber { get; set; }
        public decimal SellPrice { get; set; }
        public bool IsCashPrice { get; set; }
        public decimal LinedDiscountPercent { get; set; }
    }
}
