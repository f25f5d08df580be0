/*
 * Maps an inventory category keyed by strCategory, with its description, inactive and default
 * flags, minimum-margin settings and three optional account-set codes of up to 10 characters, each
 * with its own tblAccountSet navigation. Items, discount matrices, price-list entries, value-based
 * pricing lines and users are reached from it as collections.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvCat")]
    public class tblInvCat
    {
        /// <summary>
        /// All five collections start as empty HashSets, so callers can add to them at once. The
        /// entity overrides no equality, so membership is by reference.
        /// </summary>
        public tblInvCat()
        {
            tblInvs = new HashSet<tblInv>();
            tblDiscountMatrices = new HashSet<tblDiscountMatrix>();
            tblPricelistsCats = new HashSet<tblPricelistsCat>();
            tblValueBasedPricingDTs = new HashSet<tblValueBasedPricingDT>();
            tblUsers = new HashSet<tblUser>();
        }
        [Key]
        [StringLength(20)]
        public string strCategory { get; set; }
        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }
        public bool bitInactive { get; set; }
        public bool bitDefault { get; set; }
        /// <summary>
        /// No Column type is given, so this decimal takes the default mapping and not the money
        /// type.
        /// </summary>
        public decimal decMinMarginPerc { get; set; }
        public bool bitUseMinMarginPerc { get; set; }
        public int intAlertOnMinMarginPerc { get; set; }
        [StringLength(10)]
        public string strAcctSetInv { get; set; }
        [StringLength(10)]
        public string strAcctSetSvc { get; set; }
        [StringLength(10)]
        public string strAcctSetBO { get; set; }
        public virtual tblAccountSet tblAccountSet { get; set; }
        public virtual tblAccountSet tblAccountSet1 { get; set; }
        public virtual tblAccountSet tblAccountSet2 { get; set; }
        public virtual ICollection<tblInv> tblInvs { get; set; }
        public virtual ICollection<tblDiscountMatrix> tblDiscountMatrices { get; set; }
        public virtual ICollection<tblPricelistsCat> tblPricelistsCats { get; set; }
        public virtual ICollection<tblValueBasedPricingDT> tblValueBasedPricingDTs { get; set; }
        public virtual ICollection<tblUser> tblUsers { get; set; }
    }
}
