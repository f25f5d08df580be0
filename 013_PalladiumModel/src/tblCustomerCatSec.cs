namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Grants a user access to a customer category. Both columns form the key, so each pair appears at most once.
    /// </summary>
    [Table("tblCustomerCatSec")]
    public class tblCustomerCatSec
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string strCustCategory { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strUserName { get; set; }
    }
}
