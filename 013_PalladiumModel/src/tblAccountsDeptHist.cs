/*
 * Maps one history row per year, account number and department, with current and prior-year
 * opening and closing money amounts in two parallel sets (plain and F-suffixed), plus flags,
 * linked to its year row in tblAcctHist.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblAccountsDeptHist")]
    public partial class tblAccountsDeptHist
    {
        /// <summary>
        /// The three Column orders fix the composite key sequence: uidYearID, then intGLNumber,
        /// then intDept.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public Guid uidYearID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not produce intDept, so the caller
        /// must set it before saving.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intDept { get; set; }

        [Required]
        [StringLength(20)]
        public string strAcctDept { get; set; }

        [Column(TypeName = "money")]
        public decimal decOpenBalance { get; set; }

        [Column(TypeName = "money")]
        public decimal decBalance { get; set; }
        [Column(TypeName = "money")]
        public decimal decLYOpenBalance { get; set; }

        [Column(TypeName = "money")]
        public decimal decLYEndBalance { get; set; }

        public bool bitBudget { get; set; }

        public bool bitUsed { get; set; }

        public bool bitUsedLY { get; set; }

        [Column(TypeName = "money")]
        public decimal decOpenBalanceF { get; set; }

        [Column(TypeName = "money")]
        public decimal decBalanceF { get; set; }

        [Column(TypeName = "money")]
        public decimal decLYOpenBalanceF { get; set; }

        [Column(TypeName = "money")]
        public decimal decLYEndBalanceF { get; set; }

        public virtual tblAcctHist tblAcctHist { get; set; }
    }
}
