/*
 * Lists the vendors a request for quote is sent to, one row per RFQ document ID and line number.
 * Each row holds the vendor's name, description, currency and email, and tblVendor references the
 * vendor row.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblOrderDocRFQVend")]
    public partial class tblOrderDocRFQVend
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strOrdRFQDocID { get; set; }

        /// <summary>
        /// Line numbers come from the caller, not the database.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendName { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendDesc { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        [Required]
        [StringLength(250)]
        public string strEmail { get; set; }

        public virtual tblOrderDocRFQ tblOrderDocRFQ { get; set; }

        public virtual tblVendor tblVendor { get; set; }
    }
}
