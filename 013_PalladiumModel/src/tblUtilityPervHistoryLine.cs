/*
 * Maps one row of a document line table for Entity Framework: item code, quantities, cost and
 * selling prices, foreign currency amounts, tax, discount, link and export fields. Every column
 * except the key is nullable. The class has no Table attribute, so its table name comes from the
 * context's naming conventions and not from this file.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblUtilityPervHistoryLine
    {
        public byte? UserId { get; set; }

        public short? DocumentType { get; set; }

        [StringLength(8)]
        public string DocumentNumber { get; set; }

        [StringLength(15)]
        public string ItemCode { get; set; }

        /// <summary>
        /// This field allows 7 characters, one more than CustomerCode in
        /// tblUtilityPervHistoryHeader, so a value copied from a line into a header must fit in 6.
        /// </summary>
        [StringLength(7)]
        public string CustomerCode { get; set; }

        [StringLength(5)]
        public string SalesmanCode { get; set; }

        public byte? SearchType { get; set; }

        public short? PPeriod { get; set; }

        public DateTime? DDate { get; set; }

        [StringLength(4)]
        public string UnitUsed { get; set; }

        public short? TaxType { get; set; }

        public short? DiscountType { get; set; }

        /// <summary>
        /// This is a short whole number, unlike the money-typed amounts below, so a fractional
        /// percentage such as 12.5 cannot be held here.
        /// </summary>
        public short? DiscountPercentage { get; set; }

        [StringLength(40)]
        public string Description { get; set; }

        [Column(TypeName = "money")]
        public decimal? CostPrice { get; set; }

        /// <summary>
        /// Quantities also use the money type and keep four decimal places, so 2.33333 is stored as
        /// 2.3333.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? Qty { get; set; }

        [Column(TypeName = "money")]
        public decimal? UnitPrice { get; set; }

        [Column(TypeName = "money")]
        public decimal? InclusivePrice { get; set; }

        [Column(TypeName = "money")]
        public decimal? FCurrUnitPrice { get; set; }

        [Column(TypeName = "money")]
        public decimal? FCurrInclPrice { get; set; }

        [Column(TypeName = "money")]
        public decimal? TaxAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal? FCurrTaxAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal? DiscountAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal? FCDiscountAmount { get; set; }

        [StringLength(5)]
        public string CostCode { get; set; }

        /// <summary>
        /// This is text of up to 8 characters, not a date. Inside this class's methods, the simple
        /// name DateTime refers to this string property, so the system type must be written as
        /// System.DateTime in expressions there. The type of DDate is not affected, because type
        /// names do not resolve to properties.
        /// </summary>
        [StringLength(8)]
        public string DateTime { get; set; }

        [StringLength(1)]
        public string WhichUserDef { get; set; }

        public byte? Physical { get; set; }

        public byte? Fixed { get; set; }

        public byte? ShowQty { get; set; }

        public int? LinkNum { get; set; }

        public int? LinkedNum { get; set; }

        [Column(TypeName = "money")]
        public decimal? GRNQty { get; set; }

        public int? LinkID { get; set; }

        [StringLength(3)]
        public string MultiStore { get; set; }

        public byte? IsTMBLine { get; set; }

        public short? LinkDocumentType { get; set; }

        [StringLength(8)]
        public string LinkDocumentNumber { get; set; }

        [StringLength(1)]
        public string Exported { get; set; }

        [StringLength(4)]
        public string ExportRef { get; set; }

        public int? ExportNum { get; set; }

        /// <summary>
        /// QtyLeft, CaseLotQty and CaseLotRatio are money columns as well, so each keeps four
        /// decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? QtyLeft { get; set; }

        [StringLength(15)]
        public string CaseLotCode { get; set; }

        [Column(TypeName = "money")]
        public decimal? CaseLotQty { get; set; }

        [Column(TypeName = "money")]
        public decimal? CaseLotRatio { get; set; }

        public int? CostSyncDone { get; set; }

        /// <summary>
        /// This is the primary key and the only non-nullable column. By convention, an int key is
        /// generated by the database on insert.
        /// </summary>
        [Key]
        public int UtilityPervHistoryLinesID { get; set; }
    }
}
