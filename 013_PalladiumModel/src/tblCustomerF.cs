/*
 * Stores a file against a customer, with its bytes, size, type, modification time and the user
 * name recorded with it.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblCustomerF")]
    public class tblCustomerF
    {
        /// <summary>
        /// The key is a composite of customer name then file name, and Column(Order) is what lets
        /// EF order the two key parts. A second file with the same name for the same customer
        /// collides with the first.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [StringLength(50)]
        public string strCustName { get; set; }
        [Key]
        [Column(Order=1)]
        [StringLength(400)]
        public string strFileName { get; set; }
        public System.DateTime dteModified { get; set; }
        [Required]
        [StringLength(500)]
        public string strType { get; set; }
        public long intSize { get; set; }
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
        public bool bitEnc { get; set; }
        [Column( TypeName="image")]
        [Required]
        public byte[] imgFile { get; set; }
    
        public virtual tblCustomer tblCustomer { get; set; }
    }
}
