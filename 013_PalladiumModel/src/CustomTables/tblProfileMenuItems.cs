using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model.CustomTables
{
    /// <summary>
    /// A button on a point of sale screen profile.
    /// </summary>
    [Table("tblProfileMenuItems")]
    public class tblProfileMenuItems
    {
        [Key]
        public int ProfileItemID { get; set; }
    }
}
