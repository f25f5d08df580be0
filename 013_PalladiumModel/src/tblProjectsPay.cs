/*
 * Maps tblProjectsPay rows, each a payment entry for one project with an amount, a percentage,
 * optional estimated and actual dates, and completion text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblProjectsPay")]
    public class tblProjectsPay
    {
        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(50)]
        public string strDueOn { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        /// <summary>
        /// Stored as SQL Server money, which keeps four decimal places, so 12.5 is saved as
        /// 12.5000.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decPercent { get; set; }

        /// <summary>
        /// Both dates are nullable, and null means no date has been recorded.
        /// </summary>
        public DateTime? dteEstimated { get; set; }

        public DateTime? dteActual { get; set; }

        [Required]
        [StringLength(500)]
        public string txtCompletion { get; set; }

        public virtual tblProject tblProject { get; set; }
    }
}
