/*
 * Maps a cost type keyed by a code of up to 20 characters, with a required description, a required
 * unit of measure and an inactive flag, plus the asset repairs that refer to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblCostType
    {
        /// <summary>
        /// The store generates lngID on insert, but it is not the key; strCode is.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID { get; set; }

        [Key, StringLength(20)]
        public string strCode { get; set; }

        [Required, StringLength(100)]
        public string strDescription { get; set; }

        [Required, StringLength(10)]
        public string strUOM { get; set; }
        public bool bitInactive { get; set; }

        
        public virtual ICollection<tblAssetRepair> tblAssetRepairs { get; set; }

        /// <summary>
        /// Starts the repairs collection empty, so callers can add to it without a null check.
        /// </summary>
        public tblCostType()
        {
            tblAssetRepairs = new HashSet<tblAssetRepair>();
        }
    }
}
