/*
 * Maps tblEvent rows with a long key and a required customer name of up to 50 characters.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// An event recorded against a customer.
    /// </summary>
    [Table("tblEvent")]
    public class tblEvent
    {
        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }

        /// <summary>
        /// Virtual, so Entity Framework can load it lazily.
        /// </summary>
        public virtual tblCustomer tblCustomer { get; set; }
    }
}
