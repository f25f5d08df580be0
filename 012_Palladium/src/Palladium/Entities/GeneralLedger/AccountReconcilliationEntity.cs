/*
 * Holds one bank reconciliation summary for a GL account: the statement period, the opening and
 * closing balances, the posting state and date, and a nullable book balance and discrepancy.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class AccountReconcilliationEntity : BaseEntity
    {
        public long lngBRSumID { get; set; }
        public string intGLNumber { get; set; }
        public bool bitPosted { get; set; }
        public DateTime dteDatePosted { get; set; }
        public DateTime dteStatStart { get; set; }
        public DateTime dteStatEnd { get; set; }
        public decimal decOpenBal { get; set; }
        public decimal decClosingBal { get; set; }
        /// <summary>
        /// Nullable, so null here stays distinct from a balance of zero; the same holds for
        /// decDiscr.
        /// </summary>
        public decimal? decBookBal { get; set; }
        public decimal? decDiscr { get; set; }
    }
}
