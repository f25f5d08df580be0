/*
 * Holds the numbered lines of a dimension profile, each with a description, a default value and
 * read-only and visible flags.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    public class tblDimProLine
    {
        /// <summary>
        /// The key is line number plus profile code, so a number repeats across profiles but not
        /// within one; the caller assigns it.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(40)]
        public string strDimProCode { get; set; }

        [Required]
        [StringLength(200)]
        public string strLineDesc { get; set; }

        public decimal decDefaultValue { get; set; }

        public bool bitReadOnly { get; set; }

        public bool bitVisible { get; set; }

        public virtual tblDimensionProfile tblDimensionProfile { get; set; }
    }
}
