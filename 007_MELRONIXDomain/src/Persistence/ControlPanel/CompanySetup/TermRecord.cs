/*
 * Holds one payment term row: the term name, integer settings for due and settlement calculation,
 * a decimal settlement discount, and an update time.
 */
using System;
using MELRONIX.Domain.Persistence.Common;

namespace MELRONIX.Domain.Persistence.ControlPanel.CompanySetup
{
    public sealed class TermRecord
    {
        public string Term { get; set; }

        public int AllowedIn { get; set; }

        public int NetDue { get; set; }

        public int NetCalcBy { get; set; }

        /// <summary>
        /// Decimal, unlike the integer settings around it, so fractional discount values are kept
        /// exactly.
        /// </summary>
        public decimal SettleDisc { get; set; }

        public int SettleDays { get; set; }

        public int SettleCalcBy { get; set; }

        public int StatCalculated { get; set; }

        public int COD { get; set; }

        public int DefCustomers { get; set; }

        public int DefVendors { get; set; }

        public int RemType { get; set; }

        public int CalcBy { get; set; }

        public int IsMonths { get; set; }

        public int HP { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime RowUpdated { get; set; }
    }
}
