/*
 * Maps a vendor category keyed by a code of up to 20 characters, the same length as
 * tblVendor.strVendCategory. The constructor starts the vendor and user collections as empty sets,
 * so items can be added at once.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblVendorCat")]
    public class tblVendorCat
    {
        public tblVendorCat()
        {
            this.tblVendors = new HashSet<tblVendor>();
            this.tblUsers = new HashSet<tblUser>();
        }
    
        [Key]
        [StringLength(20)]
        public string strVendCategory { get; set; }
        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }
        public bool bitInactive { get; set; }
    
        public virtual ICollection<tblVendor> tblVendors { get; set; }
        public virtual ICollection<tblUser> tblUsers { get; set; }
    }
}
