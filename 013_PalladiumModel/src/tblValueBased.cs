/*
 * Maps a value-based code row with a description and three flags, and exposes its related
 * customers, pricing periods and tracking entries as navigation collections.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Palladium.Model
{
    [Table("tblValueBased")]
    public partial class tblValueBased
    {
        /// <summary>
        /// Starting the three collections as empty HashSets lets code add related entities to a new
        /// instance without a null check.
        /// </summary>
        public tblValueBased()
        {
            tblCustomers = new HashSet<tblCustomer>();
            tblValueBasedPricings = new HashSet<tblValueBasedPricing>();
            tblValueBasedTrackings = new HashSet<tblValueBasedTracking>();
        }

        [Key]
        [StringLength(20)]
        public string strValueBased { get; set; }

        /// <summary>
        /// Required makes EF validation reject a null or empty strDesc on save.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        public bool bitInactive { get; set; }

        public bool bitApplyItem { get; set; }

        public bool bitApplyTax { get; set; }

        public virtual ICollection<tblCustomer> tblCustomers { get; set; }

        public virtual ICollection<tblValueBasedPricing> tblValueBasedPricings { get; set; }

        public virtual ICollection<tblValueBasedTracking> tblValueBasedTrackings { get; set; }
    }
}
