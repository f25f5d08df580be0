/*
 * Maps a numbering-convention row in tblInvNumConv, keyed by its name. The row holds four parallel
 * groups of segment settings, each made up of enabled and checked flags, a name, an attribute, a
 * places count, a type and a start value, plus flags for hyphens, inactive and default. Related
 * tblInv rows are reachable through the tblInvs collection. This class does not say how the
 * segments combine into a number.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblInvNumConv")]
    public partial class tblInvNumConv
    {
        /// <summary>
        /// Starts tblInvs as an empty HashSet, so a new convention can have inventory items added
        /// to it straight away.
        /// </summary>
        public tblInvNumConv()
        {
            tblInvs = new HashSet<tblInv>();
        }

        /// <summary>
        /// The key is a caller-supplied string of up to 50 characters, and the database does not
        /// generate it.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strInvNumConv { get; set; }

        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        /// <summary>
        /// Because this property is a byte, it can only hold values from 0 to 255.
        /// </summary>
        public byte intType { get; set; }

        public bool bitAllowHyphens { get; set; }

        public bool bitSeg1Enabled { get; set; }

        public bool bitSeg1Checked { get; set; }

        /// <summary>
        /// Every segment name is Required, including the names of disabled segments, so EF
        /// validation rejects a null or empty name in any of the four groups.
        /// </summary>
        [Required]
        [StringLength(15)]
        public string strSeg1Name { get; set; }

        public int intSeg1Attribute { get; set; }

        public int intSeg1Places { get; set; }

        public int intSeg1Type { get; set; }

        /// <summary>
        /// The StartAt strings have neither a length limit nor Required, so they may be null and
        /// have no maximum length.
        /// </summary>
        public string strSeg1StartAt { get; set; }

        public bool bitSeg2Enabled { get; set; }

        public bool bitSeg2Checked { get; set; }

        [Required]
        [StringLength(15)]
        public string strSeg2Name { get; set; }

        public int intSeg2Attribute { get; set; }

        public int intSeg2Places { get; set; }

        public int intSeg2Type { get; set; }

        public string strSeg2StartAt { get; set; }

        public bool bitSeg3Enabled { get; set; }

        public bool bitSeg3Checked { get; set; }

        [Required]
        [StringLength(15)]
        public string strSeg3Name { get; set; }

        public int intSeg3Attribute { get; set; }

        public int intSeg3Places { get; set; }

        public int intSeg3Type { get; set; }

        public string strSeg3StartAt { get; set; }

        public bool bitSeg4Enabled { get; set; }

        public bool bitSeg4Checked { get; set; }

        [Required]
        [StringLength(15)]
        public string strSeg4Name { get; set; }

        public int intSeg4Attribute { get; set; }

        public int intSeg4Places { get; set; }

        public int intSeg4Type { get; set; }

        public string strSeg4StartAt { get; set; }

        public bool bitInactive { get; set; }

        /// <summary>
        /// Each row stores its own flag, and nothing in this class limits how many conventions can
        /// be marked as default.
        /// </summary>
        public bool bitDefault { get; set; }

        public int intNumberType { get; set; }

        public virtual ICollection<tblInv> tblInvs { get; set; }
    }
}
