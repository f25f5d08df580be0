/*
 * Maps one row of table tblInvoiceDocPDT for Entity Framework, keyed by the document ID together
 * with a line number. Each row holds the part, its quantity in buy and stock units, prices, tax
 * and discount amounts in two parallel column sets, twelve line text fields and six invoice text
 * fields, plus optional references back to order documents. Virtual navigation properties reach
 * the currency, item, location, header and order rows. Three child collections hold add-cost,
 * project and serial rows that point back to this line.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblInvoiceDocPDT")]
    public class tblInvoiceDocPDT
    {
        /// <summary>
        /// The child collections start as empty HashSets, so a new line can take children before it
        /// is saved without a null check; adding the same object twice keeps one entry.
        /// </summary>
        public tblInvoiceDocPDT()
        {
            this.tblInvoiceDocPDTAddCosts = new HashSet<tblInvoiceDocPDTAddCost>();
            this.tblInvoiceDocPDTPrjs = new HashSet<tblInvoiceDocPDTPrj>();
            this.tblInvoiceDocPDTSerials = new HashSet<tblInvoiceDocPDTSerial>();
        }
    
        /// <summary>
        /// Column Order sets the position of each key part, so Find and key lookups take the
        /// document ID first and the line number second.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strInvPDocID { get; set; }
    
        /// <summary>
        /// With DatabaseGeneratedOption.None the database never assigns this value, so the caller
        /// must give each line a number, and two lines of one document with the same number clash
        /// on save.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }
    
        /// <summary>
        /// Required makes Entity Framework validation reject null and, by default, the empty
        /// string, so every Required string here must be given a non-empty value before saving.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }
    
        [StringLength(10)]
        public string strLocation { get; set; }
    
        [Required]
        [StringLength(500)]
        public string strPartDesc { get; set; }
    
        /// <summary>
        /// The SQL money type keeps four decimal places, so a decimal with more fractional digits
        /// is rounded when stored, as are the other money columns.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decBuyQty { get; set; }
    
        [Required]
        [StringLength(15)]
        public string strBuyUnit { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decStockQty { get; set; }
    
        [Required]
        [StringLength(15)]
        public string strStockUnit { get; set; }
    
        /// <summary>
        /// Stored as a byte, so the value is limited to 0 through 255.
        /// </summary>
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
        /// Holds raw bytes in an image column; nothing in this class reads or builds them.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgTaxObj { get; set; }
    
        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }
    
        public bool bitIsForeign { get; set; }
    
        /// <summary>
        /// The columns ending in F repeat the price, total and tax set above as separately stored
        /// values; nothing in this class keeps the two sets in step.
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
        /// The discount percentage also uses money, so it too is held to four decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decLineDiscPerc { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decLineDiscAmt { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decLineDiscAmtF { get; set; }
    
        public bool bitDiscountTax { get; set; }
    
        [StringLength(50)]
        public string strOrdSODocID { get; set; }
    
        /// <summary>
        /// Without StringLength this maps to an unbounded text column, yet Required still rejects
        /// null and empty text.
        /// </summary>
        [Required]
        public string strPartExtendedDesc { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decItemWeight { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decVolumetricWeight { get; set; }
    
        public bool bitFrom { get; set; }
    
        /// <summary>
        /// Unlike strOrdSODocID this has no length limit and is not Required, so it may be null.
        /// </summary>
        public string strOrdPGDocID { get; set; }

        /// <summary>
        /// A plain int, so it reads 0 when no value is set rather than null.
        /// </summary>
        public int intOrdPGDocItemLineNo { get; set; }

        public Nullable<System.Guid> uidTransactionFieldID { get; set; }
    
        /// <summary>
        /// Being virtual lets Entity Framework supply proxies that load the related row on first
        /// access.
        /// </summary>
        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblInv tblInv { get; set; }
    
        public virtual tblInvLoc tblInvLoc { get; set; }
    
        public virtual tblInvoiceDocP tblInvoiceDocP { get; set; }
    
        public virtual tblOrderDoc tblOrderDoc { get; set; }

        /// <summary>
        /// Each collection holds the child rows whose document ID and line number match this line.
        /// </summary>
        public virtual ICollection<tblInvoiceDocPDTAddCost> tblInvoiceDocPDTAddCosts { get; set; }

        public virtual ICollection<tblInvoiceDocPDTPrj> tblInvoiceDocPDTPrjs { get; set; }

        public virtual ICollection<tblInvoiceDocPDTSerial> tblInvoiceDocPDTSerials { get; set; }
    }
}
