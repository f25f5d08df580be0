/*
 * Defines an asset disposal method by code, with a description, an inactive flag and the assets
 * that use it.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;

    public class tblDisposalMethod
    {
        public tblDisposalMethod()
        {
            tblAssets = new HashSet<tblAsset>();
        }

        /// <summary>
        /// lngID is an identity column filled by the database on insert, yet strCode is the key
        /// that assets relate to.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID { get; set; }

        [Key]
        [StringLength(20)]
        public string strCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strDescription { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblAsset> tblAssets { get; set; }
    }
}
