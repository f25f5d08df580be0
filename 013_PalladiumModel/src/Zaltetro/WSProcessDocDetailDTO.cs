/*
 * Describes one line of a process document: quantities, units, discounts, tax and prices both
 * excluding and including tax, plus audit and weight fields. Amounts are non-nullable decimals, so
 * an unset amount reads as zero; only the two audit dates are nullable.
 */
using System;

namespace Palladium.Model.Zaltetro
{
    public class WSProcessDocDetailDTO
    {
        public string ProcessDocID { get; set; }

        /// <summary>
        /// LineNo is a plain int, so an unset line number reads as 0.
        /// </summary>
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public decimal QuotedQty { get; set; }
        public decimal JobQty { get; set; }
        public string Unit { get; set; }

        public string ItemType { get; set; }

        public string TaxCode { get; set; }

        public string Currency { get; set; }

        public bool IsForeign { get; set; }

        public decimal LineDiscPerc { get; set; }

        public decimal LineDiscAmt { get; set; }

        /// <summary>
        /// Each amount ending in F sits beside a field of the same name without the suffix; no
        /// conversion between them happens here, so each must be set on its own.
        /// </summary>
        public decimal LineDiscAmtF { get; set; }
        public bool IsDiscountTax { get; set; }
        public decimal StockQty { get; set; }

        public string StockUnit { get; set; }

        public decimal StockQtyRemain { get; set; }

        public decimal PriceEaExc { get; set; }

        public decimal LineTotExc { get; set; }
        public decimal LineTaxAmt { get; set; }

        public decimal PriceEaInc { get; set; }

        public decimal LineTotInc { get; set; }

        public decimal PriceEaExcF { get; set; }
        public decimal LineTotExcF { get; set; }
        public decimal LineTaxAmtF { get; set; }
        public decimal EaIncTaxF { get; set; }
        public decimal TotIncTaxF { get; set; }

        /// <summary>
        /// These dates stay null until assigned, unlike the decimal fields, which default to zero.
        /// </summary>
        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public string CreatedBy { get; set; }

        public string UpdatedBy { get; set; }

        public bool IsDelCost { get; set; }
        public decimal QtyRemaining { get; set; }

        /// <summary>
        /// TaxObj is plain text; this class does not parse any structure inside it.
        /// </summary>
        public string TaxObj { get; set; }
        public string SalesName { get; set; }
        public decimal BuyoutCost { get; set; }

        public decimal ItemWeight { get; set; }

        public decimal VolumetricWeight { get; set; }

    }
}
