/*
 * Entity Framework maps this class to the tblInvRepackDoc table, a header row keyed by a string
 * ID. It holds dates, user, comment and weight and cost totals. It also owns three child
 * collections of line, project and serial rows through virtual navigations, which the constructor
 * starts out empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvRepackDoc")]
    public class tblInvRepackDoc
    {
        public tblInvRepackDoc()
        {
            // Starting the collections as empty sets lets a newly built document take child rows
            // with Add straight away, instead of hitting a null reference.
            tblInvRepackDocDTs = new HashSet<tblInvRepackDocDT>();
            tblInvRepackDocDTPrjs = new HashSet<tblInvRepackDocDTPrj>();
            tblInvRepackDocDTSerials = new HashSet<tblInvRepackDocDTSerial>();
        }

        [Key]
        [StringLength(50)]
        public string strRepackDocID { get; set; }

        public int intRepackDocID { get; set; }

        public long? lngInvTrackID { get; set; }

        public long? lngJourID { get; set; }

        /// <summary>
        /// smalldatetime keeps only minute precision and a narrower range than DateTime. Seconds
        /// are dropped, and values outside its range fail when saved.
        /// </summary>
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

        /// <summary>
        /// These money totals are stored separately from the child lines. Nothing in this class
        /// sums decTotalWeight or decAmount from tblInvRepackDocDTs into them.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decTotalWeightOriginal { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalWeightRepackaged { get; set; }

        public int? intDept { get; set; }

        [StringLength(20)]
        public string strRepackagingReasonCode { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalCostOriginal { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalCostRepackaged { get; set; }

        public virtual tblRepackReason tblRepackReason { get; set; }

        public virtual ICollection<tblInvRepackDocDT> tblInvRepackDocDTs { get; set; }

        public virtual ICollection<tblInvRepackDocDTPrj> tblInvRepackDocDTPrjs { get; set; }

        public virtual ICollection<tblInvRepackDocDTSerial> tblInvRepackDocDTSerials { get; set; }
    }
}
