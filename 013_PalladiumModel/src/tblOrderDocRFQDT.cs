/*
 * One item line of a request for quote, keyed by RFQ document ID and line number. It carries
 * quantity, quoted vendor, currency, price, discount and total for that line.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblOrderDocRFQDT")]
    public partial class tblOrderDocRFQDT
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strOrdRFQDocID { get; set; }

        /// <summary>
        /// The caller assigns the number, and the database generates nothing. Two lines of one RFQ
        /// both left at 0 collide on the key.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Required]
        [StringLength(500)]
        public string strPartDesc { get; set; }

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        /// <summary>
        /// Stored as a byte, so only values from 0 to 255 fit.
        /// </summary>
        public byte intType { get; set; }

        [StringLength(50)]
        public string strVendName { get; set; }

        public bool bitApproved { get; set; }

        /// <summary>
        /// Not Required, unlike most currency columns here, so a line may carry a null currency
        /// code.
        /// </summary>
        [StringLength(3)]
        public string strCurrency { get; set; }

        [Column(TypeName = "money")]
        public decimal decLinePriceEa { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineDiscAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotAmt { get; set; }

        [Required]
        public string strPartExtendedDesc { get; set; }

        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblOrderDocRFQ tblOrderDocRFQ { get; set; }
    }
}
