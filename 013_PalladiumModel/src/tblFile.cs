/*
 * Stores a whole file in one row, keyed by its file name of up to 400 characters, along with its
 * type, size, user name, encryption flag and modification time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblFile
    {
        [Key]
        [StringLength(400)]
        public string strFileName { get; set; }
        public DateTime dteModified { get; set; }
        [StringLength(500)]
        [Required]
        public string strType { get; set; }
        public long intSize { get; set; }
        [StringLength(20)]
        [Required]
        public string strUserName { get; set; }
        public bool bitEnc { get; set; }
        /// <summary>
        /// This is stored in a SQL Server image column, and a null body fails validation.
        /// </summary>
        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }
    }
}
