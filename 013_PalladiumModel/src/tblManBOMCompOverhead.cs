/*
 * Maps one overhead line of a bill of materials operation to its table. The first two key columns
 * repeat tblManBOMOp's key, and intLineNo tells apart several lines under the same operation.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Overhead charges for one bill of materials operation, posted to a ledger account with an
    /// optional department and cost centre.
    /// </summary>
    [Table("tblManBOMCompOverhead")]
    public class tblManBOMCompOverhead
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngManBOMID { get; set; }
    
        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strWCCode { get; set; }
    
        /// <summary>
        /// The caller supplies this value rather than the database, so two lines under one
        /// operation need distinct numbers.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }
    
        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }
    
        /// <summary>
        /// Both may be null, which leaves the department and cost centre unset.
        /// </summary>
        public Nullable<int> intDept { get; set; }
        public Nullable<System.Guid> uidCenterID { get; set; }

        public virtual tblAccount tblAccount { get; set; }
        public virtual tblCenter tblCenter { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual tblManBOMOp tblManBOMOp { get; set; }
    }
}
