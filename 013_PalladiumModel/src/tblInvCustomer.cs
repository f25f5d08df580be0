/*
 * Maps a customer's own item code and description for a part, linking strPartNumber and
 * strCustName to their item and customer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvCustomer")]
    public class tblInvCustomer
    {
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }
        /// <summary>
        /// The key is the surrogate lngID, so these attributes alone allow several rows for the
        /// same part and customer.
        /// </summary>
        [Key]
        public long lngID { get; set; }
        [StringLength(50)]
        public string strItemCode { get; set; }
        [StringLength(500)]
        public string strItemDesc { get; set; }
        public virtual tblCustomer tblCustomer { get; set; }
        public virtual tblInv tblInv { get; set; }
    }
}
