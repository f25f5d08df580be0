/*
 * Maps one mapping rule row, keyed by lngId, that pairs a mapping name with classification values
 * and a priority, and may point at a customer and a vendor.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace Palladium.Model
{
    public partial class tblBankManagerMapping
    {
        /// <summary>
        /// As the only key, a long without DatabaseGeneratedOption.None, it is store-generated
        /// under EF convention, so inserts leave its value to the database.
        /// </summary>
        [Key]
        public long lngId { get; set; }

        [Required]
        [StringLength(200)]
        public string strMappingName { get; set; }

        [Required]
        [StringLength(10)]
        public string strDocumentType { get; set; }

        [Required]
        [StringLength(20)]
        public string strAccountType { get; set; }

        [StringLength(50)]
        public string strCustName { get; set; }

        [StringLength(50)]
        public string strVendName { get; set; }

        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// EF's Required rejects an empty comment as well as null, so a blank comment blocks the
        /// save.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string strComment { get; set; }

        [Required]
        [StringLength(2)]
        public string strTaxCode { get; set; }

        public long lngPriority { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }

        public virtual tblVendor tblVendor { get; set; }
    }
}
