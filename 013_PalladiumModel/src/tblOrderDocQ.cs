/*
 * Maps one tblOrderDocQ row to an order document keyed by the string strOrdDocID. The entity holds
 * dates, sold-to and ship-to text, totals in base and foreign amounts, approval state and
 * free-form fields. Navigation properties link it to lookup rows such as currency, customer and
 * terms, and to four child collections. The constructor fills those collections so children can be
 * added before the first save, and Entity Framework can override the virtual members to load
 * related rows lazily.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;


    [Table("tblOrderDocQ")]
    public class tblOrderDocQ
    {
        /// <summary>
        /// Starts each child collection as an empty HashSet, so Add works on a new, unsaved entity
        /// without a null check. The set also ignores a second add of the same object.
        /// </summary>
        public tblOrderDocQ()
        {
            tblOrderDocDAs = new HashSet<tblOrderDocDA>();
            tblOrderDocPs = new HashSet<tblOrderDocP>();
            tblOrderDocPGs = new HashSet<tblOrderDocPG>();
            tblOrderDocQDTs = new HashSet<tblOrderDocQDT>();
        }

        /// <summary>
        /// The key is text rather than generated, so each document ID must be assigned, unique and
        /// at most 50 characters before insert.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strOrdDocID { get; set; }

        /// <summary>
        /// smalldatetime keeps only minute precision and a narrower range than DateTime, so seconds
        /// are rounded and a default DateTime of year 1 fails on save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteRequired { get; set; }

        /// <summary>
        /// [Required] on a string also rejects empty text by default, so each such field needs
        /// non-empty content to pass validation.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Required]
        [StringLength(500)]
        public string strSoldTo { get; set; }

        [Required]
        [StringLength(500)]
        public string strShipTo { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        /// <summary>
        /// The subtotal, VAT and total are stored independently, and nothing in this class computes
        /// one from the others.
        /// </summary>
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

        [StringLength(50)]
        public string strSalesName { get; set; }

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
        /// No money type is set, so the exchange rate uses the default decimal mapping, and no
        /// foreign amount is derived from it here.
        /// </summary>
        public decimal decExchange { get; set; }

        [Required]
        [StringLength(50)]
        public string strTerm { get; set; }

        /// <summary>
        /// A nullable department means a document may have none.
        /// </summary>
        public int? intDept { get; set; }

        /// <summary>
        /// Twelve generic text fields follow, each required and capped at 100 characters, so all
        /// twelve must be filled before validation passes.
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
        /// Formatted text is stored beside the amounts, and nothing here keeps the two in step, so
        /// both must be updated together.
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

        public bool bitDeclined { get; set; }

        public bool bitApproved { get; set; }

        /// <summary>
        /// This column is required even though dteApprovedDate is nullable, so an unapproved
        /// document still needs non-empty text here.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strApprovedBy { get; set; }

        /// <summary>
        /// This date has no smalldatetime type, so it maps to the default datetime column.
        /// </summary>
        public DateTime? dteApprovedDate { get; set; }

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

        public int? intRevisionNumber { get; set; }
        /// <summary>
        /// With no length or required attribute, these strings and the byte array map to unbounded
        /// nullable columns by convention.
        /// </summary>
        public string strStoreNumber { get; set; }

        public string strEDI { get; set; }

        public byte[] varDocumentSignature { get; set; }

        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }

        public virtual tblDeliveryMethod tblDeliveryMethod { get; set; }

        public virtual tblDepartment tblDepartment { get; set; }

        public virtual ICollection<tblOrderDocDA> tblOrderDocDAs { get; set; }

        public virtual ICollection<tblOrderDocP> tblOrderDocPs { get; set; }

        public virtual ICollection<tblOrderDocPG> tblOrderDocPGs { get; set; }

        public virtual tblSalesOrderReason tblSalesOrderReason { get; set; }

        public virtual tblSalesPerson tblSalesPerson { get; set; }

        public virtual tblStatusType tblStatusType { get; set; }

        public virtual tblTerm tblTerm { get; set; }

        public virtual ICollection<tblOrderDocQDT> tblOrderDocQDTs { get; set; }
    }
}
