/*
 * Maps one serial or lot entry in tblInvIssReqDocDTSerial: a quantity and unit recorded against a
 * document ID, a line number and a serial number, with optional expiry data and navigation to
 * tblInvIssReqDocDT.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblInvIssReqDocDTSerial")]
    public partial class tblInvIssReqDocDTSerial
    {
        [Required]
        [StringLength(50)]
        public string strInvIssReqDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }

        /// <summary>
        /// The SQL Server money type keeps four decimal places, so quantities are stored to that
        /// precision.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }

        /// <summary>
        /// This is the sole long key, so by EF convention the database generates it when the row is
        /// inserted.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        /// <summary>
        /// Nothing in this class ties the flag to dteExpiryDate, so the flag can be true while the
        /// date is null, or false while a date is set.
        /// </summary>
        public bool bitExpiryDate { get; set; }

        /// <summary>
        /// smalldatetime runs from 1900-01-01 to 2079-06-06 and is precise to the minute, so
        /// seconds in a stored value are lost.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }

        public int? intSerialLotType { get; set; }

        public virtual tblInvIssReqDocDT tblInvIssReqDocDT { get; set; }
    }
}
