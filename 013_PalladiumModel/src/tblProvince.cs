/*
 * Maps tblProvince rows, keyed by a province name of up to 50 characters, with lngID assigned by
 * the database on insert.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblProvince")]
    public class tblProvince
    {
        [Key]
        [StringLength(50)]
        public string strProvince { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID {get; set;}
    }
}
