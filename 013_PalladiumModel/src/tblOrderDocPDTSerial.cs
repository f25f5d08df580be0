/*
 * Maps one serial entry recorded against an order line, with a quantity in its own unit and an
 * optional expiry date.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblOrderDocPDTSerial")]
    public partial class tblOrderDocPDTSerial
    {
        /// <summary>
        /// strOrdPDocID and intLineNo match the key of the owning tblOrderDocPDT line, while lngID
        /// alone identifies this row.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strOrdPDocID { get; set; }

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

        /// <summary>
        /// The flag and the date are stored independently, so the class lets the date stay null
        /// even when bitExpiryDate is set.
        /// </summary>
        public bool bitExpiryDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }

        public int? intSerialLotType { get; set; }

        public virtual tblOrderDocPDT tblOrderDocPDT { get; set; }
    }
}
