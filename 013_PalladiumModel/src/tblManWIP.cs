/*
 * Entity Framework 6 entity for table tblManWIP, one row per WIP document keyed by strWIPDocID.
 * Each row names a job document and a work centre, records who posted it and when, and owns four
 * collections of component lines: inventory, labour, machine and overhead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblManWIP")]
    public class tblManWIP
    {
        public tblManWIP()
        {
            // Empty sets let component lines be added to a new document before it is saved.
            this.tblManWIPCompInvs = new HashSet<tblManWIPCompInv>();
            this.tblManWIPCompLabs = new HashSet<tblManWIPCompLab>();
            this.tblManWIPCompMaches = new HashSet<tblManWIPCompMach>();
            this.tblManWIPCompOverheads = new HashSet<tblManWIPCompOverhead>();
        }

        [Key]
        [StringLength(50)]
        public string strWIPDocID { get; set; }

        [Required]
        [StringLength(50)]
        public string strJBDocID { get; set; }

        [Required]
        [StringLength(20)]
        public string strWCCode { get; set; }

        /// <summary>
        /// smalldatetime keeps only whole minutes and has a narrower range than DateTime, so an
        /// unset DateTime.MinValue fails when the row is saved.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public int intType { get; set; }

        /// <summary>
        /// Nullable, so a row can exist with no journal ID.
        /// </summary>
        public Nullable<long> lngJourID { get; set; }

        public virtual tblManJob tblManJob { get; set; }
        public virtual tblManWorkCentre tblManWorkCentre { get; set; }
        public virtual ICollection<tblManWIPCompInv> tblManWIPCompInvs { get; set; }
        public virtual ICollection<tblManWIPCompLab> tblManWIPCompLabs { get; set; }
        public virtual ICollection<tblManWIPCompMach> tblManWIPCompMaches { get; set; }
        public virtual ICollection<tblManWIPCompOverhead> tblManWIPCompOverheads { get; set; }
    }
}
