/*
 * Describes one serial type as an Entity Framework entity, mapped through data annotations. It
 * holds a string key, a description, min and max settings, a set of expiry-date integers with one
 * per suffix, and five repeated groups of an enabled flag, a type string and byte start and end
 * positions. No Table attribute is given, so the table name comes from the model's naming rules.
 * Inventory rows that use the type are reached through tblInvs, and a dimension profile through
 * tblDimensionProfile.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblInvSerialType
    {
        /// <summary>
        /// Starts tblInvs as an empty set so code can add inventory rows to a new instance without
        /// a null check.
        /// </summary>
        public tblInvSerialType()
        {
            this.tblInvs = new HashSet<tblInv>();
        }
    
        /// <summary>
        /// The key is a caller-supplied string of at most 20 characters; Entity Framework does not
        /// generate string keys, so two new rows with the same value clash on insert.
        /// </summary>
        [Key]
        [StringLength(20)]
        public string strInvSerialType { get; set; }

        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        public bool bitMethod { get; set; }

        public int intMin { get; set; }

        public int intMax { get; set; }

        public int intFormat { get; set; }

        public bool bitPrintInv { get; set; }

        public bool bitInactive { get; set; }

        public byte intType { get; set; }

        public bool bitTrackExpiryDate { get; set; }

        /// <summary>
        /// One integer per document suffix; intExpiryDateAuthDA further down belongs to the same
        /// set.
        /// </summary>
        public int intExpiryDateAuthGRV { get; set; }

        public int intExpiryDateAuthPI { get; set; }

        public int intExpiryDateAuthDN { get; set; }

        public int intExpiryDateAuthSI { get; set; }

        public int intExpiryDateAuthCN { get; set; }

        public int intExpiryDateAuthAD { get; set; }

        public int intExpiryDateAuthAS { get; set; }

        public int intExpiryDateAuthTR { get; set; }

        public bool bitBCBreakdown { get; set; }

        /// <summary>
        /// Required rejects null and, under default validation, an empty string, so this and each
        /// strBCnType must hold text before saving.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strBCFlag { get; set; }

        public bool bitBC1Enabled { get; set; }

        [Required]
        [StringLength(50)]
        public string strBC1Type { get; set; }

        /// <summary>
        /// Start and end positions are bytes, so each ranges from 0 to 255, and the entity places
        /// no order between start and end; the same pattern repeats for the other four groups.
        /// </summary>
        public byte intBC1StartPos { get; set; }

        public byte intBC1EndPos { get; set; }

        public bool bitBC2Enabled { get; set; }

        [Required]
        [StringLength(50)]
        public string strBC2Type { get; set; }

        public byte intBC2StartPos { get; set; }

        public byte intBC2EndPos { get; set; }

        public bool bitBC3Enabled { get; set; }

        [Required]
        [StringLength(50)]
        public string strBC3Type { get; set; }

        public byte intBC3StartPos { get; set; }

        public byte intBC3EndPos { get; set; }

        public bool bitBC4Enabled { get; set; }

        [Required]
        [StringLength(50)]
        public string strBC4Type { get; set; }

        public byte intBC4StartPos { get; set; }

        public byte intBC4EndPos { get; set; }

        public bool bitBC5Enabled { get; set; }

        [Required]
        [StringLength(50)]
        public string strBC5Type { get; set; }

        public byte intBC5StartPos { get; set; }

        public byte intBC5EndPos { get; set; }

        public int intExpiryDateAuthDA { get; set; }

        public bool bitDimensionExist { get; set; }

        [StringLength(40)]
        public string strDimProCode { get; set; }

        public bool bitDPSingleSN { get; set; }

        public bool bitBCFormat { get; set; }

        public virtual tblDimensionProfile tblDimensionProfile { get; set; }

        public virtual ICollection<tblInv> tblInvs { get; set; }
        /// <summary>
        /// These two have no annotations, so strBuyUnit may be null and has no length limit from
        /// this class.
        /// </summary>
        public bool bitInvSerialType { get; set; }
        public string strBuyUnit { get; set; }
    }
}
