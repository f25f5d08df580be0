/*
 * Records one serial number entry for a part, keyed by a long ID, with the user, time, quantity,
 * location, an optional bin and an optional expiry date, and links to inventory and inventory
 * location entities.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblSerialNumberTracking")]
    public class tblSerialNumberTracking
    {
        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteUpdatedDate { get; set; }

        /// <summary>
        /// Byte columns, so the type and status codes each range from 0 to 255.
        /// </summary>
        public byte intType { get; set; }

        [StringLength(50)]
        public string strDocID { get; set; }

        public int intLineNo { get; set; }

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [StringLength(10)]
        public string strLocation { get; set; }

        public byte intStatus { get; set; }

        /// <summary>
        /// The flag and the nullable date are separate columns, so nothing here forces a date to
        /// exist when the flag is set.
        /// </summary>
        public bool bitExpiryDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }

        public long? lngBinID { get; set; }

        public virtual tblInv tblInv { get; set; }

        public virtual tblInvLoc tblInvLoc { get; set; }
    }
}
