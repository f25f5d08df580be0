/*
 * Report row holding one account's budget, spread over twelve separate period properties, with no
 * base class and no change notification.
 */
namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Budget amount per account for twelve periods; GL number held as a string.
    /// </summary>
    public class RptBudgetAmountLoadEntity
    {
        public string intGLNumber { get; set; }
        public string strDesc { get; set; }
        public int intAccType { get; set; }
        /// <summary>
        /// Each period reads 0 if never set. An annual figure is the sum of decPeriod1 through
        /// decPeriod12, so 50 in each period gives 600.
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
    }
}
