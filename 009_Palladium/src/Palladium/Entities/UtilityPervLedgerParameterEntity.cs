/*
 * Holds the converted ledger's last profit or loss, two account codes and four period dates.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// The ledger parameters of the converted data (tblUtilityPervLedgerParameter).
    /// </summary>
    public class UtilityPervLedgerParameterEntity
    {
        /// <summary>
        /// All the numbers and dates are nullable, so an absent value stays null.
        /// </summary>
        public decimal? LastProfitLossAmt { get; set; }
        public string SalesAcc { get; set; }
        public string PurchAcc { get; set; }
        public DateTime? PerStartThis01 { get; set; }
        public DateTime? PerStartLast01 { get; set; }
        public DateTime? PerEndThis12 { get; set; }
        public DateTime? PerEndLast12 { get; set; }
    }
}
