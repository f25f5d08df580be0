/*
 * Maps one row of the tblOrderDocP table for Entity Framework. Data annotations set the key,
 * column types, lengths and required columns. The virtual reference properties let the context
 * load the related creditor, currency, project and request-for-quote header rows.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblOrderDocP")]
    public partial class tblOrderDocP
    {
        /// <summary>
        /// The key is a caller-supplied string of up to 50 characters. No attribute here asks the
        /// database to generate it.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strOrdPDocID { get; set; }

        [Required]
        [StringLength(50)]
        public string strCreditorName { get; set; }

        [StringLength(50)]
        public string strProjNumber { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendDocID { get; set; }

        /// <summary>
        /// smalldatetime holds only 1900-01-01 to 2079-06-06, at minute precision, so a DateTime
        /// left at its default of 0001-01-01 fails when saved.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteRequired { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        [Required]
        [StringLength(50)]
        public string strAddInfo { get; set; }

        public bool bitPrinted { get; set; }

        public bool bitEmailed { get; set; }

        public bool bitCleared { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        public byte intType { get; set; }

        /// <summary>
        /// Optional, unlike strVendDocID, so null is stored as NULL.
        /// </summary>
        [StringLength(50)]
        public string strOrdRFQDocID { get; set; }

        public int? intDept { get; set; }

        [Required]
        [StringLength(50)]
        public string strShipVia { get; set; }

        public virtual tblCreditor tblCreditor { get; set; }

        public virtual tblCurrency tblCurrency { get; set; }

        /// <summary>
        /// Typed tblOrderDocRFQ, just like the property below it, so both reach the same kind of
        /// header row.
        /// </summary>
        public virtual tblOrderDocRFQ tblOrderDoc { get; set; }

        public virtual tblOrderDocRFQ tblOrderDocRFQ { get; set; }

        public virtual tblProject tblProject { get; set; }
    }
}
