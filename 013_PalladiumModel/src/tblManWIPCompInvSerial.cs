/*
 * Entity Framework 6 entity for table tblManWIPCompInvSerial, one serial or lot entry under a WIP
 * inventory line, keyed by its own lngID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblManWIPCompInvSerial")]
    public class tblManWIPCompInvSerial
    {
        /// <summary>
        /// strWIPDocID and lngWIPID match the parent line's two-part key in type.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strWIPDocID { get; set; }

        public long lngWIPID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }

        [Key]
        public long lngID { get; set; }

        public bool bitExpiryDate { get; set; }

        /// <summary>
        /// Nullable, so a row can carry no expiry date while bitExpiryDate is stored separately.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public Nullable<System.DateTime> dteExpiryDate { get; set; }

        public Nullable<int> intSerialLotType { get; set; }

        public virtual tblManWIPCompInv tblManWIPCompInv { get; set; }
    }
}
