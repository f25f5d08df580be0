/*
 * Maps a contact and address for a project, keyed by a long ID so that a project can hold any
 * number of contacts. Every text field, including the second street line, is required, so
 * validation rejects null or empty values in each one.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblProjectsContact")]
    public class tblProjectsContact
    {
        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }
        [Required]
        [StringLength(50)]
        public string strName { get; set; }
        [Required]
        [StringLength(100)]
        public string strContact { get; set; }
        [Required]
        [StringLength(100)]
        public string strStreet1 { get; set; }
        /// <summary>
        /// Even an unused second street line must hold some non-empty text to pass default
        /// [Required] validation.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strStreet2 { get; set; }
        [Required]
        [StringLength(50)]
        public string strCity { get; set; }
        [Required]
        [StringLength(50)]
        public string strProvince { get; set; }
        [Required]
        [StringLength(20)]
        public string strPostal { get; set; }
        [Required]
        [StringLength(50)]
        public string strPhone { get; set; }
        /// <summary>
        /// The key comes last in the class; property order does not matter for a single-column key,
        /// so no Column Order is needed.
        /// </summary>
        [Key]
        public long lngID { get; set; }
    
        public virtual tblProject tblProject { get; set; }
    }
}
