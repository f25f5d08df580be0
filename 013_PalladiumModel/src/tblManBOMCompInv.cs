/*
 * Maps one inventory component line of an operation: a part, a location and a quantity. It is
 * keyed by lngManBOMID, strWCCode and intLineNo in that order, so a line number may repeat under a
 * different strWCCode.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManBOMCompInv")]
    public partial class tblManBOMCompInv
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
        /// The caller picks the line number. Reusing one under the same lngManBOMID and strWCCode
        /// fails as a duplicate key.
        /// </summary>
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Required]
        [StringLength(10)]
        public string strLocation { get; set; }

        [Column(TypeName="money")]
        public decimal decQty { get; set; }
    
        public virtual tblManBOMOp tblManBOMOp { get; set; }
    }
}
