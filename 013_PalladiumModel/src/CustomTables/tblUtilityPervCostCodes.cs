/*
 * Maps rows of tblUtilityPervCostCodes to an Entity Framework class with an integer key and length
 * limits on code and description.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model.CustomTables
{
    /// <summary>
    /// A cost code read from the converted system.
    /// </summary>
    [Table("tblUtilityPervCostCodes")]
    public class tblUtilityPervCostCodes
    {
        [Key]
        public int UtilityPervCostCodesID { get; set; }

        /// <summary>
        /// Longer codes fail validation when saving.
        /// </summary>
        [StringLength(21)]
        public string JobCode { get; set; }

        [StringLength(40)]
        public string JobDesc { get; set; }

        public int Blocked { get; set; }
    }
}
