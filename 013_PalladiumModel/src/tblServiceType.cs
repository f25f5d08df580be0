/*
 * A lookup of service type codes with descriptions and an inactive flag, keyed by the code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblServiceType
    {
        /// <summary>
        /// The database assigns this identity value on insert even though it is not the key.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID { get; set; }

        [Key]
        [StringLength(15)]
        public string strServiceTypeCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strServiceTypeDesc { get; set; }

        public bool bitInactive { get; set; }
    }
}
