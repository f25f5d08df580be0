/*
 * A start and end date pair; nothing enforces that the start comes before the end.
 */
using System;

namespace Palladium.Entities.GeneralLedger.Maintenance
{
    public class StartEndDates
    {
        public DateTime  StartDate{ get; set; }
        public DateTime EndDate { get; set; }
    }
}
