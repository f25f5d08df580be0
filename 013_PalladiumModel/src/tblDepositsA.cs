/*
 * Holds the account lines of a deposit: each row posts an amount to a GL account, optionally under
 * a department and in a foreign currency, and belongs to one tblDeposit through strDepDocID.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    [Table("tblDepositsA")]
    public class tblDepositsA
    {
        [Required]
        [StringLength(50)]
        public string strDepDocID { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        /// <summary>
        /// Because lngID alone is the key, one deposit may list the same account on several lines.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        public int? intDept { get; set; }

        [StringLength(6)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        [Column(TypeName = "money")]
        public decimal decExchange { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmountF { get; set; }

        public virtual tblAccount tblAccount { get; set; }

        public virtual tblDepartment tblDepartment { get; set; }

        public virtual tblDeposit tblDeposit { get; set; }
    }
}
