/*
 * Maps each row of tblOrderDocDT to an Entity Framework 6 entity keyed by strOrdDocID plus
 * intLineNo, with nearly the same columns as tblOrderDocDADT. Its project and serial children in
 * tblOrderDocDTPrj and tblOrderDocDTSerial repeat those two key values and are reached through the
 * two collections. The parent tblOrderDoc, currency, inventory and location rows are virtual
 * navigations.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblOrderDocDT")]
    public class tblOrderDocDT
    {
        /// <summary>
        /// Empty HashSets let callers attach project and serial rows before the line is saved;
        /// reference equality applies, since the child classes do not override Equals.
        /// </summary>
        public tblOrderDocDT()
        {
            tblOrderDocDTPrjs = new HashSet<tblOrderDocDTPrj>();
            tblOrderDocDTSerials = new HashSet<tblOrderDocDTSerial>();
        }
    
        /// <summary>
        /// Column Order fixes the key sequence, so lookups by key pass the document ID before the
        /// line number.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strOrdDocID { get; set; }
    
        /// <summary>
        /// Not store-generated: the caller numbers lines, and a repeated number within one
        /// strOrdDocID collides on the key.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }
    
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }
    
        /// <summary>
        /// Required here, unlike strLocation on tblOrderDocDADT, so a line cannot be saved with a
        /// blank location.
        /// </summary>
        [Required]
        [StringLength(10)]
        public string strLocation { get; set; }
    
        [Required]
        [StringLength(500)]
        public string strPartDesc { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }
    
        /// <summary>
        /// Stored apart from decQty with four money decimals; nothing in this class recomputes it
        /// when decQty changes.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQtyRemaining { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }
    
        /// <summary>
        /// A byte maps to a tinyint column, limiting intType to 0 through 255.
        /// </summary>
        public byte intType { get; set; }
    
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
        /// Optional binary value in the image column type; null is allowed.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgTaxObj { get; set; }
    
        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }
    
        public bool bitIsForeign { get; set; }
    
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
    
        /// <summary>
        /// Each of these eighteen Required fields must be set to non-blank text, so an empty string
        /// or spaces fails validation on save.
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
    
        /// <summary>
        /// Four decimal places apply here too: a percentage of 7.123456 keeps only 7.1234.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decLineDiscPerc { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decLineDiscAmt { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decLineDiscAmtF { get; set; }
    
        public bool bitDiscountTax { get; set; }
    
        /// <summary>
        /// Stock quantity, stock unit and stock remaining sit apart from decQty and strUnit; no
        /// conversion between the two units happens in this class.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decStockQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strStockUnit { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decStockQtyRemain { get; set; }
    
        [StringLength(50)]
        public string strSalesName { get; set; }
    
        /// <summary>
        /// Required with no StringLength, so EF sets no length limit but still rejects null or
        /// blank text.
        /// </summary>
        [Required]
        public string strPartExtendedDesc { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decBuyoutCost { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decItemWeight { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decVolumetricWeight { get; set; }
    
        public bool bitContainerItem { get; set; }
    
        public bool bitDelCost { get; set; }
    
        public int intBillingMethod { get; set; }

        /// <summary>
        /// The two GUIDs accept NULL, and strOrigDocID has neither Required nor StringLength, so it
        /// may be null and is not length-checked.
        /// </summary>
        public Guid? uidTransactionFieldID { get; set; }
        public Guid? uidContainerItem { get; set; }
        public string strOrigDocID { get; set; }

        /// <summary>
        /// Virtual, so EF6 proxies can load the related row lazily on first access.
        /// </summary>
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual tblInv tblInv { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
        public virtual tblOrderDoc tblOrderDoc { get; set; }
        public virtual ICollection<tblOrderDocDTPrj> tblOrderDocDTPrjs { get; set; }
        public virtual ICollection<tblOrderDocDTSerial> tblOrderDocDTSerials { get; set; }
    }
}
