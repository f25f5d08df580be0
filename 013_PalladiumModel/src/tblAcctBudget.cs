/*
 * Holds twelve money amounts for one account, one per period, keyed by account number and linked
 * to tblAccount.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public partial class tblAcctBudget
    {
        /// <summary>
        /// The account number is the whole key, so each number has at most one budget row.
        /// </summary>
        [Key]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// No total column exists; a total across all periods is the sum of decPeriod1 through
        /// decPeriod12, so twelve periods of 100.00 give 1200.00.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decPeriod1 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod2 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod3 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod4 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod5 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod6 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod7 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod8 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod9 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod10 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod11 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod12 { get; set; }

        public virtual tblAccount tblAccount { get; set; }
    }
}
