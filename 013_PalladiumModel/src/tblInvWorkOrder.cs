/*
 * A work-order document with a string key; system, journal, start and due dates; a user, reference
 * and notes; and a cleared flag. Its production schedules are held in tblProductionSchedules.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvWorkOrder")]
    public partial class tblInvWorkOrder
    {
        public tblInvWorkOrder()
        {
            this.tblProductionSchedules = new HashSet<tblProductionSchedule>();
        }

        [Key]
        [StringLength(50)]
        public string strInvWODocID { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        /// <summary>
        /// Like the other dates this is smalldatetime, with minute precision within 1900 to 2079;
        /// the entity does not require the due date to follow the start date.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteStartDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteDueDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        /// <summary>
        /// Required without StringLength, so the notes have no length cap from annotations but must
        /// not be null or empty under default validation.
        /// </summary>
        [Required]
        public string strNotes { get; set; }

        public bool bitCleared { get; set; }

        public virtual ICollection<tblProductionSchedule> tblProductionSchedules { get; set; }
    }
}
