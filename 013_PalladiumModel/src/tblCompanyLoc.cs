/*
 * Entity Framework entity for a named company location, keyed by a 50-character name. It has the
 * same address columns and length limits as tblCompany, plus an optional country code and a
 * tblCountry navigation.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;

    [Table("tblCompanyLoc")]
    public class tblCompanyLoc
    {
        [Key]
        [StringLength(50)]
        public string strLocName { get; set; }

        [Required]
        [StringLength(100)]
        public string strStreet1 { get; set; }

        /// <summary>
        /// strStreet2 is [Required] without AllowEmptyStrings, so validation rejects an empty
        /// second address line.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strStreet2 { get; set; }

        [Required]
        [StringLength(50)]
        public string strCity { get; set; }

        [Required]
        [StringLength(50)]
        public string strProvince { get; set; }

        [Required]
        [StringLength(20)]
        public string strPostal { get; set; }

        [Required]
        [StringLength(50)]
        public string strCountry { get; set; }

        [StringLength(10)]
        public string strCountryCode { get; set; }

        public virtual tblCountry tblCountry { get; set; }
    }
}
