/*
 * Entity Framework maps this class to tblInvSerialExt, rows keyed by part number, serial number
 * and location together. Each row holds a money quantity, a status, a document ID, dimension text
 * and an optional bin ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvSerialExt")]
    public class tblInvSerialExt
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(100)]
        public string strSerialNumber { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(10)]
        public string strLocName { get; set; }

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        public int intStatus { get; set; }

        [Required]
        [StringLength(50)]
        public string strDocID { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteUpdatedDate { get; set; }

        public bool bitDimensionExist { get; set; }

        /// <summary>
        /// Required on a string makes the column non-nullable. During Entity Framework validation
        /// on save it also rejects null and, by default, an empty string.
        /// </summary>
        [Required]
        public string strDimension { get; set; }

        public long? lngBinID { get; set; }

        public virtual tblInv tblInv { get; set; }

        public virtual tblInvLoc tblInvLoc { get; set; }
    }
}
