/*
 * Holds a contact person stored against a customer name, with job title, phone, address and social
 * fields and an optional picture.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class tblCustomerContact
    {
        [Key]
        public long lngID { get; set; }
        /// <summary>
        /// Every string here uses plain [Required], so each one, including strFacebook, strLinkedIn
        /// and strSkype, must be non-empty to pass validation on save.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string strName { get; set; }
        /// <summary>
        /// strCustName matches tblCustomer's key length, but no navigation to tblCustomer is
        /// declared here, so queries join to the customer by name.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }
        public long intJobTitle { get; set; }
        [Required]
        [StringLength(150)]
        public string strEmail { get; set; }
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
        /// This is the only nullable column and is stored as image, so a contact may have no
        /// picture.
        /// </summary>
        [Column( TypeName="image")]
        public byte[] imgPicture { get; set; }
    
        public virtual tblJobTitle tblJobTitle { get; set; }
    }
}
