/*
 * Holds one allocation row for a document identified by strBMDocID. It has no navigation
 * properties, so any related rows are found only through the stored codes and numbers. Nearly
 * every amount is a nullable SQL money column with four decimal places, several stored both plain
 * and with a Home suffix, and nothing in the class derives one from the other.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class tblBankManagerAllocation
    {
        /// <summary>
        /// The key spans the document id, allocation id and batch line number, so a document can
        /// repeat with different allocation ids or line numbers, but each triple appears only once.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strBMDocID { get; set; }

        /// <summary>
        /// With option None the database generates neither numeric key part; the caller must set
        /// both before saving.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngAllocationID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngBatchDTLineNo { get; set; }

        [StringLength(50)]
        public string strParentCuVe { get; set; }

        [StringLength(50)]
        public string strCuVe { get; set; }

        [Column(TypeName = "money")]
        public decimal? decReceiptAmount { get; set; }

        /// <summary>
        /// Nullable smalldatetime: null is allowed, and a set value is rounded to the nearest
        /// minute.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteDate { get; set; }

        [Column(TypeName = "money")]
        public decimal? decVarianceHome { get; set; }

        [Column(TypeName = "money")]
        public decimal? decActualPrepayAmountHome { get; set; }

        [Column(TypeName = "money")]
        public decimal? decAcutalAPAmountHome { get; set; }

        /// <summary>
        /// intCustTransID and intCustTransType are nullable, so null stays distinct from 0.
        /// </summary>
        public int? intCustTransID { get; set; }

        [Column(TypeName = "money")]
        public decimal? decDiscountAvailable { get; set; }

        [Column(TypeName = "money")]
        public decimal? decDiscountAvailableHome { get; set; }

        [Column(TypeName = "money")]
        public decimal? decDiscountTaken { get; set; }

        [Column(TypeName = "money")]
        public decimal? decDiscountTakenHome { get; set; }

        public int? intCustTransType { get; set; }

        [Column(TypeName = "money")]
        public decimal? decDueAmountExcl { get; set; }

        [Column(TypeName = "money")]
        public decimal? decDueAmountIncl { get; set; }

        [Column(TypeName = "money")]
        public decimal? decDueAmountHomeIncl { get; set; }

        [Column(TypeName = "money")]
        public decimal? decOriginalAmountIncl { get; set; }

        [Column(TypeName = "money")]
        public decimal? decOriginalAmountHomeIncl { get; set; }

        [Column(TypeName = "money")]
        public decimal? decOriginalAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal? decOriginalAmountExcl { get; set; }

        [Column(TypeName = "money")]
        public decimal? decTax { get; set; }

        [StringLength(50)]
        public string strOrderNumber { get; set; }

        [StringLength(50)]
        public string strDocumentNumber { get; set; }

        [StringLength(50)]
        public string strJournalNumber { get; set; }

        [StringLength(50)]
        public string strReference { get; set; }

        /// <summary>
        /// decReceiptsAmount is a separate column from decReceiptAmount above; code must read and
        /// write the one it means.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? decReceiptsAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal? decWithholdingTax { get; set; }

        [Column(TypeName = "money")]
        public decimal? decPaymentAmtExcl { get; set; }
    }
}
