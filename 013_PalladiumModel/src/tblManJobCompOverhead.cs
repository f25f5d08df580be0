/*
 * Maps one overhead line of a job operation to tblManJobCompOverhead. It is keyed like the labour
 * and machine lines and holds an account number, an optional department and centre, and two money
 * amounts.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManJobCompOverhead")]
    public class tblManJobCompOverhead
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strJBDocID { get; set; }
    
        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strWCCode { get; set; }
    
        /// <summary>
        /// The caller assigns intLineNo, since the store does not generate it. It must be unique
        /// within the document and WC code.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }
    
        /// <summary>
        /// intGLNumber is a required string of up to 30 characters, the same as in tblManLabour.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }
    
        /// <summary>
        /// Both are nullable, so a line can be saved with no department or centre.
        /// </summary>
        public Nullable<int> intDept { get; set; }
        public Nullable<System.Guid> uidCenterID { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decManAmount { get; set; }
    
        [StringLength(50)]
        public string strBOMNumber { get; set; }

        public virtual tblAccount tblAccount { get; set; }
        public virtual tblCenter tblCenter { get; set; }
        public virtual tblManJobOp tblManJobOp { get; set; }
    }
}
