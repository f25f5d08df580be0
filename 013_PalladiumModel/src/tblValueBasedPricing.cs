/*
 * Maps a pricing period for a value-based code: a Guid key, the code it belongs to, start and
 * finish dates, an inactive flag, and its detail rows in tblValueBasedPricingDTs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Palladium.Model
{
    [Table("tblValueBasedPricing")]
    public partial class tblValueBasedPricing
    {
        public tblValueBasedPricing()
        {
            tblValueBasedPricingDTs = new HashSet<tblValueBasedPricingDT>();
        }

        [Key]
        public Guid uidValueBasedID { get; set; }

        /// <summary>
        /// Matches tblValueBased's key in name and length (20); Required keeps it from being null
        /// or empty on save.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strValueBased { get; set; }

        /// <summary>
        /// Both dates are non-nullable smalldatetime, so each is stored to the minute and must be
        /// assigned before saving.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteStartDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteFinishDate { get; set; }

        public bool bitInactive { get; set; }

        public virtual tblValueBased tblValueBased { get; set; }

        public virtual ICollection<tblValueBasedPricingDT> tblValueBasedPricingDTs { get; set; }
    }
}
