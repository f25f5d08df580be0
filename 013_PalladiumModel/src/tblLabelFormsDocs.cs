/*
 * Maps one row pairing a named form with a printer. The row is either flagged global or tied to
 * strMachine. With no Table attribute, the table name follows the context's conventions.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblLabelFormsDocs
    {
        public bool bitGlobal { get; set; }

        [StringLength(100)]
        public string strMachine { get; set; }

        [Required]
        [StringLength(50)]
        public string strName { get; set; }

        [Required]
        [StringLength(500)]
        public string strForm { get; set; }

        [Required]
        [StringLength(500)]
        public string strPrinter { get; set; }
        public bool bitDocDefault { get; set; }

        /// <summary>
        /// A single long key with no DatabaseGenerated setting is treated as a database identity by
        /// Entity Framework convention.
        /// </summary>
        [Key]
        public long lngID { get; set; }
    }
}
