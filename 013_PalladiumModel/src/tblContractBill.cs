/*
 * Entity Framework entity for a contract bill keyed by strContDocID. It holds header text, twelve
 * free-text fields and two date fields, amounts with their formatted strings, discount, currency
 * and exchange figures, price-increase settings, processing counters and delivery cost. Detail
 * lines and split payments hang off it through two collections. Each amount, its F-suffixed
 * counterpart and its formatted string are stored separately, and nothing here derives one from
 * another.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblContractBill")]
    public class tblContractBill
    {
        /// <summary>
        /// Both collections start empty so lines and split payments can be added to a new bill
        /// without null checks.
        /// </summary>
        public tblContractBill()
        {
            tblContractBillDTs = new HashSet<tblContractBillDT>();
            tblContractInvoiceDocSplitPmts = new HashSet<tblContractInvoiceDocSplitPmt>();
        }

        [Key]
        [StringLength(50)]
        public string strContDocID { get; set; }

        /// <summary>
        /// The date type drops the time of day, and null is allowed, so these dates may be left
        /// unset.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? dteSystemDate { get; set; }

        [Column(TypeName = "date")]
        public DateTime? dteJournalDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [StringLength(50)]
        public string strCustName { get; set; }

        [Required]
        [StringLength(500)]
        public string strContractTo { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        /// <summary>
        /// Display names are read by UI and validation messages built on DataAnnotations and do not
        /// change the column.
        /// </summary>
        [Column(TypeName = "money")]
        [Display(Name = "Sub Total")]
        public decimal decSubTotal { get; set; }

        /// <summary>
        /// decTotal is nullable while decSubTotal is not, so code that reads the total must handle
        /// null.
        /// </summary>
        [Column(TypeName = "money")]
        [Display(Name = "Total")]
        public decimal? decTotal { get; set; }

        /// <summary>
        /// The fully qualified name is the same RequiredAttribute used elsewhere. With
        /// AllowEmptyStrings set, an empty note passes validation but null does not.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [Display(Name = "Notes")]
        public string strNotes { get; set; }

        [StringLength(50)]
        [Display(Name = "Order Doc Id")]
        public string strOrdDocID { get; set; }

        public bool bitPrinted { get; set; }

        public bool bitEmailed { get; set; }

        [StringLength(50)]
        public string strSalesName { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strAddInfo { get; set; }

        /// <summary>
        /// Three characters, sized for a three-letter currency code, and validation rejects an
        /// empty value.
        /// </summary>
        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        [Required]
        [StringLength(50)]
        public string strTerm { get; set; }

        /// <summary>
        /// strField1 through strField12 each accept empty text up to 100 characters, but not null.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField1 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField2 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField3 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField4 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField5 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField6 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField7 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField8 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField9 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField10 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField11 { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField12 { get; set; }

        /// <summary>
        /// dtpField13 and dtpField14 are optional dates with no time part.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? dtpField13 { get; set; }

        [Column(TypeName = "date")]
        public DateTime? dtpField14 { get; set; }

        /// <summary>
        /// These are [Required] without AllowEmptyStrings, unlike strVATFormatted, so
        /// strSubFormated and strTotFormatted need non-empty text.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strSubFormated { get; set; }

        [Required]
        [StringLength(50)]
        public string strTotFormatted { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strVATFormatted { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAmtF { get; set; }

        [Required]
        [StringLength(50)]
        public string strDiscFormatted { get; set; }

        /// <summary>
        /// strPaidBy must be non-empty text of at most 20 characters.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strPaidBy { get; set; }

        [StringLength(50)]
        public string strDelMethodCode { get; set; }

        [Required]
        [StringLength(50)]
        public string strContBillType { get; set; }

        /// <summary>
        /// The price-increase settings are stored independently. Nothing here requires
        /// intContractPriceIncrease or dtpIncreaseStartDate to be set when blnAllowAnnualIncrease
        /// is true.
        /// </summary>
        public bool blnAllowAnnualIncrease { get; set; }

        public int? intContractPriceIncrease { get; set; }

        [Column(TypeName = "date")]
        public DateTime? dtpIncreaseStartDate { get; set; }

        public bool bitInactive { get; set; }

        [StringLength(200)]
        public string strShipTo { get; set; }

        [Column(TypeName = "money")]
        public decimal? decVAT { get; set; }

        public bool bitIsForeign { get; set; }

        /// <summary>
        /// With no TypeName, this keeps the provider's default date-time mapping and, unlike the
        /// date columns, keeps the time of day.
        /// </summary>
        public DateTime? dtpLastProcessDate { get; set; }

        public int? intTotalProcessCount { get; set; }

        public int? intRevisionNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decSubTotalF { get; set; }

        [Column(TypeName = "money")]
        public decimal decVATF { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalF { get; set; }

        /// <summary>
        /// decExchange is stored as given, and this class does not apply it to derive any
        /// F-suffixed amount.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decExchange { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalVolWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decDeliveryCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decDeliveryCostF { get; set; }

        [StringLength(50)]
        public string strDeliveryCostFormatted { get; set; }

        [StringLength(50)]
        public string strDepartment { get; set; }

        public virtual ICollection<tblContractBillDT> tblContractBillDTs { get; set; }

        public virtual ICollection<tblContractInvoiceDocSplitPmt> tblContractInvoiceDocSplitPmts { get; set; }
    }
}
