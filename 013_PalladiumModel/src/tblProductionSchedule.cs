/*
 * Maps a production order header: which part to build or take apart, how many, at which location
 * and by when, plus completion state and links to item, location, assembly, work-order and order
 * records. The constructor prepares an empty detail collection of tblProductionScheduleDT rows,
 * whose key starts with a strProdNumber like this header's key.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblProductionSchedule")]
    public class tblProductionSchedule
    {
        public tblProductionSchedule()
        {
            this.tblProductionScheduleDTs = new HashSet<tblProductionScheduleDT>();
        }
    
        [Key]
        [StringLength(50)]
        public string strProdNumber { get; set; }
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        /// <summary>
        /// The header holds a whole-unit quantity, while detail rows hold their quantities as money
        /// decimals.
        /// </summary>
        public int intReqQty { get; set; }
        [Required]
        [StringLength(10)]
        public string strLocName { get; set; }
        public System.DateTime dteStartDate { get; set; }
        public System.DateTime dteDueDate { get; set; }
        public bool blnDisassemble { get; set; }
        public bool blnCompleted { get; set; }
        /// <summary>
        /// This date is non-nullable, so a row always carries a completion date even while
        /// blnCompleted is false; check blnCompleted before trusting this value.
        /// </summary>
        public System.DateTime dteCompletedDate { get; set; }
        public int intManQty { get; set; }
        [StringLength(50)]
        public string strAsmDocID { get; set; }
        /// <summary>
        /// Only this date uses smalldatetime, so it is kept to the minute; the other dates use the
        /// default DateTime mapping.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
        public bool bitCleared { get; set; }
        /// <summary>
        /// These document IDs have no [Required], so a schedule can be saved without any work-order
        /// or order document.
        /// </summary>
        [StringLength(50)]
        public string strInvWODocID { get; set; }
        [StringLength(50)]
        public string strOrdDocID { get; set; }
        public string strNotes { get; set; }
    
        public virtual tblInv tblInv { get; set; }
        public virtual tblInvAsmDoc tblInvAsmDoc { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
        public virtual tblInvWorkOrder tblInvWorkOrder { get; set; }
        public virtual tblOrderDoc tblOrderDoc { get; set; }
        public virtual ICollection<tblProductionScheduleDT> tblProductionScheduleDTs { get; set; }
    }
}
