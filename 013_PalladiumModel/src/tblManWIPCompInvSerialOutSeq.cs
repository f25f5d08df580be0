/*
 * Entity Framework 6 entity for table tblManWIPCompInvSerialOutSeq. Each row is flat: it repeats
 * WIP header fields (job, work centre, date, user, type) next to a part, a location, a serial, a
 * quantity and an expiry. It has no navigation to tblManWIP. Its only navigation property points
 * to tblInvExt, and rows are keyed by lngID alone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblManWIPCompInvSerialOutSeq")]
    public class tblManWIPCompInvSerialOutSeq
    {
        [Required]
        [StringLength(50)]
        public string strWIPDocID { get; set; }
        
        [Required]
        [StringLength(50)]
        public string strJBDocID { get; set; }

        [Required]
        [StringLength(20)]
        public string strWCCode { get; set; }

        /// <summary>
        /// smalldatetime keeps whole minutes only, and an unset DateTime.MinValue falls outside its
        /// range.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public int intType { get; set; }
        
        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Required]
        [StringLength(10)]
        public string strLocName { get; set; }

        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        public bool bitExpiryDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public Nullable<System.DateTime> dteExpiryDate { get; set; }

        [Key]
        public long lngID { get; set; }

        public virtual tblInvExt tblInvExt { get; set; }
    }
}
