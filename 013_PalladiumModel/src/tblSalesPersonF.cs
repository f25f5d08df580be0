/*
 * Stores files belonging to a sales person as binary content in the row. The sales name and file
 * name together form the key, so one sales person cannot hold two files with the same name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblSalesPersonF")]
    public class tblSalesPersonF
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strSalesName { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(400)]
        public string strFileName { get; set; }

        public DateTime dteModified { get; set; }

        [Required]
        [StringLength(500)]
        public string strType { get; set; }

        /// <summary>
        /// A long size can record lengths beyond the int range.
        /// </summary>
        public long intSize { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public bool bitEnc { get; set; }

        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }

        public virtual tblSalesPerson tblSalesPerson { get; set; }
    }
}
