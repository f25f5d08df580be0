/*
 * Entity Framework 6 entity for table tblManWIPCompMach, a machine line of a WIP document. It is
 * laid out like the labour line, with strMachCode in place of the labour code. Variable, setup and
 * breakdown work each have hours and a rate, with posted and post copies of the hours and the
 * amount, all stored as money. The two-part key is strWIPDocID plus lngID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblManWIPCompMach")]
    public class tblManWIPCompMach
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strWIPDocID { get; set; }

        public int intLineNo { get; set; }

        /// <summary>
        /// Twenty characters, the same length as the machine code key in tblManMachinery.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strMachCode { get; set; }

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

        /// <summary>
        /// lngID completes the key; intLineNo is not part of it.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public long lngID { get; set; }

        [StringLength(50)]
        public string strBOMNumber { get; set; }

        /// <summary>
        /// Virtual, so EF6 can lazy-load the machine and the WIP document through proxies on first
        /// access.
        /// </summary>
        public virtual tblManMachinery tblManMachinery { get; set; }
        public virtual tblManWIP tblManWIP { get; set; }
    }
}
