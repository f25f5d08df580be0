/*
 * Entity Framework entity for the company record, keyed by its name. It holds the postal address,
 * contact details, registration strings, year and period dates, a logo and account fields, plus a
 * navigation to tblCountry. Every [Required] string that does not set AllowEmptyStrings fails
 * DataAnnotations validation when it is null, empty or whitespace. So fields such as strStreet2,
 * strPhone2 and strFax still need some text.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblCompany")]
    public class tblCompany
    {
        [Key]
        [StringLength(50)]
        public string strName { get; set; }

        [Required]
        [StringLength(100)]
        public string strStreet1 { get; set; }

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

        [Required]
        [StringLength(50)]
        public string strPhone1 { get; set; }

        [Required]
        [StringLength(50)]
        public string strPhone2 { get; set; }

        [Required]
        [StringLength(50)]
        public string strFax { get; set; }

        [Required]
        [StringLength(50)]
        public string strEmail { get; set; }

        [Required]
        [StringLength(50)]
        public string strCK { get; set; }

        [Required]
        [StringLength(50)]
        public string strVAT { get; set; }

        /// <summary>
        /// smalldatetime holds only 1900-01-01 through 2079-06-06, to the nearest minute. Each of
        /// these non-nullable dates must be set inside that range before saving, and seconds are
        /// rounded away.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteLYStarted { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteLYEnded { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteYearStarts { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteYearEnds { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteEarliestTran { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dtePeriodClose { get; set; }

        /// <summary>
        /// Unlike the address strings, strCountryCode has no [Required], so it may be null.
        /// </summary>
        [StringLength(10)]
        public string strCountryCode { get; set; }

        /// <summary>
        /// The image column stores the byte array as given, and the property may be null.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgLogo { get; set; }

        [Required]
        [StringLength(50)]
        public string strCoSerial { get; set; }

        [Required]
        [StringLength(50)]
        public string strCloudUsername { get; set; }

        [Required]
        [StringLength(50)]
        public string strCloudPassword { get; set; }

        [StringLength(200)]
        public string strFacebook { get; set; }

        [StringLength(200)]
        public string strLinkedIn { get; set; }

        [StringLength(200)]
        public string strYodleeUser { get; set; }

        public virtual tblCountry tblCountry { get; set; }
    }
}
