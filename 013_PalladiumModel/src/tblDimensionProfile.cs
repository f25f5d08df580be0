/*
 * Defines a dimension profile by code, with a description, an auto-invoke flag, a rounding decimal
 * count and an inactive flag; its lines live in tblDimProLines and the serial types that use it in
 * tblInvSerialTypes.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;

    public class tblDimensionProfile
    {
        public tblDimensionProfile()
        {
            tblDimProLines = new HashSet<tblDimProLine>();
            tblInvSerialTypes = new HashSet<tblInvSerialType>();
        }

        [Key]
        [StringLength(40)]
        public string strDimProCode { get; set; }

        [Required]
        [StringLength(200)]
        public string strDescription { get; set; }

        public bool bitAutoInvoke { get; set; }

        /// <summary>
        /// No rounding happens here; the number is only stored.
        /// </summary>
        public int intRoundingDecimals { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblDimProLine> tblDimProLines { get; set; }

        public virtual ICollection<tblInvSerialType> tblInvSerialTypes { get; set; }
    }
}
