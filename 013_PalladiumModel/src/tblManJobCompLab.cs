/*
 * Maps one labour line of a job operation to tblManJobCompLab. The key is the job document ID, the
 * WC code and a line number. Each row names a labour code and holds variable, setup and breakdown
 * hours and rates, plus amounts.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManJobCompLab")]
    public class tblManJobCompLab
    {
        /// <summary>
        /// The first two key parts match the key of tblManJobOp. Column Order fixes their places in
        /// the three-part key.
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
        /// DatabaseGenerated None means the store does not fill intLineNo. The caller must give
        /// each line under the same document and WC code its own number, or the insert fails on a
        /// duplicate key.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }
    
        /// <summary>
        /// This has the same 20-character length as the key of tblManLabour.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strLabCode { get; set; }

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
        /// strBOMNumber is optional, unlike the required codes above.
        /// </summary>
        [StringLength(50)]
        public string strBOMNumber { get; set; }

        public virtual tblManJobOp tblManJobOp { get; set; }
        public virtual tblManLabour tblManLabour { get; set; }
    }
}
