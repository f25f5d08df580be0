/*
 * Comparative balance sheet row for one account. It carries the opening balance, revenue, expense
 * and a dated journal amount, and holds the current earnings account as text.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// decOpenRevenue and decOpenExpense are nullable; treat null as absent rather than zero when
    /// summing.
    /// </summary>
    public class RptComparativeBudgetBalanceSheetEntity
    {
        public string intGLNumber { get; set; }
        public string strDesc { get; set; }
        public int intAccType { get; set; }
        public int intGroupCode { get; set; }
        public decimal decOpenBalance { get; set; }
        public int intAccClass { get; set; }
        public decimal decAmount { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string intCurrEarnAcct { get; set; }
        public decimal decRevenue { get; set; }
        public decimal decExpense { get; set; }

        /// <summary>
        /// Unlike decOpenBalance, these two can be null, which is different from a stored 0.
        /// </summary>
        public decimal? decOpenRevenue { get; set; }
        public decimal? decOpenExpense { get; set; }
    }
}
