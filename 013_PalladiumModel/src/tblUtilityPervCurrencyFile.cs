/*
 * Maps a row of tblUtilityPervCurrencyFile: a currency code and description, two sets of thirteen
 * nullable money rate columns, a variance account and percentage, and three short text settings,
 * all keyed by an integer. There is no behaviour, and Entity Framework fills and saves instances
 * as plain property bags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblUtilityPervCurrencyFile")]
    public class tblUtilityPervCurrencyFile
    {
        /// <summary>
        /// A nullable smallint that is not the key, so this mapping allows duplicates or nulls. The
        /// customer master's CurrencyCode has the same short type.
        /// </summary>
        public short? CurrCode { get; set; }

        [StringLength(20)]
        public string CurrDesc { get; set; }

        /// <summary>
        /// RateThis01 to RateThis13 are stored as money, which keeps only four decimal places, so a
        /// rate of 1.234567 loses its last two digits when saved.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? RateThis01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateThis13 { get; set; }

        /// <summary>
        /// RateLast01 to RateLast13 pair with RateThis01 to RateThis13 by their two-digit suffix.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? RateLast01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? RateLast13 { get; set; }

        /// <summary>
        /// Seven characters, the same length as AccNumber in tblUtilityPervCashBookCurrency. No
        /// navigation property joins the two here.
        /// </summary>
        [StringLength(7)]
        public string VarianceAccount { get; set; }

        /// <summary>
        /// Stored as money, so a percentage such as 2.5 is kept to four decimal places like every
        /// other money column.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? VariancePercentage { get; set; }

        /// <summary>
        /// FieldFormat, EUcode and EntryMethod are limited to 5, 2 and 1 characters. StringLength
        /// sets a maximum length, not a fixed width, so shorter values are not padded.
        /// </summary>
        [StringLength(5)]
        public string FieldFormat { get; set; }

        [StringLength(2)]
        public string EUcode { get; set; }

        [StringLength(1)]
        public string EntryMethod { get; set; }

        /// <summary>
        /// Carries the Key attribute because the name lacks the tbl prefix, so the ClassNameId
        /// convention would not match it.
        /// </summary>
        [Key]
        public int UtilityPervCurrencyFileID { get; set; }
    }
}
