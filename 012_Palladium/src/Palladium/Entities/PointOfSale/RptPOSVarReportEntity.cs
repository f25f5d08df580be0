/*
 * Holds one drawer session's row for the POS variance report, identified by user, session date,
 * drawer and terminal.
 */
using System;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// Per-session variance report row: one variance for each tender group plus the total.
    /// </summary>
    public class RptPOSVarReportEntity
    {
        #region -- Properties [POSDRS] --

        public string strAssignedUser { get; set; }
        public DateTime dteSessionDate { get; set; }
        public string strDrawerName { get; set; }
        public string strTerminal { get; set; }
        /// <summary>
        /// Each tender group carries only its variance; the expected and actual amounts are not
        /// kept here.
        /// </summary>
        public decimal decCashVar { get; set; }
        public decimal decDropsVar { get; set; }
        public decimal decCKVar { get; set; }
        public decimal decCCVar { get; set; }
        public decimal decGiftCoupVar { get; set; }
        public decimal decAccountVar { get; set; }
        /// <summary>
        /// Stored as set, not summed from the group variances above.
        /// </summary>
        public decimal decTotalVar { get; set; }

        #endregion
    }
}
