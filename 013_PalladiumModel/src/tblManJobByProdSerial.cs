/*
 * Maps a serial row of tblManJobByProdSerial under a job part line. Its own long ID is the key, so
 * many rows may share one document ID and part number.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManJobByProdSerial")]
    public class tblManJobByProdSerial
    {
        /// <summary>
        /// strJBDocID and strPartNumber have the same lengths as the composite key of
        /// tblManJobByProd.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strJBDocID { get; set; }
    
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }
    
        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }
    
        /// <summary>
        /// [Required] rejects null, and in validation also an empty string, so every row needs a
        /// unit.
        /// </summary>
        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }
    
        [Key]
        public long lngID { get; set; }
    
        public bool bitExpiryDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public Nullable<System.DateTime> dteExpiryDate { get; set; }
    
        public Nullable<int> intSerialLotType { get; set; }

        public virtual tblManJobByProd tblManJobByProd { get; set; }
    }
}
