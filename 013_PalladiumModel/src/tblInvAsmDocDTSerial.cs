/*
 * Maps a serial or lot entry for an assembly document line, found through strAsmDocID and
 * intLineNo. The bitComponents flag sits outside that pair, so one line can hold entries with
 * either flag value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvAsmDocDTSerial")]
    public class tblInvAsmDocDTSerial
    {
        [Required]
        [StringLength(50)]
        public string strAsmDocID { get; set; }
        public int intLineNo { get; set; }
        public bool bitComponents { get; set; }
        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }
        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }
        /// <summary>
        /// The key is the surrogate lngID alone, so nothing here stops one serial number from
        /// appearing twice on the same line.
        /// </summary>
        [Key]
        public long lngID { get; set; }
        public bool bitExpiryDate { get; set; }
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }
        public int? intSerialLotType { get; set; }
        public virtual tblInvAsmDocDT tblInvAsmDocDT { get; set; }
    }
}
