/*
 * Maps voucher codes, each keyed by its own string code and carrying a description, window, value,
 * retail value and vendor name. Invoice rows that reference a code collect in tblInvs.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblVoucherCode
    {
        public tblVoucherCode()
        {
            this.tblInvs = new HashSet<tblInv>();
        }
    
        /// <summary>
        /// The code itself is the primary key, so it must be unique and at most 50 characters long.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strVoucherCode { get; set; }
        [Required]
        [StringLength(100)]
        public string strDescription { get; set; }
        [Required]
        [StringLength(100)]
        public string strWindow { get; set; }
        [Required]
        [StringLength(50)]
        public string strValue { get; set; }
        [Column(TypeName = "money")]
        public decimal decRetailValue { get; set; }
        [Required]
        [StringLength(50)]
        public string strVendorName { get; set; }
    
        public virtual ICollection<tblInv> tblInvs { get; set; }
    }
}
