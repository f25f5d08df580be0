/*
 * Report row that pairs one account with a department, along with the account's type, class,
 * opening balance and amount.
 */
namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// One account's amount for a single department.
    /// </summary>
    public class RptDepartmentalIncomeStatementComparativeEntity
    {
        public string intGLNumber { get; set; }
        /// <summary>
        /// Reads 0 when unset.
        /// </summary>
        public int intDept { get; set; }
        public string strDesc { get; set; }
        public int intAccType { get; set; }
        public decimal decOpenBalance { get; set; }
        public int intAccClass { get; set; }
        public decimal decAmount { get; set; }
    }
}
