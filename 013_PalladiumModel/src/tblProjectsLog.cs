/*
 * Maps tblProjectsLog rows, each a titled and dated text entry tied to a project through
 * strProjNumber and the tblProject navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblProjectsLog")]
    public class tblProjectsLog
    {
        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        /// <summary>
        /// By EF convention, a single long key is generated by the database unless the context
        /// configures it otherwise.
        /// </summary>
        [Key]
        public long lngID {get; set;}

        [Required]
        [StringLength(50)]
        public string strEntryTitle { get; set; }

        [Required]
        [StringLength(50)]
        public string strEnteredBy { get; set; }

        public DateTime dteEntryDate { get; set; }

        [Required]
        [StringLength(500)]
        public string strDesc { get; set; }
        
        public virtual tblProject tblProject { get; set; }
    }
}
