/*
 * Lists authorisation reason codes, each with a description and an inactive flag, and the tracking
 * rows that cite it.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class tblAuthorizeReason
    {
        public tblAuthorizeReason()
        {
            tblAuthorizeTrackings = new HashSet<tblAuthorizeTracking>();
        }

        /// <summary>
        /// The database assigns lngID on insert, but the key is strAuthReasonCode, which the caller
        /// must supply.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID { get; set; }

        [Key]
        [StringLength(20)]
        public string strAuthReasonCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strAuthReasonDesc { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblAuthorizeTracking> tblAuthorizeTrackings { get; set; }
    }
}
