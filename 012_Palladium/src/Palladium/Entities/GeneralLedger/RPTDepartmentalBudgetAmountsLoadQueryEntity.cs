/*
 * Report row holding one account's twelve period budgets for a single department. All members are
 * plain auto-properties with no change notification.
 */
namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Twelve-period departmental budgets; intDept2 and strDesc2 describe the department.
    /// </summary>
    public class RptDepartmentalBudgetAmountsLoadQueryEntity
    {
        public string intGLNumber { get; set; }
        public string strDesc { get; set; }
        public int intAccType { get; set; }
        /// <summary>
        /// The periods are separate properties, so a full-year figure must add all twelve. For
        /// example, 50 in each period gives 600.
        /// </summary>
        public decimal decPeriod1 { get; set; }
        public decimal decPeriod2 { get; set; }
        public decimal decPeriod3 { get; set; }
        public decimal decPeriod4 { get; set; }
        public decimal decPeriod5 { get; set; }
        public decimal decPeriod6 { get; set; }
        public decimal decPeriod7 { get; set; }
        public decimal decPeriod8 { get; set; }
        public decimal decPeriod9 { get; set; }
        public decimal decPeriod10 { get; set; }
        public decimal decPeriod11 { get; set; }
        public decimal decPeriod12 { get; set; }

        /// <summary>
        /// Reads 0 when unset, and strDesc2 reads null. Nothing here ties either one to
        /// intGLNumber.
        /// </summary>
        public int intDept2 { get; set; }

        public string strDesc2 { get; set; }
    }
}
