/*
 * Two document payload holders. The first saves purchases with lines, totals, discount, tax,
 * currency and date. The second, a slimmer class, keeps only lines, flags and header strings. Both
 * create an empty Lines list in their constructor and default their string fields to empty.
 * Consumers can therefore add lines and read those strings without null checks, unless a caller
 * sets them to null.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class ETIMSPurchasesSaveEntity : BaseEntity
    {
        /// <summary>
        /// Ensures Lines is non-null on a new instance, so lines can be added straight away.
        /// </summary>
        public ETIMSPurchasesSaveEntity()
        {
            Lines = new List<KenyaLinesEntity>();
        }

        public List<KenyaLinesEntity> Lines { get; set; }
        public bool IsInvoice { get; set; }
        public bool IsPOS { get; set; }
        public string ReturnsInvoiceNo { get; set; }
        public decimal Total { get; set; }
        public DateTime DocDate { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DiscountPer { get; set; }
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Empty-string defaults mean an unset customer or document field reads as "" rather than
        /// null.
        /// </summary>
        public string CustomerDescription { get; set; } = "";
        public string CustomerName { get; set; } = "";
        public string DocNumber { get; set; } = "";
        public string Headquarters { get; set; } = "";
        public string Address { get; set; } = "";
        public decimal TaxAmount { get; set; }
        public string PostalCode { get; set; } = "";
        public string RIN { get; set; } = "";
        public string ExemptionNo { get; set; } = "";
        /// <summary>
        /// Reads false unless a caller sets it.
        /// </summary>
        public bool IsInclusiveTax { get; set; } = false;
        public decimal SubTotal { get; set; }

        public string OriginalDocNumber { get; set; } = "";
    }

    /// <summary>
    /// Header-only counterpart to the class above. It has the same kind of line list, invoice and
    /// POS flags and customer strings, but no totals, discount, tax, currency or date.
    /// </summary>
    public class KenyaCountryTransactionCentralizedAPIHelperEntity
    {
        public KenyaCountryTransactionCentralizedAPIHelperEntity()
        {
            Lines = new List<KenyaCentralizedAPILinesEntity>();
        }

        public List<KenyaCentralizedAPILinesEntity> Lines { get; set; }
        public bool IsInvoice { get; set; }
        public bool IsPOS { get; set; }
        public string ReturnsInvoiceNo { get; set; }

        public string CustomerDescription { get; set; } = "";
        public string CustomerName { get; set; } = "";
        public string DocNumber { get; set; } = "";
        public string Headquarters { get; set; } = "";
        public string Address { get; set; } = "";
        public string PostalCode { get; set; } = "";
        public string RIN { get; set; } = "";
        public string ExemptionNo { get; set; } = "";
        public string OriginalDocNumber { get; set; } = "";
    }
}
