/*
 * Entity Framework 6 entity for table tblManWIPCompOverhead, an overhead line of a WIP document
 * keyed by strWIPDocID plus lngID. It carries an account number, an optional department and
 * center, and amount, posted and post values in money columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblManWIPCompOverhead")]
    public class tblManWIPCompOverhead
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strWIPDocID { get; set; }

        public int intLineNo { get; set; }

        /// <summary>
        /// This is a required string of up to 30 characters despite its int prefix, and an empty
        /// value fails validation.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        public Nullable<int> intDept { get; set; }

        public Nullable<System.Guid> uidCenterID { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostedAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostAmount { get; set; }

        [Key]
        [Column(Order = 1)]
        public long lngID { get; set; }

        [StringLength(50)]
        public string strBOMNumber { get; set; }

        public virtual tblAccount tblAccount { get; set; }
        public virtual tblCenter tblCenter { get; set; }
        public virtual tblManWIP tblManWIP { get; set; }
    }
}
