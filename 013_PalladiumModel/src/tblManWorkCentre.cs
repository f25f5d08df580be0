/*
 * Entity Framework 6 entity for table tblManWorkCentre, keyed by a work centre code of up to 20
 * characters. It holds a description, an inactive flag, and the BOM operations, job operations and
 * WIP documents that refer to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblManWorkCentre")]
    public class tblManWorkCentre
    {
        public tblManWorkCentre()
        {
            // Empty sets keep the collections non-null on a new instance.
            this.tblManBOMOps = new HashSet<tblManBOMOp>();
            this.tblManJobOps = new HashSet<tblManJobOp>();
            this.tblManWIPs = new HashSet<tblManWIP>();
        }

        [Key]
        [StringLength(20)]
        public string strWCCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblManBOMOp> tblManBOMOps { get; set; }
        public virtual ICollection<tblManJobOp> tblManJobOps { get; set; }
        public virtual ICollection<tblManWIP> tblManWIPs { get; set; }
    }
}
