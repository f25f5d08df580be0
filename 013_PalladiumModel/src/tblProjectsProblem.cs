/*
 * Maps project problem rows, each tying a reported problem to a project with its reporter, report
 * date, optional resolved date, and description and resolution text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    /// <summary>
    /// There is no [Table] attribute, so the table name comes from EF conventions or the context's
    /// configuration.
    /// </summary>
    public class tblProjectsProblem
    {
        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        [Required]
        [StringLength(50)]
        public string strProblem { get; set; }

        [Required]
        [StringLength(50)]
        public string strReportedBy { get; set; }

        public DateTime dteReportedOn { get; set; }

        public DateTime? dteResolved { get; set; }

        [Required]
        [StringLength(500)]
        public string strProblemDesc { get; set; }

        /// <summary>
        /// By default, [Required] rejects null and empty text, so a problem needs some resolution
        /// text before it can be saved.
        /// </summary>
        [Required]
        [StringLength(500)]
        public string strResolution { get; set; }

        [Key]
        public long lngID {get; set;}
        
        public virtual tblProject tblProject { get; set; }
    }
}
