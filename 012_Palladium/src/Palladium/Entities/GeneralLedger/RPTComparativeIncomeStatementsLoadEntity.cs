/*
 * One comparative income statement row: account number, description, type, group and class,
 * opening balance and amount, plus report labels for four profit lines.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class RptComparativeIncomeStatementsLoadEntity
    {
        public string intGLNumber { get; set; }
        public string strDesc { get; set; }
        public int intAccType { get; set; }
        public int intGroupCode { get; set; }
        public decimal decOpenBalance { get; set; }
        public int intAccClass { get; set; }
        /// <summary>
        /// Nullable, so a missing sequence stays distinct from a sequence of zero.
        /// </summary>
        public int? GroupSeq { get; set; }
        public decimal decAmount { get; set; }
        public string strRptProfitAfterTaxLabel { get; set; }
        public string strRptProfitBeforeTaxLabel { get; set; }
        public string strRptGrossProfitLabel { get; set; }
        public string strRptOperatingProfitLabel { get; set; }
     
    }
}
