/*
 * One code in an item segment setup, with a description and a strInvNumConv string, and the
 * inventory items that use it in tblInvs.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblItemSegmentSetup")]
    public partial class tblItemSegmentSetup
    {
        public tblItemSegmentSetup()
        {
            this.tblInvs = new HashSet<tblInv>();
        }
        
        /// <summary>
        /// A single int key with no DatabaseGenerated attribute becomes a database identity;
        /// intSegmentId is a plain column, so many setups can share one segment id.
        /// </summary>
        [Key]
        public int intSegmentSetupID { get; set; }

        public int intSegmentId { get; set; }

        [Required]
        [StringLength(50)]
        public string strCode { get; set; }

        [Required]
        [StringLength(200)]
        public string strDescription { get; set; }

        [Required]
        [StringLength(50)]
        public string strInvNumConv { get; set; }
    
        public virtual ICollection<tblInv> tblInvs { get; set; }
    }
}
