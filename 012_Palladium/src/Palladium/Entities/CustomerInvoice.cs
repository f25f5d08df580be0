using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Added class to get Customer Invoice
    /// </summary>
    public class CustomerInvoice : BaseEntity
    {
        /// <summary>
        /// Invoice summary row for a customer; Amount is in base currency and AmountF in foreign
        /// currency.
        /// </summary>
        public string InvoiceDocNumber { get; set; }

        public DateTime InvoiceDate { get; set; }

        public decimal Amount { get; set; }

        public decimal AmountF { get; set; }
    }
}
