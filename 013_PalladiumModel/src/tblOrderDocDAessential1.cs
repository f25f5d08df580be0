/*
 * Maps one row of the tblOrderDocDA table, keyed by the string strOrdDADocID. Each row holds
 * dates, customer and address text, money totals, twelve text fields and two date fields, flags,
 * links to lookup entities and a collection of tblOrderDocDADT rows. The attributes set column
 * lengths and required values, which Entity Framework checks on save. The Column type names map
 * the dates to smalldatetime and most amounts to money.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblOrderDocDA")]
    public partial class tblOrderDocDA
    {
        public tblOrderDocDA()
        {
            // Starts the child collection as an empty HashSet, so rows can be added to a new
            // instance without a null check.
            this.tblOrderDocDADTs = new HashSet<tblOrderDocDADT>();
        }
    
        /// <summary>
        /// The caller supplies this string key, up to 50 characters, and two rows with the same
        /// value cannot both be saved.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strOrdDADocID { get; set; }
        /// <summary>
        /// Both are nullable, so a row can be stored without either identifier.
        /// </summary>
        public Nullable<long> lngInvTrackID { get; set; }
        public Nullable<long> lngJourID { get; set; }
        /// <summary>
        /// smalldatetime keeps only whole minutes and has a narrower range than DateTime, so a date
        /// left at DateTime.MinValue fails to save; set all three dates first.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteRequired { get; set; }
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }
        [Required]
        [StringLength(500)]
        public string strSoldTo { get; set; }
        [Required]
        [StringLength(500)]
        public string strShipTo { get; set; }
        /// <summary>
        /// The SQL Server money type keeps four decimal places, so any digits beyond that are lost
        /// when the value is saved.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decSubTotal { get; set; }
        [Column(TypeName = "money")]
        public decimal decVAT { get; set; }
        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }
        public bool bitFromSO { get; set; }
        [StringLength(50)]
        public string strOrdDocID { get; set; }
        /// <summary>
        /// Required but with no length limit, so the column is unbounded yet the value must be
        /// given.
        /// </summary>
        [Required]
        public string strNotes { get; set; }
        public bool bitPrinted { get; set; }
        public bool bitEmailed { get; set; }
        public bool bitCleared { get; set; }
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
        /// Unlike the other amounts, this has no money type, so it takes the default decimal
        /// precision of the mapping.
        /// </summary>
        public decimal decExchange { get; set; }
        [Required]
        [StringLength(50)]
        public string strTerm { get; set; }
        public Nullable<int> intDept { get; set; }
        /// <summary>
        /// strField1 to strField12 are all required and capped at 100 characters, unlike the same
        /// fields on tblOrderDoc, which may be null.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strField1 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField2 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField3 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField4 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField5 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField6 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField7 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField8 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField9 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField10 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField11 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField12 { get; set; }
        /// <summary>
        /// These two dates have no smalldatetime type, so they use the default date column, and
        /// they still cannot be null.
        /// </summary>
        public System.DateTime dteField13 { get; set; }
        public System.DateTime dteField14 { get; set; }
        /// <summary>
        /// These formatted strings are stored separately; setting decSubTotal, decVAT, decTotal or
        /// decDiscAmt does not change them, because all are plain auto-properties.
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
        public decimal decDiscPerc { get; set; }
        [Column(TypeName = "money")]
        public decimal decDiscAmt { get; set; }
        [Column(TypeName = "money")]
        public decimal decDiscAmtF { get; set; }
        [Required]
        [StringLength(50)]
        public string strDiscFormatted { get; set; }
        /// <summary>
        /// The optional codes from here on may stay null, but their length limits still apply once
        /// a value is set.
        /// </summary>
        [StringLength(50)]
        public string strOrdFQDocID { get; set; }
        [StringLength(20)]
        public string strStatusTypeCode { get; set; }
        public bool bitBookmark { get; set; }
        [Required]
        [StringLength(50)]
        public string strAddInfo { get; set; }
        [Required]
        [StringLength(50)]
        public string strReference { get; set; }
        [StringLength(50)]
        public string strSalesName { get; set; }
        [Column(TypeName = "money")]
        public decimal decTotalWeight { get; set; }
        [Column(TypeName = "money")]
        public decimal decTotalVolWeight { get; set; }
        [StringLength(20)]
        public string strSOReasonCode { get; set; }
        [Column(TypeName = "money")]
        public decimal decDeliveryCost { get; set; }
        [Column(TypeName = "money")]
        public decimal decDeliveryCostF { get; set; }
        [StringLength(50)]
        public string strDeliveryCostFormatted { get; set; }
        [StringLength(50)]
        public string strDelMethodCode { get; set; }
        public Nullable<int> intRevisionNumber { get; set; }
        /// <summary>
        /// Neither has a StringLength, so both text columns are unbounded and nullable.
        /// </summary>
        public string strStoreNumber { get; set; }
        public string strEDI { get; set; }
    
        /// <summary>
        /// The virtual navigation properties let Entity Framework load related rows lazily through
        /// proxies when lazy loading is enabled.
        /// </summary>
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual tblCustomer tblCustomer { get; set; }
        public virtual tblDeliveryMethod tblDeliveryMethod { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual tblOrderDocQ tblOrderDocQ { get; set; }
        public virtual tblSalesOrderReason tblSalesOrderReason { get; set; }
        public virtual tblSalesPerson tblSalesPerson { get; set; }
        public virtual tblStatusType tblStatusType { get; set; }
        public virtual tblTerm tblTerm { get; set; }
        public virtual ICollection<tblOrderDocDADT> tblOrderDocDADTs { get; set; }
    }
}
