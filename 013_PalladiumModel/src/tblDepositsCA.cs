/*
 * Holds the cash lines of a deposit, one per denomination, with a count, the denomination as text
 * and as money, the amount and optional currency details, under the tblDeposit named by
 * strDepDocID.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    [Table("tblDepositsCA")]
    public class tblDepositsCA
    {
        [Required]
        [StringLength(50)]
        public string strDepDocID { get; set; }

        public long intCount { get; set; }

        [Required]
        [StringLength(50)]
        public string strDenom { get; set; }

        /// <summary>
        /// decAmount is stored as given; it is not computed here from intCount and decDenom.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [Key]
        public long lngID { get; set; }

        [Column(TypeName = "money")]
        public decimal decDenom { get; set; }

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
