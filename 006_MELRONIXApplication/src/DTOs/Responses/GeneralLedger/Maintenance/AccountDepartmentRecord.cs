/*
 * Holds one account-department row as plain settable properties: the identifiers, current and
 * prior-year balances, usage and budget flags, and foreign-currency balances. It has no logic of
 * its own.
 */
namespace MELRONIX.Application.DTOs.Responses.GeneralLedger.Maintenance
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
        /// The foreign balances are separate decimals stored beside the home balances. Nothing in
        /// this class converts between the two or keeps them in step.
        /// </summary>
        public decimal ForeignOpeningBalance { get; set; }
        public decimal ForeignBalance { get; set; }
        public decimal ForeignLastYearOpeningBalance { get; set; }
        public decimal ForeignLastYearEndingBalance { get; set; }
    }
}
