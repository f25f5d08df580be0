/*
 * Maps one budget line of a project, giving a part's quantity, cost and revenue in money columns.
 * It is keyed by a long ID rather than by project and part, so one project can list the same part
 * more than once.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblProjectsBudget
    {
        /// <summary>
        /// A single numeric key without a DatabaseGenerated attribute, so the mapper's convention
        /// decides whether the database generates it.
        /// </summary>
        [Key]
        public long lngID { get; set; }
        /// <summary>
        /// No [Required] here, so a budget line may exist without a project number.
        /// </summary>
        [StringLength(50)]
        public string strProjNumber { get; set; }
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }
        [Column(TypeName = "money")]
        public decimal decCost { get; set; }
        [Column(TypeName = "money")]
        public decimal decRevenue { get; set; }
    
        public virtual tblInv tblInv { get; set; }
        public virtual tblProject tblProject { get; set; }
    }
}
