/*
 * Stores a remembered text value per field and module; all three columns form the key, so
 * duplicates are rejected, and each byte id ranges from 0 to 255.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblAutoComplete")]
    public class tblAutoComplete
    {
        [Key]
        [Column(Order = 0)]
        public byte intField { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(100)]
        public string strValue { get; set; }

        [Key]
        [Column(Order = 2)]
        public byte intModule { get; set; }
    }
}
