/*
 * Maps table tblMLM to a single boolean key column, so the table can hold at most two rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblMLM")]
    public class tblMLM
    {
        [Key]
        public bool blnMLMOn { get; set; }
    }
}
