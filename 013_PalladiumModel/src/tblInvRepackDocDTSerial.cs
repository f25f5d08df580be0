/*
 * Entity Framework maps this class to tblInvRepackDocDTSerial, serial rows for a repack document
 * line. Each row has its own long key and is tied to the document by ID and line number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvRepackDocDTSerial")]
    public class tblInvRepackDocDTSerial
    {
        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(50)]
        public string strRepackDocID { get; set; }

        public int intLineNo { get; set; }

        public bool bitOriginalItem { get; set; }

        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }

        public bool bitExpiryDate { get; set; }

        /// <summary>
        /// dteExpiryDate may be null. Stored values keep only minute precision, since the column is
        /// smalldatetime.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }

        public int? intSerialLotType { get; set; }

        public virtual tblInvRepackDoc tblInvRepackDoc { get; set; }
    }
}
