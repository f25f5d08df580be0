/*
 * Maps work centres keyed by a code of up to 20 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvWorkCentre")]
    public class tblInvWorkCentre
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string strInvWCCode { get; set; }
        /// <summary>
        /// Column Order on non-key columns only sets column position when the table is generated.
        /// </summary>
        [Column(Order = 1)]
        [StringLength(100)]
        public string strDesc { get; set; }
        [Column(Order = 2)]
        public bool bitInactive { get; set; }
    }
}
