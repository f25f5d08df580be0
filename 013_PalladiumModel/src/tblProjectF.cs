/*
 * Maps a file attached to a project, keyed by project number and file name, with its bytes in an
 * image column alongside the modified time, type text, size, user name and a bitEnc flag.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblProjectF")]
    public class tblProjectF
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strProjNumber { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(400)]
        public string strFileName { get; set; }
        public System.DateTime dteModified { get; set; }
        [Required]
        [StringLength(500)]
        public string strType { get; set; }
        /// <summary>
        /// The size is a long stored apart from imgFile, and nothing here keeps it equal to
        /// imgFile.Length, so whoever saves the row must set both.
        /// </summary>
        public long intSize { get; set; }
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
        public bool bitEnc { get; set; }
        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }
    
        public virtual tblProject tblProject { get; set; }
    }
}
