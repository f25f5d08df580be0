using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model.CustomTables
{
    /// <summary>
    /// A point of sale screen profile.
    /// </summary>
    [Table("tblProfileMenu")]
    public class tblProfileMenu
    {
        [Key]
        public int ProfileId { get; set; }
    }
}
