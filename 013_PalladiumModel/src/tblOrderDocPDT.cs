/*
 * Maps one line of a tblOrderDocP order, keyed by the document id together with a line number. A
 * line holds quantities in a buy unit and a stock unit, prices and tax in two parallel amount
 * sets, a stored tax object and free-text fields. Project and serial rows attach to the line
 * through the same two key values, and the line also points to its stock item, location and
 * currency.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblOrderDocPDT")]
    public partial class tblOrderDocPDT
    {
        /// <summary>
        /// Empty sets let a new line take project and serial rows without null checks.
        /// </summary>
        public tblOrderDocPDT()
        {
            tblOrderDocPDTPrjs = new HashSet<tblOrderDocPDTPrj>();
            tblOrderDocPDTSerials = new HashSet<tblOrderDocPDTSerial>();
        }

        /// <summary>
        /// Column(Order) fixes the key order as (strOrdPDocID, intLineNo), which EF uses for
        /// lookups by key, e.g. Find("PO1", 3) passes the document id first and the line number
        /// second.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strOrdPDocID { get; set; }

        /// <summary>
        /// With DatabaseGeneratedOption.None the database assigns nothing, so the caller must pick
        /// a number unique within its document; two lines with the same pair clash as duplicate
        /// keys.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Required]
        [StringLength(10)]
        public string strLocation { get; set; }

        [Required]
        [StringLength(500)]
        public string strPartDesc { get; set; }

        /// <summary>
        /// The remaining quantities sit beside the ordered ones, but nothing in this class lowers
        /// them, so they change only when other code sets them.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decBuyQty { get; set; }

        [Column(TypeName = "money")]
        public decimal decBuyQtyRemain { get; set; }

        [Required]
        [StringLength(15)]
        public string strBuyUnit { get; set; }

        /// <summary>
        /// Stock quantities are kept beside the buy quantities, and the class does no unit
        /// conversion between strBuyUnit and strStockUnit.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decStockQty { get; set; }

        [Column(TypeName = "money")]
        public decimal decStockQtyRemain { get; set; }

        [Required]
        [StringLength(15)]
        public string strStockUnit { get; set; }

        public byte intType { get; set; }

        [Column(TypeName = "money")]
        public decimal decPriceEaExc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotExc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTaxAmt { get; set; }

        [Required]
        [StringLength(2)]
        public string strTaxCode { get; set; }

        [Column(TypeName = "money")]
        public decimal decEaIncTax { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotIncTax { get; set; }

        /// <summary>
        /// An image column holding raw bytes, not Required, so it may be null; this class does not
        /// read or build its contents.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgTaxObj { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        /// <summary>
        /// The F-suffixed amounts mirror the price, total and tax fields above, and none is
        /// computed from another here.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decPriceEaExcF { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotExcF { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTaxAmtF { get; set; }

        [Column(TypeName = "money")]
        public decimal decEaIncTaxF { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotIncTaxF { get; set; }

        [Required]
        [StringLength(100)]
        public string strInvField1 { get; set; }

        [Required]
        [StringLength(100)]
        public string strInvField2 { get; set; }

        [Required]
        [StringLength(100)]
        public string strInvField3 { get; set; }

        [Required]
        [StringLength(100)]
        public string strInvField4 { get; set; }

        [Required]
        [StringLength(100)]
        public string strInvField5 { get; set; }

        [Required]
        [StringLength(100)]
        public string strInvField6 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField1 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField2 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField3 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField4 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField5 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField6 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField7 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField8 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField9 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField10 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField11 { get; set; }

        [Required]
        [StringLength(50)]
        public string strLineField12 { get; set; }

        /// <summary>
        /// The discount percentage and amounts are stored side by side, and nothing here recomputes
        /// one from the other.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decLineDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineDiscAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineDiscAmtF { get; set; }

        public bool bitDiscountTax { get; set; }

        /// <summary>
        /// Optional, with no Required, and it stands beside intSODocItemLineNo, which may also be
        /// null.
        /// </summary>
        [StringLength(50)]
        public string strOrdSODocID { get; set; }

        /// <summary>
        /// Required but unbounded, so it needs non-blank text of any length.
        /// </summary>
        [Required]
        public string strPartExtendedDesc { get; set; }

        [Column(TypeName = "money")]
        public decimal decItemWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decVolumetricWeight { get; set; }

        public Guid? uidTransactionFieldID { get; set; }

        public int? intSODocItemLineNo { get; set; }

        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblInv tblInv { get; set; }

        public virtual tblInvLoc tblInvLoc { get; set; }

        /// <summary>
        /// The line has two parent navigations, tblOrderDoc and tblOrderDocP, both virtual for lazy
        /// loading.
        /// </summary>
        public virtual tblOrderDoc tblOrderDoc { get; set; }

        public virtual tblOrderDocP tblOrderDocP { get; set; }

        public virtual ICollection<tblOrderDocPDTPrj> tblOrderDocPDTPrjs { get; set; }

        public virtual ICollection<tblOrderDocPDTSerial> tblOrderDocPDTSerials { get; set; }
    }
}
