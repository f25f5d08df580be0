/*
 * Describes a credit note that points back to an original invoice by id and number. Its reason,
 * contact, currency and reference fields are strings, and it reuses the invoice's goods, tax,
 * summary, payWay and buyer types.
 */
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class CreditNote
    {
        public string oriInvoiceId { get; set; }
        public string oriInvoiceNo { get; set; }
        public string reasonCode { get; set; }
        public string applicationTime { get; set; }
        public string invoiceApplyCategoryCode { get; set; }
        public string currency { get; set; }
        public string contactName { get; set; }
        public string contactMobileNum { get; set; }
        public string contactEmail { get; set; }
        public string source { get; set; }
        public string remarks { get; set; }
        public string reason { get; set; }
        public string sellersReferenceNo { get; set; }

        /// <summary>
        /// The list properties start null, so a caller must assign them before adding goods, tax or
        /// payWay entries.
        /// </summary>
        public List<Item> goodsDetails { get; set; }
        public List<taxDetails> taxDetails { get; set; }
        public summary summary { get; set; }
        public List<payWay> payWay { get; set; }
        public buyerDetails buyerDetails { get; set; }
    }
}
