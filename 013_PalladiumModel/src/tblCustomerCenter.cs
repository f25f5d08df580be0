/*
 * Links one customer, by name, to one center, by Guid. The row has its own long key rather than a
 * key on the pair.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblCustomerCenter")]
    public class tblCustomerCenter
    {
        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }
        public System.Guid uidCenterID { get; set; }
        [Key]
        public long lngID { get; set; }
    
        public virtual tblCenter tblCenter { get; set; }
        public virtual tblCustomer tblCustomer { get; set; }
    }
}
