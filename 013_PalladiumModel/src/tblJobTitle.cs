/*
 * A job title of up to 150 characters with a database-assigned long key, linked to customer and
 * vendor contacts; the constructor starts both collections empty so a new title can take contacts
 * at once.
 */
namespace Palladium.Model {
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public partial class tblJobTitle {
        public tblJobTitle() {
            tblCustomerContacts = new HashSet<tblCustomerContact>();
            tblVendorContacts = new HashSet<tblVendorContact>();
        }

        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(150)]
        public string strJobTitle { get; set; }

        public virtual ICollection<tblCustomerContact> tblCustomerContacts { get; set; }

        public virtual ICollection<tblVendorContact> tblVendorContacts { get; set; }
    }
}
