namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// An enquiry column set up for a user.
    /// </summary>
    [Table("tblEnquiryCol")]
    public class tblEnquiryCol
    {
        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public virtual tblUser tblUser { get; set; }
    }
}
