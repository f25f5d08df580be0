using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Palladium.Model
{
    /// <summary>
    /// Links a Obberen location to a Zaltetro location under a synced customer record.
    /// </summary>
    [Table("tblZaltetroLocationSync")]
    public class tblZaltetroLocationSync
    {
        /// <summary>
        /// Guid key set in code by default, as Entity Framework does not generate Guid keys unless
        /// configured.
        /// </summary>
        [Key]
        public Guid Id { get; set; }
        
        /// <summary>
        /// Id of the customer from Zaltetro side
        /// Id = onlineCustomerLocationId
        /// </summary>
        [Required]
        public Guid ZaltetroCustomerSyncId { get; set; }

        /// <summary>
        /// Id of the location from Zaltetro side
        /// </summary>
        [Required]
        public int ZaltetroLocationId { get; set; }

        /// <summary>
        /// Id of the location from Obberen side (linked with Zaltetro)
        /// </summary>
        [Required]
        public Guid LocId { get; set; }
    }
}
