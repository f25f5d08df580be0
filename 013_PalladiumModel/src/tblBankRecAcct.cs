/*
 * Maps a bank reconciliation account row keyed by the string intGLNumber. The row holds two
 * required GL strings and links to one account and to its sum and transaction rows.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;

    public partial class tblBankRecAcct
    {
        public tblBankRecAcct()
        {
            // Both collections start as empty HashSets, so code can add child rows to a new
            // instance without first loading them or meeting a null collection.
            tblBankRecSums = new System.Collections.Generic.HashSet<tblBankRecSum>();
            tblBankRecTrans = new System.Collections.Generic.HashSet<tblBankRecTran>();
        }

        [Key]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        [Required]
        [StringLength(30)]
        public string intInterestRev { get; set; }

        [Required]
        [StringLength(30)]
        public string intInterestExp { get; set; }

        /// <summary>
        /// Virtual navigation, so proxies can lazy-load the account when it is first read.
        /// </summary>
        public virtual tblAccount tblAccount { get; set; }

        public virtual System.Collections.Generic.ICollection<tblBankRecSum> tblBankRecSums { get; set; }

        public virtual System.Collections.Generic.ICollection<tblBankRecTran> tblBankRecTrans { get; set; }
    }
}
