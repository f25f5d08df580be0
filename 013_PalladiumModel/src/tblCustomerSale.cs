/*
 * Links one customer to one sales person by name, keyed by its own long id, so a customer can have
 * several sales people through tblCustomer.tblCustomerSales.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class tblCustomerSale
    {
        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }
        [Required]
        [StringLength(50)]
        public string strSalesName { get; set; }
        [Key]
        public long lngID { get; set; }
    
        public virtual tblCustomer tblCustomer { get; set; }
        public virtual tblSalesPerson tblSalesPerson { get; set; }
    }
}
