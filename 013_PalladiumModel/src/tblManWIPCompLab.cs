/*
 * Entity Framework 6 entity for table tblManWIPCompLab, a labour line of a WIP document keyed by
 * the document ID plus lngID. Variable, setup and breakdown work each carry hours and a rate. The
 * hours and the amount appear again as posted and post values, all held in money columns.
 * Navigation properties reach the labour record and the parent WIP document.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblManWIPCompLab")]
    public class tblManWIPCompLab
    {
        /// <summary>
        /// EF6 needs the Column Order on each part of a composite key, or the model fails to build.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strWIPDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(20)]
        public string strLabCode { get; set; }

        /// <summary>
        /// Hours use the money type as well, so they keep four decimal places: 0.25 hours is stored
        /// exactly, but a third of an hour is not.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decVariableHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decVariableRate { get; set; }

        [Column(TypeName = "money")]
        public decimal decSetupHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decSetupRate { get; set; }

        [Column(TypeName = "money")]
        public decimal decBreakdownHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decBreakdownRate { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostedVariableHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostedSetupHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostedBreakdownHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostedAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostVariableHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostSetupHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostBreakdownHours { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostAmount { get; set; }

        [Key]
        [Column(Order = 1)]
        public long lngID { get; set; }

        [StringLength(50)]
        public string strBOMNumber { get; set; }

        public virtual tblManLabour tblManLabour { get; set; }
        public virtual tblManWIP tblManWIP { get; set; }
    }
}
