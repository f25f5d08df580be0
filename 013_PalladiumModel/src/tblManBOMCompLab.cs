/*
 * Maps one labour line of an operation, keyed like tblManBOMCompInv and naming a labour code
 * linked through tblManLabour. The variable, setup and breakdown phases each carry an hours column
 * and a rate column.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManBOMCompLab")]
    public partial class tblManBOMCompLab
    {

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
        public string strLabCode { get; set; }

        /// <summary>
        /// All six hour and rate columns use money with four decimal places; for example, 1.23456
        /// hours is saved as 1.2346.
        /// </summary>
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
        public virtual tblManLabour tblManLabour { get; set; }
    }
}
