/*
 * Maps a serial or lot entry for an adjustment document line, reached through the strAdjDocID and
 * intLineNo pair, with its quantity, unit, lot type and optional expiry.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvAdjDocDTSerial")]
    public class tblInvAdjDocDTSerial
    {
        [Required]
        [StringLength(50)]
        public string strAdjDocID { get; set; }
        public int intLineNo { get; set; }
        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }
        /// <summary>
        /// SQL Server money keeps four decimal places, so a finer quantity is rounded when it is
        /// stored.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }
        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }
        [Key]
        public long lngID { get; set; }
        public bool bitExpiryDate { get; set; }
        /// <summary>
        /// smalldatetime stores only whole minutes and covers a narrower range than DateTime, so a
        /// value outside that range fails on save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }
        public int? intSerialLotType { get; set; }
        public virtual tblInvAdjDocDT tblInvAdjDocDT { get; set; }
    }
}
