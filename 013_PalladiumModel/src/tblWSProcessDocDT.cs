/*
 * Maps detail lines of a process document in the tblWSProcessDocDT table. The key is ProcessDocID
 * plus LineNo, in that order, so Find takes the document ID and then the line number, as in
 * Find("PD1", 3), and two lines of one document cannot share a LineNo. Every other field is
 * ordinary data that can be updated in place.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSProcessDocDT")]
    public class tblWSProcessDocDT
    {
        /// <summary>
        /// Column Order values 1 and 2 only set relative position, so starting at 1 rather than 0
        /// does not change the key.
        /// </summary>
        [Key, Column(Order = 1), StringLength(50)]
        public string ProcessDocID { get; set; }

        [Key, Column(Order = 2)]
        public int LineNo { get; set; }

        [StringLength(50)]
        public string PartNumber { get; set; }

        [StringLength(50)]
        public string Location { get; set; }

        [StringLength(500)]
        public string PartDesc { get; set; }

        public decimal QuotedQty { get; set; }

        public decimal JobQty { get; set; }

        [StringLength(15)]
        public string Unit { get; set; }

        public byte ItemType { get; set; }

        [StringLength(2)]
        public string TaxCode { get; set; }

        [StringLength(3)]
        public string Currency { get; set; }

        public bool IsForeign { get; set; }

        public decimal LineDiscPerc { get; set; }

        public decimal LineDiscAmt { get; set; }

        public decimal LineDiscAmtF { get; set; }

        public bool IsDiscountTax { get; set; }

        /// <summary>
        /// Stock quantities and units are held apart from QuotedQty and JobQty, and no conversion
        /// between them happens in this class.
        /// </summary>
        public decimal StockQty { get; set; }

        [StringLength(15)]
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

        public DateTime CreatedDate { get; set; }

        public DateTime UpdatedDate { get; set; }

        [StringLength(50)]
        public string CreatedBy { get; set; }

        [StringLength(50)]
        public string UpdatedBy { get; set; }

        public bool IsDelCost { get; set; }

        public int BillingMethod { get; set; }

        public decimal QtyRemaining { get; set; }

        /// <summary>
        /// TaxObj is stored as an opaque byte array with no size limit set here.
        /// </summary>
        public byte[] TaxObj { get; set; }

        [StringLength(50)]
        public string SalesName { get; set; }

        public string PartExtendedDesc { get; set; }

        public decimal BuyoutCost { get; set; }

        public decimal ItemWeight { get; set; }

        public decimal VolumetricWeight { get; set; }

        /// <summary>
        /// Non-nullable, so a line cannot store a missing TransactionFieldID; tblWSJobTemplateDT
        /// has the same column.
        /// </summary>
        public Guid TransactionFieldID { get; set; }
    }
}
