/*
 * Names a sales cycle with its reference and last processing date; the date is null when none has
 * been stored.
 */
using System;

namespace Palladium.Entities
{
    public class SalesCyclesEntity : BaseEntity
    {
        public string CycName { get; set; }
      
        public string Reference { get; set; }

        public DateTime? LastProcDate { get; set; }
    }
}
