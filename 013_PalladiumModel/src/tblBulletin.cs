/*
 * Maps tblBulletin, whose only column is the ntext bulletin text and also its key, so changing the
 * text means replacing the row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblBulletin")]
    public partial class tblBulletin
    {
        [Key]
        [Column(TypeName = "ntext")]
        public string nstrBulletin { get; set; }
    }
}
