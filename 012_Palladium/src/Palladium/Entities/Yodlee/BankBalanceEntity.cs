using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities.Yodlee
{
    /// <summary>
    /// Represents the current balance information of a specific bank account.
    /// </summary>
    public class BankBalanceEntity : BaseEntity
    {
        #region Primary Variables

        /// <summary>
        /// Account balance.
        /// </summary>
        public decimal BankBalance { get; set; }

        /// <summary>
        /// Currency symbol or code for the account.
        /// </summary>
        public string CurrencySymbol { get; set; }

        #endregion
    }
}
