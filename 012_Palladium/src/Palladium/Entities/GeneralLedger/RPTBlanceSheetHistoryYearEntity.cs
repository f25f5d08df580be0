/*
 * Holds one history year's id with its start and end dates.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class RptBlanceSheetHistoryYearEntity
    {
          public Guid uidYearID { get; set; }

         public DateTime dteYearStart { get; set; }

          public DateTime dteYearEnd { get; set; }
    }
}
