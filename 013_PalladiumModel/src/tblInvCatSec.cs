namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Grants a user access to an inventory category. Both columns form the key, so each pair appears at most once.
    /// </summary>
    [Table("tblInvCatSec")]
    public class tblInvCatSec
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string strCategory { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strUserName { get; set; }
    }
}
