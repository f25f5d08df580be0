/*
 * Maps the customer category table, keyed by a 20-character category code. Each row holds default
 * money amounts, a tax code and collections of the customers, discount matrix rows and users that
 * belong to it.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblCustomerCat")]
    public class tblCustomerCat
    {
        public tblCustomerCat()
        {
            this.tblCustomers = new HashSet<tblCustomer>();
            this.tblDiscountMatrices = new HashSet<tblDiscountMatrix>();
            this.tblUsers = new HashSet<tblUser>();
        }
    
        [Key]
        [StringLength(20)]
        public string strCustCategory { get; set; }
        /// <summary>
        /// Plain [Required] rejects empty strings as well as null during validation, unlike the
        /// AllowEmptyStrings fields on tblCustomer.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }
        public bool bitInactive { get; set; }
        public bool bitIsHP { get; set; }
        [Column( TypeName="money")]
        public decimal decISDefDep { get; set; }
        [Column( TypeName="money")]
        public decimal decISDefIns { get; set; }
        [Column( TypeName="money")]
        public decimal decISDefFinChrge { get; set; }
        [Required]
        [StringLength(50)]
        public string strInstallSaleFC { get; set; }
        [StringLength(2)]
        public string strInstallSaleTaxCode { get; set; }
        /// <summary>
        /// This is nullable money, so a category may leave this amount unset.
        /// </summary>
        [Column( TypeName="money")]
        public Nullable<decimal> decArrPenalty { get; set; }
    
        public virtual tblTaxCode tblTaxCode { get; set; }
        public virtual ICollection<tblCustomer> tblCustomers { get; set; }
        public virtual ICollection<tblDiscountMatrix> tblDiscountMatrices { get; set; }
        public virtual ICollection<tblUser> tblUsers { get; set; }
    }
}
