/*
 * Holds one vendor contact person: a name, a job title number, phone and address details, social
 * handles and an optional picture. Its strVendName matches the 50-character length of tblVendor's
 * key, and its only navigation property leads to the job title.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class tblVendorContact
    {
        /// <summary>
        /// A single 64-bit numeric key, which Entity Framework by convention treats as generated by
        /// the database.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(200)]
        public string strName { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendName { get; set; }

        /// <summary>
        /// The type is a non-nullable long, so every contact carries a job title number, which is 0
        /// if none is set.
        /// </summary>
        public long intJobTitle { get; set; }

        [Required]
        [StringLength(150)]
        public string strEmail { get; set; }

        /// <summary>
        /// Phone, fax and cell numbers are limited to 20 characters here, against 50 on the vendor
        /// itself.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strTel { get; set; }

        [Required]
        [StringLength(20)]
        public string strFax { get; set; }

        [Required]
        [StringLength(20)]
        public string strCell { get; set; }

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
        public string strNotes { get; set; }

        [Required]
        [StringLength(50)]
        public string strFacebook { get; set; }

        [Required]
        [StringLength(50)]
        public string strLinkedIn { get; set; }

        [Required]
        [StringLength(50)]
        public string strSkype { get; set; }

        /// <summary>
        /// Apart from the two numbers, this is the only member without Required, so a contact may
        /// have no picture.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgPicture { get; set; }

        public virtual tblJobTitle tblJobTitle { get; set; }
    }
}
