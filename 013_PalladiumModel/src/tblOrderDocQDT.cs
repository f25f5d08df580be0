/*
 * One line of an order document, held in tblOrderDocQDT. Its composite key ties it to its header
 * by document ID plus line number. Money columns carry quantity, cost, mark-up, tax, discount and
 * totals in local currency, and the F-suffixed columns carry the foreign-currency amounts. The
 * tblOrderDocQDTPrjs collection links the line to any number of project rows. Virtual navigation
 * properties let Entity Framework load the currency, inventory location and header rows.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblOrderDocQDT")]
    public partial class tblOrderDocQDT
    {
        /// <summary>
        /// Starting with an empty HashSet lets a new line take project rows before it is saved.
        /// Code that reads the collection on an unsaved line sees zero items rather than null.
        /// </summary>
        public tblOrderDocQDT()
        {
            tblOrderDocQDTPrjs = new HashSet<tblOrderDocQDTPrj>();
        }

        /// <summary>
        /// Column Order 0 makes the document ID the first part of the composite key, so Find takes
        /// (strOrdDocID, intLineNo) in that order.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strOrdDocID { get; set; }

        /// <summary>
        /// DatabaseGenerated None means the caller must assign the line number. Two lines of one
        /// document both left at 0 give a duplicate key.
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
        /// The money type keeps four decimal places, so quantities are stored to at most four.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }

        [Column(TypeName = "money")]
        public decimal decCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decMarkUp { get; set; }

        [Column(TypeName = "money")]
        public decimal decPriceEaExc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotExc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTaxAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decPriceEaInc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotInc { get; set; }

        [Required]
        [StringLength(2)]
        public string strTaxCode { get; set; }

        /// <summary>
        /// An optional image column; null is stored as NULL, and no attribute limits its size.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgTaxObj { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        /// <summary>
        /// The F-suffixed columns hold the foreign-currency counterparts of the local amounts
        /// above. Nothing in this class computes one set from the other, so the caller must fill
        /// both.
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

        [Column(TypeName = "money")]
        public decimal decTotalCost { get; set; }

        /// <summary>
        /// All six invoice fields and the twelve line fields below are Required. By the attribute's
        /// default, validation rejects null, empty and whitespace-only strings, so each field needs
        /// real text.
        /// </summary>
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

        [Column(TypeName = "money")]
        public decimal decLineDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineDiscAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineDiscAmtF { get; set; }

        [StringLength(50)]
        public string strVendName { get; set; }

        public bool bitDiscountTax { get; set; }

        [StringLength(50)]
        public string strSalesName { get; set; }

        /// <summary>
        /// Required with no StringLength, so Entity Framework maps it to an unbounded nvarchar(max)
        /// column.
        /// </summary>
        [Required]
        public string strPartExtendedDesc { get; set; }

        [Column(TypeName = "money")]
        public decimal decItemWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decVolumetricWeight { get; set; }

        public bool bitContainerItem { get; set; }

        public bool bitDelCost { get; set; }

        public int intBillingMethod { get; set; }

        /// <summary>
        /// Nullable, so a line may have no GUID, and null is stored as NULL.
        /// </summary>
        public Guid? uidTransactionFieldID { get; set; }

        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblInvLoc tblInvLoc { get; set; }

        public virtual tblOrderDocQ tblOrderDocQ { get; set; }

        public virtual ICollection<tblOrderDocQDTPrj> tblOrderDocQDTPrjs { get; set; }
        
    }
}
