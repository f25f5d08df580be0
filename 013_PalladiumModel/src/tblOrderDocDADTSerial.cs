/*
 * Maps tblOrderDocDADTSerial rows, each giving a serial number, quantity and unit for one
 * tblOrderDocDADT line named by strOrdDADocID plus intLineNo. Rows are identified by the
 * store-generated lngID, so one line may hold many serial rows.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblOrderDocDADTSerial")]
    public class tblOrderDocDADTSerial
    {
        [Required]
        [StringLength(50)]
        public string strOrdDADocID { get; set; }
    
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
        /// smalldatetime rounds to the minute and spans 1900 to 2079, so a date outside that range
        /// fails on save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }
        public int? intSerialLotType { get; set; }

        public virtual tblOrderDocDADT tblOrderDocDADT { get; set; }
    }
}
