/*
 * Holds one general ledger account: its number, group, type and class codes, description,
 * currency, two balances, labels and an inactive flag.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class AccountsEntity : BaseEntity
    {
        public string GLNumber { get; set; }
        public int GroupCode { get; set; }
        public int AccType { get; set; }
        public int AccClass { get; set; }
        public string Desc { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Balance and BalanceF are separate stored values, and nothing here converts one into the
        /// other.
        /// </summary>
        public decimal Balance { get; set; }
        public decimal BalanceF { get; set; }
        public string AcctType { get; set; }
        public string CustomLabel { get; set; }
        public bool IsInactive { get; set; }
    }
}
