using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// An account set from the converted system that has no match yet, with its ledger accounts.
    /// </summary>
    [Table("tblUtilityAccountSetsUnassigned")]
    public class tblUtilityAccountSetsUnassigned
    {
        [Key]
        [StringLength(40)]
        public string strAcctSet { get; set; }

        [StringLength(200)]
        public string strDesc { get; set; }

        [StringLength(60)]
        public string intGLRevenue { get; set; }

        [StringLength(60)]
        public string intGLExpCOGS { get; set; }

        [StringLength(60)]
        public string intGLVariance { get; set; }
    }
}
