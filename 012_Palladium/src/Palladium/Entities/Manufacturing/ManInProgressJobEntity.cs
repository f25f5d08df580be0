/*
 * A plain summary record for one in-progress job: job id, part, journal date, reference, customer,
 * work centre and status. It does not derive from BaseEntity.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class ManInProgressJobEntity
    {
        #region Properties

        public string JBDocID { get; set; }

        public string PartNumber { get; set; }

        public DateTime JournalDate { get; set; }

        public string Reference { get; set; }

        public string CustomerName { get; set; }

        public string WorkCenter { get; set; }

        public string Status { get; set; }
        #endregion Properties
    }
}
