/*
 * Carries the header values saved for a reorder document: identifiers, dates, user, ship-to and
 * reference, then discount, subtotal, VAT and total in home and foreign form, formatted strings,
 * cost and markup totals, status and process-job link. Every member is an automatic property, so
 * nothing here computes or checks these values.
 */
#region Using
using System;
#endregion

namespace Palladium.Entities.AccountsPayable
{
    public class PurchasesReorderSaveDocSetEntity
    {
        public string OrdDocID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string UserName { get; set; }
        public string ShipTo { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// DiscPerc and DiscAmt are stored independently, so a percentage of 10 with a subtotal of
        /// 200 does not set DiscAmt to 20 here.
        /// </summary>
        public decimal DiscPerc { get; set; }
        public decimal SubTotal { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public string Notes { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsEmailed { get; set; }
        public bool IsCleared { get; set; }
        public string AddInfo { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        /// <summary>
        /// The foreign totals and Exchange are kept beside the home totals without any conversion
        /// between them.
        /// </summary>
        public decimal SubTotalF { get; set; }
        public decimal DiscAmtF { get; set; }
        public decimal VATF { get; set; }
        public decimal TotalF { get; set; }
        public decimal Exchange { get; set; }
        /// <summary>
        /// The nullable Dept separates "no department" (null) from department 0.
        /// </summary>
        public int? Dept { get; set; }
        /// <summary>
        /// The formatted strings are not derived from the decimal totals and must be set
        /// separately.
        /// </summary>
        public string SubFormated { get; set; }
        public string DiscFormatted { get; set; }
        public string VATFormatted { get; set; }
        public string TotFormatted { get; set; }

        public decimal TotalCost { get; set; }
        public decimal TotalMarkup { get; set; }
        public string StatusTypeCode { get; set; }

        public string ProcessJobDocID { get; set; }
        public bool IsFromProcessJob { get; set; }
    }
}
