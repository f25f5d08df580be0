/*
 * Maps tblVersion rows, each holding version numbers, a year, a software version string, a
 * database Guid and a server-running flag.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblVersion")]
    public class tblVersion
    {
        /// <summary>
        /// The application assigns this key; the database does not generate it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intVersion { get; set; }
        public int intOrigVersion { get; set; }
        public int intYear { get; set; }
        [Required]
        [StringLength(50)]
        public string strSoftVersion { get; set; }
        public int intDBVersion { get; set; }
        public System.Guid uidDBGuid { get; set; }
        public int intRSTVersion { get; set; }
        public bool bitServerRunning { get; set; }
    }
}
