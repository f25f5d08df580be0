/*
 * Maps one machine line of an operation. It has the same key, hours and rate columns as
 * tblManBOMCompLab, but names a machine code linked through tblManMachinery instead of a labour
 * code.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManBOMCompMach")]
    public partial class tblManBOMCompMach
    {

        /// <summary>
        /// Column Order fixes the composite key sequence as lngManBOMID, strWCCode, intLineNo.
        /// DbSet.Find expects its key values in that order.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngManBOMID { get; set; }

        [Key]
        [Column(Order=1)]
        [StringLength(20)]
        public string strWCCode { get; set; }

        /// <summary>
        /// Not generated by the database, so each new line must be numbered by the caller.
        /// </summary>
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        [Required]
        [StringLength(20)]
        public string strMachCode { get; set; }

        [Column(TypeName="money")]
        public decimal decVariableHours { get; set; }

        [Column(TypeName="money")]
        public decimal decVariableRate { get; set; }

        [Column(TypeName="money")]
        public decimal decSetupHours { get; set; }

        [Column(TypeName="money")]
        public decimal decSetupRate { get; set; }

        [Column(TypeName="money")]
        public decimal decBreakdownHours { get; set; }

        [Column(TypeName="money")]
        public decimal decBreakdownRate { get; set; }
    
        public virtual tblManBOMOp tblManBOMOp { get; set; }
        public virtual tblManMachinery tblManMachinery { get; set; }
    }
}
