/*
 * Maps one machine line of a job operation to tblManJobCompMach. It uses the same three-part key
 * as the labour lines, names a machine code, and holds variable, setup and breakdown hours and
 * rates, plus amounts.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManJobCompMach")]
    public class tblManJobCompMach
    {
        /// <summary>
        /// Document ID and WC code come first and second in the key, matching the two-part key of
        /// tblManJobOp.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strJBDocID { get; set; }
    
        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strWCCode { get; set; }
    
        /// <summary>
        /// The store does not generate intLineNo, so each line under one document and WC code needs
        /// its own number supplied by the caller. Reusing 1 for two machine lines of the same
        /// operation breaks the key.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }
    
        [Required]
        [StringLength(20)]
        public string strMachCode { get; set; }

        /// <summary>
        /// Every hour and rate field is a money column, so values such as 1.25 hours keep four
        /// decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decVariableHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decVariableRate { get; set; }

        [Column(TypeName = "money")]
        public decimal decSetupHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decSetupRate { get; set; }

        [Column(TypeName = "money")]
        public decimal decBreakdownHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decBreakdownRate { get; set; }

        [Column(TypeName = "money")]
        public decimal decManAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decManVariableHours { get; set; }
    
        /// <summary>
        /// strBOMNumber may be null. The other strings in this class are required.
        /// </summary>
        [StringLength(50)]
        public string strBOMNumber { get; set; }

        public virtual tblManJobOp tblManJobOp { get; set; }
        public virtual tblManMachinery tblManMachinery { get; set; }
    }
}
