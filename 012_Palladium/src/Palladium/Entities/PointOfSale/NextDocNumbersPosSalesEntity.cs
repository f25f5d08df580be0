/*
 * Holds the next number to issue for each of six point-of-sale document series, all stored as
 * long.
 */
namespace Palladium.Entities.PointOfSale
{
    public class NextDocNumbersPosSalesEntity
    {
        public long NextInvoiceNumber { get; set; }
        public long NextCNNumber { get; set; }
        public long NextOrderNumber { get; set; }
        public long NextQuoteNumber { get; set; }
        public long NextLBNumber { get; set; }
        public long NextRCNumber { get; set; }
    }
}
