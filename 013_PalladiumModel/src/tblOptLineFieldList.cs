/*
 * Maps a row keyed by lngID that holds one strValue; its intModule and strField match the two-part
 * key of the tblOptLineField that the navigation property reaches.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class tblOptLineFieldList
    {
        [Key]
        public int lngID { get; set; }
        public int intModule { get; set; }
        [Required]
        [StringLength(20)]
        public string strField { get; set; }
        [Required]
        [StringLength(100)]
        public string strValue { get; set; }
    
        public virtual tblOptLineField tblOptLineField { get; set; }
    }
}
