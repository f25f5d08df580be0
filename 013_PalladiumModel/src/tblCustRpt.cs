/*
 * Maps one row of the tblCustRpt table, keyed by a name of up to 35 characters, with a required
 * description and a required path.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblCustRpt")]
    public partial class tblCustRpt
    {
        [Key]
        [StringLength(35)]
        public string strName { get; set; }

        [Required]
        [StringLength(50)]
        public string strDesc { get; set; }

        /// <summary>
        /// Stored as a byte, so values run from 0 to 255.
        /// </summary>
        public byte intModule { get; set; }

        [Required]
        [StringLength(500)]
        public string strPath { get; set; }
    }
}
