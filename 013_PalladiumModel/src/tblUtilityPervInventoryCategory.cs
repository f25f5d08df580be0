/*
 * Maps one category row for Entity Framework: a code of up to 3 characters, a description of up to
 * 30, and an int primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblUtilityPervInventoryCategory")]
    public class tblUtilityPervInventoryCategory
    {
        [StringLength(3)]
        public string ICCode { get; set; }

        [StringLength(30)]
        public string ICDesc { get; set; }

        [Key]
        public int UtilityPervInventoryCategoryID { get; set; }
    }
}
