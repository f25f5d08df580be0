/*
 * Maps one item line of a cycle: part, description, quantity, price and unit, linked to the cycle
 * and to an inventory record.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblCyclesI")]
    public partial class tblCyclesI
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strCycName { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(500)]
        public string strDesc { get; set; }

        /// <summary>
        /// Quantity and price belong to the five-column key. Two lines that differ only in quantity
        /// are separate rows, and changing either value on a tracked line needs a remove and an
        /// add.
        /// </summary>
        [Key]
        [Column(Order = 3, TypeName = "money")]
        public decimal decQty { get; set; }

        [Key]
        [Column(Order = 4, TypeName = "money")]
        public decimal decPrice { get; set; }

        public string strUnit { get; set; }

        public virtual tblCycle tblCycle { get; set; }

        public virtual tblInv tblInv { get; set; }
    }
}
