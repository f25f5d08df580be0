/*
 * Holds balances for one account and department pairing: opening and current balances for this
 * year and last year's opening and ending balances, with budget and usage flags.
 */
using MELRONIX.Domain.Persistence.Common;

namespace MELRONIX.Domain.Persistence.GeneralLedger.Maintenance
{
    public sealed class AccountDepartmentRecord
    {
        public string AccountNumber { get; set; } = string.Empty;

        public string AccountDepartmentNumber { get; set; } = string.Empty;

        public int DepartmentNumber { get; set; }

        public decimal OpeningBalance { get; set; }

        public decimal Balance { get; set; }

        public decimal LastYearOpeningBalance { get; set; }

        public decimal LastYearEndingBalance { get; set; }

        public bool HasBudget { get; set; }

        public bool IsUsed { get; set; }

        public bool IsUsedLastYear { get; set; }

        /// <summary>
        /// These four foreign fields mirror the four local balances by name, so adding a local
        /// balance keeps the sets parallel only if a matching foreign field is added too.
        /// </summary>
        public decimal ForeignOpeningBalance { get; set; }

        public decimal ForeignBalance { get; set; }

        public decimal ForeignLastYearOpeningBalance { get; set; }

        public decimal ForeignLastYearEndingBalance { get; set; }
    }
}
