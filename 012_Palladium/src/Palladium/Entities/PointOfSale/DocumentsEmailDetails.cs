/*
 * Describes one document's email outcome: number, address, emailed flag, grand total, customer and
 * subscription flag, each a plain settable value.
 */
namespace Palladium.Entities.PointOfSale
{
    public class DocumentsEmailDetails
    {
        public string DocNumber { get; set; }

        public string EmailId { get; set; }

        public bool IsEmailed { get; set; }

        public decimal GrandTotal { get; set; }

        public string Customer { get; set; }

        public bool IsNewsSubscribed { get; set; }
    }
}
