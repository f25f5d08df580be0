/*
 * Entity Framework entity for a customer location row, pinned to table tblUtilityCustomerLoc by
 * the Table attribute whatever naming conventions the context applies. All eight columns form one
 * composite key led by strCustName and strLocName. strCustName has the same 50-character width as
 * tblUtilityCustomer.strCustName, though no navigation property links the two.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblUtilityCustomerLoc")]
    public class tblUtilityCustomerLoc
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strCustName { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strLocName { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(100)]
        public string strStreet1 { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(100)]
        public string strStreet2 { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(50)]
        public string strCity { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(50)]
        public string strProvince { get; set; }

        [Key]
        [Column(Order = 6)]
        [StringLength(20)]
        public string strPostal { get; set; }

        [Key]
        [Column(Order = 7)]
        [StringLength(5)]
        public string strSalesmanCode { get; set; }
    }
}
