/*
 * Carries one account's history row for a fiscal year: GL number, description, opening balance and
 * balance.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class AccountsHistEntity:BaseEntity
    {
        public int FiscalYr { get; set;}
        public string GLNumber { get; set; }
        public string Desc { get; set; }
        public decimal OpenBalance { get; set; }
        public decimal Balance { get; set; }
    }
}
