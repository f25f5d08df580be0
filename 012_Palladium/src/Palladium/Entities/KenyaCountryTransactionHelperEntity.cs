using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    /// <summary>
    /// Sale or return handed to the Kenya tax helper, which builds the device, centralized or eTIMS
    /// request from it. Lines is created in the constructor and the text fields start empty, as in
    /// KenyaCountryTransactionCentralizedAPIHelperEntity.
    /// </summary>
    public class KenyaCountryTransactionHelperEntity : BaseEntity
    {
        public KenyaCountryTransactionHelperEntity()
        {
            Lines = new List<KenyaLinesEntity>();
        }

        public List<KenyaLinesEntity> Lines { get; set; }
        public bool IsInvoice { get; set; }
        public bool IsPOS { get; set; }
        public string ReturnsInvoiceNo { get; set; }
        public decimal Total { get; set; }
        public decimal SubTotal { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public bool IsInclusiveTax { get; set; }
        public DateTime DocDate { get; set; }
        public string CurrencyCode { get; set; }
        public string CustomerDescription { get; set; } = "";
        public string CustomerName { get; set; } = "";
        public string KenyaCustPin { get; set; } = "";
        public string customer_pin { get; set; } = "";
        public string invoice_pin { get; set; } = "";
        public string DocNumber { get; set; } = "";
        public string OriginalDocNumber { get; set; } = "";
        public string Headquarters { get; set; } = "";
        public string Address { get; set; } = "";
        public string PostalCode { get; set; } = "";
        public string RIN { get; set; } = "";
        public string ExemptionNo { get; set; } = "";
        /// <summary>
        /// Quantity and stock adjustment type sent with a stock update.
        /// </summary>
        public decimal Qty { get; set; }
        public int sarTyCd { get; set; }
    }
}
