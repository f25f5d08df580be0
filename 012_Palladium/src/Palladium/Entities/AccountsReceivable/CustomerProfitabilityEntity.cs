/*
 * A per-customer row with a sales name, customer code and name, and decimal Revenue, Expense, GP
 * and LRC figures. GP is a stored value and is not computed here from Revenue and Expense.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class CustomerProfitabilityEntity
    {
        public string strSalesName { get; set; }
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
        public decimal Revenue { get; set; }
        public decimal Expense { get; set; }
        public decimal GP { get; set; }
        public decimal LRC { get; set; }
    }
}
