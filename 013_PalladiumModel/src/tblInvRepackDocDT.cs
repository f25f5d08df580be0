/*
 * Entity Framework maps this class to tblInvRepackDocDT, the line rows of a repack document. Each
 * row is keyed by the document ID plus a line number and names a part, location, quantity, weight
 * and cost, with bitOriginalItem flagging the line.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvRepackDocDT")]
    public class tblInvRepackDocDT
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strRepackDocID { get; set; }

        /// <summary>
        /// With DatabaseGeneratedOption.None the database does not assign line numbers. Callers
        /// must set a distinct intLineNo within each document before saving, or the composite key
        /// collides.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        public bool bitOriginalItem { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Column(TypeName = "money")]
        public decimal decWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalWeight { get; set; }

        [Required]
        [StringLength(10)]
        public string strLocName { get; set; }

        [Column(TypeName = "money")]
        public decimal decUnitCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        public virtual tblInv tblInv { get; set; }

        public virtual tblInvLoc tblInvLoc { get; set; }

        public virtual tblInvRepackDoc tblInvRepackDoc { get; set; }
    }
}
