/*
 * Maps one detail line of an inventory adjustment document to its table, naming a part with its
 * quantity, unit cost and amount, plus child project and serial collections.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvAdjDocDT")]
    public class tblInvAdjDocDT
    {
        public tblInvAdjDocDT()
        {
            this.tblInvAdjDocDTPrjs = new HashSet<tblInvAdjDocDTPrj>();
            this.tblInvAdjDocDTSerials = new HashSet<tblInvAdjDocDTSerial>();
        }
    
        /// <summary>
        /// The key is composite: the document ID comes first and the line number second, as Column
        /// Order sets.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strAdjDocID { get; set; }
        /// <summary>
        /// The database does not generate this value, so code must assign a line number that is
        /// unique within its document.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        /// <summary>
        /// money columns keep four decimal places, so finer quantities or costs are rounded.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }
        [Column(TypeName = "money")]
        public decimal decUnitCost { get; set; }
        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }
        public virtual tblInv tblInv { get; set; }
        public virtual tblInvAdjDoc tblInvAdjDoc { get; set; }
        public virtual ICollection<tblInvAdjDocDTPrj> tblInvAdjDocDTPrjs { get; set; }
        public virtual ICollection<tblInvAdjDocDTSerial> tblInvAdjDocDTSerials { get; set; }
    }
}
