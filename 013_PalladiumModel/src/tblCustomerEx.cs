namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// A tax the customer is exempt from. Both columns form the key, so each pair appears at most once.
    /// </summary>
    [Table("tblCustomerEx")]
    public class tblCustomerEx
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strCustName { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(10)]
        public string strTaxName { get; set; }
    }
}
