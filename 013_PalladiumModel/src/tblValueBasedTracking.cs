/*
 * Maps one tracking entry for a value-based code: the user and time of the change, a type number,
 * From/To pairs for category, special value and value, a Guid, and a navigation to the owning
 * tblValueBased.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using Newtonsoft.Json;

namespace Palladium.Model
{
    [Table("tblValueBasedTracking")]
    public partial class tblValueBasedTracking
    {
        /// <summary>
        /// A single long key, which EF's convention treats as an identity, so the database assigns
        /// it on insert.
        /// </summary>
        [Key]
        public long lngTrackID { get; set; }

        [Required]
        [StringLength(20)]
        public string strValueBased { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteUpdatedDate { get; set; }

        /// <summary>
        /// Required with a 20-character limit, so a longer or empty user name fails validation on
        /// save.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public int intType { get; set; }

        [StringLength(20)]
        public string strCategoryFrom { get; set; }

        [StringLength(20)]
        public string strCategoryTo { get; set; }

        /// <summary>
        /// Each From/To amount is a non-nullable money column, kept to four decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decSpecialValueFrom { get; set; }

        [Column(TypeName = "money")]
        public decimal decSpecialValueTo { get; set; }

        [Column(TypeName = "money")]
        public decimal decValueFrom { get; set; }

        [Column(TypeName = "money")]
        public decimal decValueTo { get; set; }

        public Guid uidValueBasedID { get; set; }

        public virtual tblValueBased tblValueBased { get; set; }
    }
}
