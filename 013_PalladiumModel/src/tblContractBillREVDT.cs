/*
 * Maps rows of table tblContractBillREVDT, which carry much the same part, pricing, discount and
 * billing-schedule columns as tblContractBillDT. Each row is identified by the single key lngEntID
 * and has a navigation property to tblContractBillREV.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblContractBillREVDT")]
    public class tblContractBillREVDT
	{
		/// <summary>
		/// lngEntID alone is the key and the database does not generate it, so the caller must
		/// supply a unique value before insert.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public long lngEntID { get; set; }

		/// <summary>
		/// Here strContDocID and intLineNo are ordinary columns, not key parts, so this mapping
		/// lets several rows carry the same document and line pair.
		/// </summary>
		[Required]
        [StringLength(50)]
        public string strContDocID { get; set; }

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

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }

        /// <summary>
        /// Unlike the same column in tblContractBillDT, intType is nullable here, so code reading
        /// it must handle null.
        /// </summary>
        public byte? intType { get; set; }

        /// <summary>
        /// Only one price and one line total are kept here, without the separate Exc, Inc and F
        /// variants of tblContractBillDT. Copying a line between the two classes therefore needs an
        /// explicit choice of which value goes in.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decPrice { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTot { get; set; }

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
		public virtual tblContractBillREV tblContractBillREV { get; set; }
	}
}
