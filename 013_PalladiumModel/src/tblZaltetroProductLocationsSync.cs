using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Palladium.Model
{
    /// <summary>
    /// Maps a Obberen location, stored as a string, to a Zaltetro product location number.
    /// </summary>
    [Table("tblZaltetroProductLocationsSync")]
    public class tblZaltetroProductLocationsSync
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Id = locId - the location id from obberen side to link with Zaltetro
        /// </summary>
        [Required]
        public string ObberenLocationId { get; set; }

        /// <summary>
        /// Required on an int never fails, so an unset value saves as 0.
        /// </summary>
        [Required]
        public int ZaltetroProductLocationId { get; set; }
    }
}
