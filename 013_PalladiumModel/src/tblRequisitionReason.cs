/*
 * Maps requisition reasons. A code of up to 20 characters is the key, the description is required,
 * and there is a bitInactive flag; lngID is filled in by the database.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public class tblRequisitionReason
    {
        public tblRequisitionReason()
        {
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID {get; set;}

        [Key]
        [StringLength(20)]
        public string strIRReasonCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strIRReasonDesc { get; set; }

        public bool bitInactive { get; set; }
    }
}
