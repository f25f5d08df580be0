/*
 * Holds one quotation header row: document ID, system, journal and required dates, user, ship-to,
 * notes, printed, emailed and cleared flags, added info, reference and status.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class BulkRequestForQuotationsGridEntity
    {

            public string strOrdRFQDocID { get; set; }
            public DateTime dteSystemDate { get; set; }
            public DateTime dteJournalDate { get; set; }
            public DateTime dteRequired { get; set; }
            public string strUserName { get; set; }
            public string strShipTo { get; set; }
            public string strNotes { get; set; }
            public bool bitPrinted { get; set; }
            public bool bitEmailed { get; set; }
            public bool bitCleared { get; set; }
            /// <summary>
            /// Unlike the other numeric members this one is nullable, so a row may carry no
            /// department and readers must check HasValue.
            /// </summary>
            public int? intDept { get; set; }
            public string strAddInfo { get; set; }
            public string strReference { get; set; }
            public string strStatus { get; set; }

        
    }
}
