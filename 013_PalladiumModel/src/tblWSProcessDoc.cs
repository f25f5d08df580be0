/*
 * Maps header rows of the tblWSProcessDoc table for Entity Framework. Unlike the all-key classes,
 * only ProcessDocID is the key, so other fields can be updated in place on a tracked entity, and
 * Find takes that one string. Detail lines in tblWSProcessDocDT and rows in tblWSInvoiceDoc refer
 * back by the same ProcessDocID value, but no navigation properties or foreign keys are declared
 * here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSProcessDoc")]
    public class tblWSProcessDoc
    {
        [Key, StringLength(50)]
        public string ProcessDocID { get; set; }

        [StringLength(50)]
        public string ServiceableItemCode { get; set; }

        /// <summary>
        /// Nullable, so a document can exist without a job template; the nullable int and decimal
        /// fields below likewise allow a missing value.
        /// </summary>
        public long? JobTemplateID { get; set; }

        [StringLength(50)]
        public string OwnerCode { get; set; }

        [StringLength(50)]
        public string CustomerCode { get; set; }

        /// <summary>
        /// Required with no StringLength: validation on save rejects a null, empty or
        /// whitespace-only value, and no annotation caps its length.
        /// </summary>
        [Required]
        public string CustomerDetails { get; set; }

        public DateTime SystemDate { get; set; }

        public DateTime DocumentDate { get; set; }

        public DateTime RequiredDate { get; set; }

        [StringLength(50)]
        public string ReferenceNumber { get; set; }

        [StringLength(50)]
        public string AddInfo { get; set; }

        [StringLength(50)]
        public string Technician { get; set; }

        [StringLength(50)]
        public string SalesName { get; set; }

        public int? Dept { get; set; }

        public int DocType { get; set; }

        public decimal InventoryTotal { get; set; }

        public decimal LabourTotal { get; set; }

        public decimal BuyOutsTotal { get; set; }

        public decimal RecoveryTotal { get; set; }

        public decimal InventoryTotalF { get; set; }

        public decimal LabourTotalF { get; set; }

        public decimal BuyOutsTotalF { get; set; }

        public decimal RecoveryTotalF { get; set; }

        [StringLength(50)]
        public string Term { get; set; }

        /// <summary>
        /// SubTotal, VAT and Total are stored side by side; nothing in this class calculates one
        /// from the others.
        /// </summary>
        public decimal SubTotal { get; set; }

        public decimal VAT { get; set; }

        public decimal Total { get; set; }

        public bool IsForeign { get; set; }

        public decimal SubTotalF { get; set; }

        public decimal VATF { get; set; }

        public decimal TotalF { get; set; }

        public bool IsFromQuote { get; set; }

        /// <summary>
        /// No rule here ties QuoteDocID to IsFromQuote; each is stored as given.
        /// </summary>
        [StringLength(50)]
        public string QuoteDocID { get; set; }

        public string Notes { get; set; }

        public bool Printed { get; set; }

        public bool Emailed { get; set; }

        public bool Cleared { get; set; }

        /// <summary>
        /// Currency allows 50 characters here, whereas the detail classes cap it at 3, so a header
        /// value longer than three characters would fail validation if copied to a detail line.
        /// </summary>
        [StringLength(50)]
        public string Currency { get; set; }

        public decimal DiscPerc { get; set; }

        public decimal DiscAmt { get; set; }

        public decimal DiscAmtF { get; set; }

        public int RevisionNumber { get; set; }

        public decimal? Exchange { get; set; }

        /// <summary>
        /// The formatted string columns are stored text, separate from the numeric totals, and
        /// nothing here refreshes them when those numbers change.
        /// </summary>
        [StringLength(50)]
        public string SubFormated { get; set; }

        [StringLength(50)]
        public string VATFormatted { get; set; }

        [StringLength(50)]
        public string TotFormatted { get; set; }

        [StringLength(50)]
        public string DiscFormatted { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime UpdatedDate { get; set; }

        [StringLength(50)]
        public string CreatedBy { get; set; }

        [StringLength(50)]
        public string UpdatedBy { get; set; }

        [StringLength(20)]
        public string SOReasonCode { get; set; }

        [StringLength(50)]
        public string DelMethodCode { get; set; }

        public decimal TotalWeight { get; set; }

        public decimal TotalVolWeight { get; set; }

        public decimal DeliveryCost { get; set; }

        public decimal DeliveryCostF { get; set; }

        [StringLength(50)]
        public string DeliveryCostFormatted { get; set; }

        public int? JobStatusType { get; set; }

        [StringLength(20)]
        public string StatusTypeCode { get; set; }

        [StringLength(50)]
        public string VATNo { get; set; }

        [StringLength(2000)]
        public string ShipTo { get; set; }
    }
}
