/*
 * Holds twelve prior-year money amounts for one account in the same layout as tblAcctBudget,
 * linked one-to-one to the tblAccountsLY row with the same intGLNumber.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblAcctBudgetsLY")]
    public partial class tblAcctBudgetsLY
    {
        /// <summary>
        /// Key and link share intGLNumber, so there is at most one row per prior-year account.
        /// </summary>
        [Key]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// Each period column uses the money type with four decimal places; amounts are kept per
        /// period only, with no stored total.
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

        public virtual tblAccountsLY tblAccountsLY { get; set; }
    }
}
