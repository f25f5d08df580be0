/*
 * Holds a percentage per year number for a depreciation method, keyed by method code then year, so
 * each year appears once per method.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    public class tblDepreciationMethodYear
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string strCode { get; set; }

        /// <summary>
        /// The year number comes from the caller, not the database.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intYearNumber { get; set; }

        public decimal decPercentage { get; set; }

        public virtual tblDepreciationMethod tblDepreciationMethod { get; set; }
    }
}
