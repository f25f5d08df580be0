/*
 * Holds the cheque lines of a deposit, each with a cheque number, description, amount and optional
 * currency details, tied to one tblDeposit by strDepDocID.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    [Table("tblDepositsCK")]
    public class tblDepositsCK
    {
        [Required]
        [StringLength(50)]
        public string strDepDocID { get; set; }

        /// <summary>
        /// Cheque number and description are required, so null or empty text fails validation; with
        /// lngID as the only key, the same cheque number may appear twice.
        /// </summary>
        [Required]
        [StringLength(500)]
        public string strChequeNo { get; set; }

        [Required]
        [StringLength(500)]
        public string strDescription { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [Key]
        public long lngID { get; set; }

        [StringLength(6)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        [Column(TypeName = "money")]
        public decimal decExchange { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmountF { get; set; }

        public virtual tblDeposit tblDeposit { get; set; }
    }
}
