/*
 * Lists discounts by customer category and inventory category, linking to both category tables.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    [Table("tblDiscountMatrix")]
    public class tblDiscountMatrix
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string strCustCategory { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strInvCategory { get; set; }

        /// <summary>
        /// The discount is part of the key, so a category pair may hold several discounts, and
        /// Entity Framework will not let an existing row's discount be edited in place.
        /// </summary>
        [Key]
        [Column(Order = 2, TypeName = "money")]
        public decimal decDiscount { get; set; }

        public virtual tblCustomerCat tblCustomerCat { get; set; }

        public virtual tblInvCat tblInvCat { get; set; }
    }
}
