/*
 * Maps a row of tblManJobTransfer that records a user moving a job from one WC code to another.
 * Its own long ID is the key, so a job can hold many transfers.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManJobTransfer")]
    public class tblManJobTransfer
    {
        [Required]
        [StringLength(50)]
        public string strJBDocID { get; set; }

        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }
    
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
    
        /// <summary>
        /// Both WC codes are required strings of up to 20 characters, the same length as strWCCode
        /// on the job.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strWCCodeFrom { get; set; }
    
        [Required]
        [StringLength(20)]
        public string strWCCodeTo { get; set; }
    
        public int intType { get; set; }
    
        [Key]
        public long lngID { get; set; }

        public virtual tblManJob tblManJob { get; set; }
    }
}
