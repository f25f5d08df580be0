/*
 * Wraps a single invoice number for an invoice query.
 */
namespace Palladium.Entities.CommonEntity
{
    public class InvoiceQuery
    {
        public string invoiceNo { get; set; }
    }
}
