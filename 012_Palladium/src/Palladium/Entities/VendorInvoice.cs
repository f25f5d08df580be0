using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Added class to get VendorInvoice
    /// </summary>
    public class VendorInvoice : BaseEntity
    {
        /// <summary>
        /// Invoice summary row for a vendor; Amount is in base currency and AmountF in foreign
        /// currency.
        /// </summary>
        public string InvoiceDocNumber { get; set; }

        public DateTime InvoiceDate { get; set; }

        public decimal Amount { get; set; }

        public decimal AmountF { get; set; }
    }
}
