namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Grants a user access to an inventory location. Both columns form the key, so each pair appears at most once.
    /// </summary>
    [Table("tblInvLocSec")]
    public class tblInvLocSec
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(10)]
        public string strLocName { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strUserName { get; set; }
    }
}
