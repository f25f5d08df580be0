/*
 * Maps one row of the tblUtilityPervCashBookCurrency table to an Entity Framework entity: a
 * seven-character account number, two sets of thirteen nullable money balances and an integer key.
 * The class has no behaviour or navigation properties, so any link to another table has to be made
 * by matching values in queries.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// Names the table explicitly, so the mapping does not depend on Entity Framework deriving a
    /// name from the class or the context.
    /// </summary>
    [Table("tblUtilityPervCashBookCurrency")]
    public class tblUtilityPervCashBookCurrency
    {
        /// <summary>
        /// Nullable and not part of the key, so this mapping lets rows share an account number or
        /// have none. StringLength caps it at 7 characters, both for the column size and for
        /// DataAnnotations validation.
        /// </summary>
        [StringLength(7)]
        public string AccNumber { get; set; }

        /// <summary>
        /// Balance01 to Balance13 are thirteen separate columns rather than a child table, so code
        /// that walks them must name each one. Money keeps four decimal places, so 10.123456 loses
        /// its last two digits, and null stays distinct from 0.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? Balance01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance13 { get; set; }

        /// <summary>
        /// LastBalance01 to LastBalance13 pair with Balance01 to Balance13 by their two-digit
        /// suffix.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? LastBalance01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance13 { get; set; }

        /// <summary>
        /// Needs the Key attribute because the name lacks the tbl prefix, so Entity Framework's Id
        /// or ClassNameId convention would not find it. As an int key, Entity Framework by default
        /// expects the database to generate its value on insert.
        /// </summary>
        [Key]
        public int UtilityPervCashBookCurrencyID { get; set; }
    }
}
