/*
 * Maps tblReOrderDoc headers, keyed by strOrdDocID. Each header holds dates, ship-to and reference
 * text, local and F-suffixed money totals, preformatted total strings, and discount and status
 * fields. It links to one currency and one customer, and it owns a collection of tblReOrderDocDT
 * lines that the constructor seeds as empty.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblReOrderDoc")]
    public class tblReOrderDoc
    {
        public tblReOrderDoc()
        {
            tblReOrderDocDTs = new HashSet<tblReOrderDocDT>();
        }

        [Key]
        [StringLength(50)]
        public string strOrdDocID { get; set; }

        /// <summary>
        /// None of the three smalldatetime dates is nullable, so each must be set before saving. An
        /// unset DateTime holds year 1, which is below the smalldatetime minimum and fails at the
        /// database.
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
        [StringLength(500)]
        public string strShipTo { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        [Column(TypeName = "money")]
        public decimal decSubTotal { get; set; }

        [Column(TypeName = "money")]
        public decimal decVAT { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }

        [Required]
        public string strNotes { get; set; }

        public bool bitPrinted { get; set; }

        public bool bitEmailed { get; set; }

        public bool bitCleared { get; set; }

        [Required]
        [StringLength(50)]
        public string strAddInfo { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        [Column(TypeName = "money")]
        public decimal decSubTotalF { get; set; }

        [Column(TypeName = "money")]
        public decimal decVATF { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalF { get; set; }

        /// <summary>
        /// This has no money TypeName, so its column type follows the model's default decimal
        /// mapping rather than money.
        /// </summary>
        public decimal decExchange { get; set; }

        public int? intDept { get; set; }

        /// <summary>
        /// All three formatted strings are required, so each needs non-empty text on save. They are
        /// stored apart from the matching decimals, and nothing here keeps the two in step.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strSubFormated { get; set; }

        [Required]
        [StringLength(50)]
        public string strVATFormatted { get; set; }

        [Required]
        [StringLength(50)]
        public string strTotFormatted { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalMarkup { get; set; }

        /// <summary>
        /// Unlike most text fields here, strCustName is optional and accepts null, even though a
        /// tblCustomer navigation property exists.
        /// </summary>
        [StringLength(50)]
        public string strCustName { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAmtF { get; set; }

        [Required]
        [StringLength(50)]
        public string strDiscFormatted { get; set; }

        [StringLength(20)]
        public string strStatusTypeCode { get; set; }

        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }

        public virtual ICollection<tblReOrderDocDT> tblReOrderDocDTs { get; set; }
    }
}
