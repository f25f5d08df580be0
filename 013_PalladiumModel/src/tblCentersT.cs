/*
 * Entity Framework entity for a template keyed by a 30-character name. It holds a required
 * description, an inactive flag and its tblCentersTDT detail rows.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblCentersT")]
    public class tblCentersT
    {
        public tblCentersT()
        {
            // The set starts empty so detail rows can be added to a new template without a null
            // check.
            tblCentersTDTs = new HashSet<tblCentersTDT>();
        }

        [Key]
        [StringLength(30)]
        public string strTemplate { get; set; }

        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblCentersTDT> tblCentersTDTs { get; set; }
    }
}
