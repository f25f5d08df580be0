/*
 * Pairs a revenue and cost account code with a variance account, all plain strings.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class VarianceAccountEntity
    {
        public string GLRevenue { get; set; }

        public string GLExpCOGS { get; set; }

        public string VarianceAccount { get; set; }
    }
}
