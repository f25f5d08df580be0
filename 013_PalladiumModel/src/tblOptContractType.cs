/*
 * Entity Framework maps the tblOptContractType table here. Rows are keyed by the strContractType
 * text, and lngID is filled in by the database on insert.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblOptContractType")]
    public class tblOptContractType
    {
        [Key]
        [StringLength(50)]
        public string strContractType { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID {get; set;}
    }
}
