/*
 * Holds one saved revision of a workshop document as settable properties on top of BaseEntity,
 * with no logic: header details, totals in base and foreign form, formatted text copies, audit
 * fields and delivery values.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// A revision of a workshop document, a row of tblWSProcessDocREV.
    /// </summary>
    public class ProcessDocREVEntity : BaseEntity
    {
        public long EntID { get; set; }
        public int Module { get; set; }
        public string ProcessDocID { get; set; }
        public string ServiceableItemCode { get; set; }
        public string JobTemplateCode { get; set; }
        public string OwnerCode { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerDetails { get; set; }
        /// <summary>
        /// The DateTime members are not nullable, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime SystemDate { get; set; }
        public DateTime DocumentDate { get; set; }
        public DateTime RequiredDate { get; set; }
        public string ReferenceNumber { get; set; }
        public string AddInfo { get; set; }
        public string Technician { get; set; }
        public string SalesName { get; set; }
        public int Dept { get; set; }
        public int DocType { get; set; }
        /// <summary>
        /// Each cost total comes in a base form and an F form; the class converts neither, so both
        /// must be filled, and Exchange is not applied to them here.
        /// </summary>
        public decimal InventoryTotal { get; set; }
        public decimal LabourTotal { get; set; }
        public decimal BuyOutsTotal { get; set; }
        public decimal RecoveryTotal { get; set; }
        public decimal InventoryTotalF { get; set; }
        public decimal LabourTotalF { get; set; }
        public decimal BuyOutsTotalF { get; set; }
        public decimal RecoveryTotalF { get; set; }
        public string Term { get; set; }
        /// <summary>
        /// SubTotal, VAT and Total are stored, not computed, so nothing here keeps Total equal to
        /// SubTotal plus VAT; the same holds for the F forms.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public bool IsForeign { get; set; }
        public decimal SubTotalF { get; set; }
        public decimal VATF { get; set; }
        public decimal TotalF { get; set; }
        public bool IsFromQuote { get; set; }
        public string QuoteDocID { get; set; }
        public string Notes { get; set; }
        public bool Printed { get; set; }
        public bool Emailed { get; set; }
        public bool Cleared { get; set; }
        public string Currency { get; set; }
        public decimal DiscPerc { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal DiscAmtF { get; set; }
        public int RevisionNumber { get; set; }
        public decimal Exchange { get; set; }
        /// <summary>
        /// The formatted strings are separate copies; changing SubTotal, VAT, Total or the discount
        /// does not update them, so they must be set again after any change.
        /// </summary>
        public string SubFormated { get; set; }
        public string VATFormatted { get; set; }
        public string TotFormatted { get; set; }
        public string DiscFormatted { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }
        public string SOReasonCode { get; set; }
        public string DelMethodCode { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalVolWeight { get; set; }
        /// <summary>
        /// DeliveryCost follows the same base and F pattern, with DeliveryCostFormatted as its text
        /// copy set apart from it.
        /// </summary>
        public decimal DeliveryCost { get; set; }
        public decimal DeliveryCostF { get; set; }
        public string DeliveryCostFormatted { get; set; }
        public string StatusTypeCode { get; set; }
    }
}
