/*
 * A plain record of one reversed job: journal id, job id, journal and system dates, and user name.
 * It does not derive from BaseEntity.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class ManReversedJobEntity
    {
        #region Properties

        public long lngJourID { get; set; }

        public string JBDocID { get; set; }

        public DateTime JournalDate { get; set; }

        public DateTime SystemDate { get; set; }

        public string UserName { get; set; }

        #endregion Properties
    }
}
