/*
 * Maps one row of the tblUtilityPervHistoryHeader table for Entity Framework. Each property is a
 * column, and the attributes set the table name, the text lengths, the money column types and the
 * primary key. Every column except the key is nullable, so a row read back can leave any other
 * field empty. Code that reads a field must check HasValue or null before using it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// The Table attribute fixes the table name, so renaming the class does not change which table
    /// it maps to.
    /// </summary>
    [Table("tblUtilityPervHistoryHeader")]
    public class tblUtilityPervHistoryHeader
    {
        public short? DocumentType { get; set; }

        /// <summary>
        /// StringLength sets the column's maximum length, so a nine-character document number does
        /// not fit this column of 8.
        /// </summary>
        [StringLength(8)]
        public string DocumentNumber { get; set; }

        [StringLength(6)]
        public string CustomerCode { get; set; }

        public DateTime? DocumentDate { get; set; }

        [StringLength(25)]
        public string OrderNumber { get; set; }

        [StringLength(5)]
        public string SalesmanCode { get; set; }

        public byte? UserID { get; set; }

        public byte? ExclIncl { get; set; }

        [StringLength(30)]
        public string Message01 { get; set; }

        [StringLength(30)]
        public string Message02 { get; set; }

        [StringLength(30)]
        public string Message03 { get; set; }

        [StringLength(30)]
        public string DelAddress01 { get; set; }

        [StringLength(30)]
        public string DelAddress02 { get; set; }

        [StringLength(30)]
        public string DelAddress03 { get; set; }

        [StringLength(30)]
        public string DelAddress04 { get; set; }

        [StringLength(30)]
        public string DelAddress05 { get; set; }

        public short? Terms { get; set; }

        public byte? ExtraCosts { get; set; }

        [StringLength(5)]
        public string CostCode { get; set; }

        public short? PPeriod { get; set; }

        public DateTime? ClosingDate { get; set; }

        [StringLength(16)]
        public string Telephone { get; set; }

        [StringLength(16)]
        public string Fax { get; set; }

        [StringLength(16)]
        public string Contact { get; set; }

        public short? CurrencyCode { get; set; }

        /// <summary>
        /// No column type is given here, so unlike the amounts below this is not mapped as money
        /// and follows the model's default decimal mapping.
        /// </summary>
        public decimal? ExchangeRate { get; set; }

        /// <summary>
        /// A money column keeps four decimal places, so 12.345678 is stored and read back as
        /// 12.3457. The same applies to every total below.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? DiscountPercent { get; set; }

        [Column(TypeName = "money")]
        public decimal? Total { get; set; }

        [Column(TypeName = "money")]
        public decimal? FCurrTotal { get; set; }

        [Column(TypeName = "money")]
        public decimal? TotalTax { get; set; }

        [Column(TypeName = "money")]
        public decimal? FCurrTotalTax { get; set; }

        [Column(TypeName = "money")]
        public decimal? TotalCost { get; set; }

        /// <summary>
        /// These single-character text flags compare as strings, unlike the byte? flags such as
        /// Onhold and Paid, which compare as numbers.
        /// </summary>
        [StringLength(1)]
        public string InvDeleted { get; set; }

        [StringLength(1)]
        public string InvPrintStatus { get; set; }

        public byte? Onhold { get; set; }

        [StringLength(1)]
        public string GRNMisc { get; set; }

        public byte? Paid { get; set; }

        [StringLength(10)]
        public string Freight01 { get; set; }

        [StringLength(16)]
        public string Ship { get; set; }

        public byte? IsTMBDoc { get; set; }

        [StringLength(20)]
        public string Spare { get; set; }

        [StringLength(1)]
        public string Exported { get; set; }

        [StringLength(4)]
        public string ExportRef { get; set; }

        public int? ExportNum { get; set; }

        [StringLength(1)]
        public string Emailed { get; set; }

        /// <summary>
        /// This is the primary key and the only non-nullable column. By convention, an int key is
        /// generated by the database on insert, so new rows leave it at 0.
        /// </summary>
        [Key]
        public int UtilityPervHistoryHeaderID { get; set; }
    }
}
