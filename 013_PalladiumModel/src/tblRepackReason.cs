/*
 * Maps repackaging reasons: a code key, a required description, an inactive flag and a
 * database-generated number, along with the repack documents linked to each reason.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public class tblRepackReason
    {
        public tblRepackReason()
        {
            // The collection is seeded empty so a new reason can accept documents before EF loads
            // any.
            tblInvRepackDocs = new HashSet<tblInvRepackDoc>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID {get; set;}

        [Key]
        [StringLength(20)]
        public string strRepackagingReasonCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strRepackagingReasonDesc { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblInvRepackDoc> tblInvRepackDocs { get; set; }
    }
}
