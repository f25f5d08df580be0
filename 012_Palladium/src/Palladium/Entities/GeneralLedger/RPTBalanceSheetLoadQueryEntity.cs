/*
 * One balance sheet query row: account number, description, type, group and class, opening
 * balance, revenue and expense figures, current earnings account details, an amount with its rate,
 * a customer name and a journal date.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Entitiy balance sheet
    /// </summary>
    public class RptBalanceSheetLoadQueryEntity
    {

        /// <summary>
        /// A string despite the int prefix, so ordering is textual: "100" sorts before "20".
        /// </summary>
        public string intGLNumber { get; set; }
        public string strDesc { get; set; }
        public int intAccType { get; set; }
        public int intGroupCode { get; set; }
        public decimal decOpenBalance { get; set; }
        public int intAccClass { get; set; }
        public int intCurrEarnAccClass { get; set; }
        /// <summary>
        /// Also a string, unlike the int class value above it.
        /// </summary>
        public string intCurrEarnAcct { get; set; }
        public decimal decRevenue { get; set; }
        public decimal decExpense { get; set; }
        public decimal decOpenRevenue { get; set; }
        public decimal decOpenExpense { get; set; }
        public decimal decAmount { get; set; }
        public decimal decRate { get; set; }
        public string CustName { get; set; }
        public DateTime JournalDate { get; set; }
        /// <summary>
        /// Year and Month are stored apart from JournalDate; nothing here keeps them in step.
        /// </summary>
        public int Year { get; set; }
        public int Month { get; set; }
    }
}
