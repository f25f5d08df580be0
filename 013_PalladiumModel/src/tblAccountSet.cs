/*
 * Maps one account-set row keyed by a string code of up to 40 characters, with a description,
 * flags, four required account-number strings and an update time, and collections of the inventory
 * categories and extensions that refer to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public partial class tblAccountSet
    {
        /// <summary>
        /// Each collection starts as an empty HashSet, so a new instance can take children without
        /// a null check.
        /// </summary>
        public tblAccountSet()
        {
            tblInvCats = new HashSet<tblInvCat>();
            tblInvCats1 = new HashSet<tblInvCat>();
            tblInvCats2 = new HashSet<tblInvCat>();
            tblInvExts = new HashSet<tblInvExt>();
        }

        [Key]
        [StringLength(40)]
        public string strAcctSet { get; set; }

        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        public bool blnService { get; set; }

        public bool blnInactive { get; set; }

        /// <summary>
        /// Despite the int prefix these are strings of at most 30 characters, and Required rejects
        /// null, empty or whitespace-only text.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string intGLAsset { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLRevenue { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLExpCOGS { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLVariance { get; set; }

        public bool blnBuyout { get; set; }

        public DateTime dteRowUpdated { get; set; }

        public virtual ICollection<tblInvCat> tblInvCats { get; set; }

        /// <summary>
        /// tblInvCats, tblInvCats1 and tblInvCats2 all hold tblInvCat, so that type refers to an
        /// account set through three distinct relationships.
        /// </summary>
        public virtual ICollection<tblInvCat> tblInvCats1 { get; set; }

        public virtual ICollection<tblInvCat> tblInvCats2 { get; set; }

        public virtual ICollection<tblInvExt> tblInvExts { get; set; }
    }
}
