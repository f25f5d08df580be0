/*
 * Maps one operation of a job at a WC code to tblManJobOp. It links to the job and the work
 * centre, and holds sets of the inventory, labour, machine and overhead component lines. The
 * constructor starts each of these sets empty.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManJobOp")]
    public class tblManJobOp
    {
        public tblManJobOp()
        {
            // Empty sets let component lines be added to an operation before it is saved.
            tblManJobCompInvs = new HashSet<tblManJobCompInv>();
            tblManJobCompLabs = new HashSet<tblManJobCompLab>();
            tblManJobCompMaches = new HashSet<tblManJobCompMach>();
            tblManJobCompOverheads = new HashSet<tblManJobCompOverhead>();
        }
    
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strJBDocID { get; set; }
    
        /// <summary>
        /// Because the key is only document ID and WC code, a job can have at most one operation
        /// per WC code.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strWCCode { get; set; }
    
        /// <summary>
        /// [Required] without StringLength leaves strNotes unbounded in length. Null is still
        /// refused, and so is empty text during validation.
        /// </summary>
        [Required]
        public string strNotes { get; set; }
    
        /// <summary>
        /// The store fills lngID as an identity even though it is not part of the key. Its value is
        /// known only after the insert is saved.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID { get; set; }
    
        public virtual tblManJob tblManJob { get; set; }
        public virtual ICollection<tblManJobCompInv> tblManJobCompInvs { get; set; }
        public virtual ICollection<tblManJobCompLab> tblManJobCompLabs { get; set; }
        public virtual ICollection<tblManJobCompMach> tblManJobCompMaches { get; set; }
        public virtual ICollection<tblManJobCompOverhead> tblManJobCompOverheads { get; set; }
        public virtual tblManWorkCentre tblManWorkCentre { get; set; }
    }
}
