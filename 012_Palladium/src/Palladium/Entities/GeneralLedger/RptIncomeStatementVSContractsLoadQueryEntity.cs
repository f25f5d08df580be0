/*
 * Flat row of an income statement query: account text, description, type, group, class, opening
 * balance, amount and a nullable group sequence.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class RptIncomeStatementVSContractsLoadQueryEntity
    {
        public string intGLNumber { get; set; }
        public string strDesc { get; set; }
        public int intAccType { get; set; }
        public int intGroupCode { get; set; }
        public decimal decOpenBalance { get; set; }
        public int intAccClass { get; set; }
        public int? GroupSeq { get; set; }
        public decimal decAmount { get; set; }
    }
}
