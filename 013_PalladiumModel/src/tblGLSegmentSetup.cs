/*
 * Maps tblGLSegmentSetup rows, each a required code and description under an intSegmentId, with
 * optional flag and number fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblGLSegmentSetup")]
    public class tblGLSegmentSetup
    {
        /// <summary>
        /// EF treats a single int key as a database-generated identity by convention.
        /// </summary>
        [Key]
        public int intSegmentSetupId { get; set; }

        public int intSegmentId { get; set; }

        [Required]
        [StringLength(30)]
        public string strCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strDescription { get; set; }

        public bool? bitIsPrimary { get; set; }

        public int? intAccType { get; set; }

        public int? intAccClass { get; set; }

        public int? intGroupCode { get; set; }
    }
}
