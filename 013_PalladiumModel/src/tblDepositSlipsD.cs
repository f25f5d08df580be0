/*
 * Holds deposit slip denominations, each a money value with a required name, linked to no other
 * table.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    [Table("tblDepositSlipsD")]
    public class tblDepositSlipsD
    {
        [Column(TypeName = "money")]
        public decimal decDemon { get; set; }

        [Required]
        [StringLength(20)]
        public string txtDenomName { get; set; }

        /// <summary>
        /// By convention a lone long key is an identity, so the database assigns lngID on insert.
        /// </summary>
        [Key]
        public long lngID { get; set; }
    }
}
