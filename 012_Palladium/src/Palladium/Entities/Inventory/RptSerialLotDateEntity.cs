/*
 * Holds a minimum and a maximum date, forming one date range.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class RptSerialLotDateEntity
    {
        public DateTime minDate { get; set; }
        public DateTime maxDate { get; set; }
    }
}
