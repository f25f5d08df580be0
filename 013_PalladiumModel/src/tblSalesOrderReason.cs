/*
 * Maps sales order reasons: a code key with a required description, an inactive flag and a
 * database-generated number, plus collections of the linked tblOrderDoc, tblOrderDocDA and
 * tblOrderDocQ rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public class tblSalesOrderReason
    {
        public tblSalesOrderReason()
        {
            // All three collections start empty so related rows can be added to a new reason
            // before it is saved.
            tblOrderDocs = new HashSet<tblOrderDoc>();
            tblOrderDocDAs = new HashSet<tblOrderDocDA>();
            tblOrderDocQs = new HashSet<tblOrderDocQ>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID {get; set;}

        [Key]
        [StringLength(20)]
        public string strSOReasonCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strSOReasonDesc { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblOrderDoc> tblOrderDocs { get; set; }
        public virtual ICollection<tblOrderDocDA> tblOrderDocDAs { get; set; }
        public virtual ICollection<tblOrderDocQ> tblOrderDocQs { get; set; }
    }
}
