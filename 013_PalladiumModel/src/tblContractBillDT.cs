/*
 * Maps one line of a contract bill document to table tblContractBillDT for Entity Framework, keyed
 * by the document ID plus a line number. Besides the part, location, quantity, unit and pricing
 * columns, it holds dates for billing, price increases and termination. Navigation properties link
 * the line to its bill header, currency, inventory item and inventory location.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblContractBillDT")]
    public class tblContractBillDT
	{
        /// <summary>
        /// The key is composite: strContDocID (order 0) and intLineNo (order 1) together identify a
        /// row, so a line number may repeat across documents but not within one document.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strContDocID { get; set; }

        /// <summary>
        /// DatabaseGeneratedOption.None means the database never assigns intLineNo. The caller must
        /// set it before saving, and inserting a pair that already exists with the same
        /// strContDocID fails.
        /// </summary>
        [Key]
		[Column(Order = 1)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int intLineNo { get; set; }

		/// <summary>
		/// Required plus StringLength make EF validation reject null or over-long values before
		/// SaveChanges sends them to the database.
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
        /// Money columns hold four decimal places, so values with more digits after the point don't
        /// round-trip unchanged.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }

        public byte intType { get; set; }

        [Column(TypeName = "money")]
        public decimal decPriceEaExc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotExc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTaxAmt { get; set; }

        [StringLength(50)]
        public string strSalesName { get; set; }

        [Required]
        [StringLength(2)]
        public string strTaxCode { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineDiscAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineDiscAmtF { get; set; }

        public bool bitDiscountTax { get; set; }

        [Required]
        [StringLength(50)]
        public string strContBillType { get; set; }

        public bool blnAllowAnnualIncrease { get; set; }

        public int? intContractPriceIncrease { get; set; }

        public DateTime? dtpIncreaseStartDate { get; set; }

        public DateTime? dtpSetUpDate { get; set; }

        public DateTime? dtpActivationDate { get; set; }

        public DateTime? dtpTerminationDate { get; set; }

        public DateTime? dtpExpirationDate { get; set; }

        public DateTime? dtpBillingSchduleStart { get; set; }

        [StringLength(50)]
        public string strBillingFrequncy { get; set; }

        public DateTime? dtpLastBillDate { get; set; }

        public DateTime? dtpNextBillDate { get; set; }

        [Column(TypeName = "money")]
        public decimal decStockQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strStockUnit { get; set; }

        public DateTime? dtpNextInvoiceDate { get; set; }

        public Guid? uidTransactionFieldID { get; set; }

        [Column(TypeName = "money")]
        public decimal decPriceEaInc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotInc { get; set; }

        /// <summary>
        /// EF reads and writes this column as an opaque byte array stored in a SQL Server image
        /// column.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgTaxObj { get; set; }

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

        public bool bitDelCost { get; set; }

        public int intBillingMethod { get; set; }

        [Column(TypeName = "money")]
        public decimal decBuyoutCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decMass { get; set; }

        [Column(TypeName = "money")]
        public decimal decVolumetricWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decCost { get; set; }

        /// <summary>
        /// The navigation properties are virtual so that EF6 can override them in proxies for lazy
        /// loading when that is enabled. Touching an unloaded one after its context is disposed can
        /// throw.
        /// </summary>
        public virtual tblContractBill tblContractBill { get; set; }

		public virtual tblCurrency tblCurrency { get; set; }

		public virtual tblInv tblInv { get; set; }

		public virtual tblInvLoc tblInvLoc { get; set; }
	}
}
