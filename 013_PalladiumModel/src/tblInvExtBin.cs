/*
 * Maps bin stock for a part, with a location, bin id, available, allocated, on-hand and maximum
 * money quantities, and allowed and default flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvExtBin")]
    public class tblInvExtBin
    {
        /// <summary>
        /// The key is strPartNumber alone, so a part can hold only one row here whatever its
        /// location or bin.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        [StringLength(20)]
        public string strLocName { get; set; }
        public long lngBinID { get; set; }
        [Column(TypeName = "money")]
        public decimal decAvail { get; set; }
        [Column(TypeName = "money")]
        public decimal decAlloc { get; set; }
        [Column(TypeName = "money")]
        public decimal decOnHand { get; set; }
        [Column(TypeName = "money")]
        public decimal decMaximumQty { get; set; }
        public bool bitAllowed { get; set; }
        public bool bitDefault { get; set; }
    }
}
