/*
 * Plain data row for a budget analysis: a part number and description with budget, spent,
 * committed, available and required amounts.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class RptBudgetAnalysisEntity
    {
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public decimal decBudget { get; set; }
        public decimal decSpent { get; set; }
        public decimal decCommitted { get; set; }
        public decimal decAvailable { get; set; }
        public decimal decRequired { get; set; }
    }
}
