/*
 * Maps a tax definition keyed by a 10-character name, holding purchase and sales account codes and
 * a minute-precision update time. Two tblAccount navigations accompany the two account codes. The
 * paired customer and vendor collections mean each of those tables refers to a tax definition
 * through two separate relationships. The constructor starts all six collections empty.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblTaxDef")]
    public partial class tblTaxDef
    {
        public tblTaxDef()
        {
            tblTaxCodeExts = new HashSet<tblTaxCodeExt>();
            tblCustomers = new HashSet<tblCustomer>();
            tblCustomers1 = new HashSet<tblCustomer>();
            tblInvs = new HashSet<tblInv>();
            tblVendors = new HashSet<tblVendor>();
            tblVendors1 = new HashSet<tblVendor>();
        }

        [Key]
        [StringLength(10)]
        public string strTaxName { get; set; }

        /// <summary>
        /// These account codes are required strings of up to 30 characters, not numbers.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string intPurchAcct { get; set; }

        [Required]
        [StringLength(30)]
        public string intSalesAcct { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteRowUpdated { get; set; }

        /// <summary>
        /// Two navigations of the same type, so each maps to its own relationship rather than one
        /// shared link.
        /// </summary>
        public virtual tblAccount tblAccount { get; set; }

        public virtual tblAccount tblAccount1 { get; set; }

        public virtual ICollection<tblTaxCodeExt> tblTaxCodeExts { get; set; }

        public virtual ICollection<tblCustomer> tblCustomers { get; set; }

        public virtual ICollection<tblCustomer> tblCustomers1 { get; set; }

        public virtual ICollection<tblInv> tblInvs { get; set; }

        public virtual ICollection<tblVendor> tblVendors { get; set; }

        public virtual ICollection<tblVendor> tblVendors1 { get; set; }
    }
}
