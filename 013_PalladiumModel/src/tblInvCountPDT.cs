/*
 * Maps a counted quantity per part and location. The composite key of strPartNumber then
 * strLocName allows one decQty per pair, with navigations to the item and the location.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvCountPDT")]
    public class tblInvCountPDT
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(10)]
        public string strLocName { get; set; }
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }
        public virtual tblInv tblInv { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
    }
}
