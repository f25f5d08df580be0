/*
 * Maps the header of an assembly document. It is keyed by the string strAsmDocID and carries a
 * numeric intAsmDocID, optional tracking and journal ids, system and journal dates, user, comment,
 * account text and money cost figures. Its lines and production schedules are reached as
 * collections, and the nullable intDept lets it point to a department or to none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvAsmDoc")]
    public class tblInvAsmDoc
    {
        /// <summary>
        /// Both collections start as empty HashSets, so a new document can take children without a
        /// null check. The entity overrides no equality, so adding one instance twice keeps a
        /// single entry.
        /// </summary>
        public tblInvAsmDoc()
        {
            tblInvAsmDocDTs = new HashSet<tblInvAsmDocDT>();
            tblProductionSchedules = new HashSet<tblProductionSchedule>();
        }
        [Key]
        [StringLength(50)]
        public string strAsmDocID { get; set; }
        public long intAsmDocID { get; set; }
        public long? lngInvTrackID { get; set; }
        public long? lngJourID { get; set; }
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }
        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
        [Required]
        [StringLength(50)]
        public string strComment { get; set; }
        [Required]
        [StringLength(30)]
        public string intAccount { get; set; }
        [Column(TypeName = "money")]
        public decimal decAddCost { get; set; }
        [Column(TypeName = "money")]
        public decimal decTotalCostCom { get; set; }
        [Column(TypeName = "money")]
        public decimal decTotalCostFin { get; set; }
        public int? intDept { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual ICollection<tblInvAsmDocDT> tblInvAsmDocDTs { get; set; }
        public virtual ICollection<tblProductionSchedule> tblProductionSchedules { get; set; }
    }
}
