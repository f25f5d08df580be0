/*
 * Maps tblOrderDocDTSerial rows, each recording a serial number, quantity and unit against one
 * tblOrderDocDT line given by strOrdDocID plus intLineNo. The surrogate lngID identifies each row,
 * so a line may carry several.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblOrderDocDTSerial")]
    public class tblOrderDocDTSerial
    {
        [Required]
        [StringLength(50)]
        public string strOrdDocID { get; set; }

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
        /// smalldatetime rounds to the minute and accepts only 1900 to 2079.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }
        public int? intSerialLotType { get; set; }

        public virtual tblOrderDocDT tblOrderDocDT { get; set; }
    }
}
