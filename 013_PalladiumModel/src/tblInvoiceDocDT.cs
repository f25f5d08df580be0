/*
 * Entity Framework code-first mapping of one invoice line in tblInvoiceDocDT, keyed by document ID
 * plus line number. Quantities, prices, tax, discount, cost and weight figures are SQL money
 * columns. The F-suffixed amounts sit beside their base amounts together with bitIsForeign and
 * strCurrency. Four virtual references reach the currency, inventory item, location and parent
 * invoice. Three child collections hold project, serial and voucher rows, which carry this line's
 * strInvDocID and intLineNo values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    /// <summary>
    /// The Table attribute fixes the table name, so EF's pluralizing convention is not applied to
    /// this entity.
    /// </summary>
    [Table("tblInvoiceDocDT")]
    public class tblInvoiceDocDT
    {
        /// <summary>
        /// Each child collection starts as an empty HashSet, so code can add project, serial or
        /// voucher rows to a new line without a null check.
        /// </summary>
        public tblInvoiceDocDT()
        {
            tblInvoiceDocDTPrjs = new HashSet<tblInvoiceDocDTPrj>();
            tblInvoiceDocDTSerials = new HashSet<tblInvoiceDocDTSerial>();
            tblInvoiceDocDTVouchers = new HashSet<tblInvoiceDocDTVoucher>();
        }

        /// <summary>
        /// First part of the composite key. EF needs a Column Order on every part when a key spans
        /// several properties, and this one comes before intLineNo.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        /// <summary>
        /// A Required string must be non-null, and by RequiredAttribute's default it must also be
        /// non-empty for EF validation to pass. StringLength also sizes the nvarchar column.
        /// </summary>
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
        /// SQL money keeps only four decimal places, so any further fractional digits of a quantity
        /// are not kept.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }

        /// <summary>
        /// A byte maps to SQL tinyint, which limits intType to 0 through 255.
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
        /// Binary data in a SQL image column. Nothing in this class reads or builds its contents.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgTaxObj { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        /// <summary>
        /// The F-suffixed amounts are independent properties. Nothing here derives them from the
        /// base amounts or from bitIsForeign, so code that changes one set must update the other
        /// itself.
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

        /// <summary>
        /// The six invoice fields (100 characters) and twelve line fields (50 characters) are all
        /// Required, so the line fails validation while any of them is null.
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

        public bool bitDiscountTax { get; set; }

        [Column(TypeName = "money")]
        public decimal decStockQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strStockUnit { get; set; }

        [Column(TypeName = "money")]
        public decimal decStandardCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decLastPPUnit { get; set; }

        /// <summary>
        /// Unlike most strings here, it has no Required attribute, so null is accepted.
        /// </summary>
        [StringLength(50)]
        public string strSalesName { get; set; }

        [Column(TypeName = "money")]
        public decimal decCOGS { get; set; }

        [Column(TypeName = "money")]
        public decimal decSOQty { get; set; }

        [Column(TypeName = "money")]
        public decimal decSOQtyRemain { get; set; }

        /// <summary>
        /// Required but without a StringLength, so it maps to nvarchar(max) rather than a sized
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
        /// These nullable Guids may stay null. The non-nullable ints and bools nearby default to 0
        /// and false when left unset.
        /// </summary>
        public Guid? uidTransactionFieldID { get; set; }

        public Guid? uidContainerItem { get; set; }

        [Column(TypeName = "money")]
        public decimal decUsedQty { get; set; }

        public bool bitFrom { get; set; }

        /// <summary>
        /// These document numbers have no StringLength, so they map to nvarchar(max) and are
        /// optional. Their paired line numbers default to 0.
        /// </summary>
        public string strOrdDADocID { get; set; }

        public int intDALineNo { get; set; }

        public bool bitFromGRV { get; set; }

        public string strGRVDocNum { get; set; }

        public int intGRVLineNo { get; set; }

        /// <summary>
        /// Virtual references let EF's lazy-loading proxies fetch the related row on first access,
        /// while the context is still open.
        /// </summary>
        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblInv tblInv { get; set; }

        public virtual tblInvLoc tblInvLoc { get; set; }

        public virtual tblInvoiceDoc tblInvoiceDoc { get; set; }

        public virtual ICollection<tblInvoiceDocDTPrj> tblInvoiceDocDTPrjs { get; set; }

        public virtual ICollection<tblInvoiceDocDTSerial> tblInvoiceDocDTSerials { get; set; }

        public virtual ICollection<tblInvoiceDocDTVoucher> tblInvoiceDocDTVouchers { get; set; }
    }
}
