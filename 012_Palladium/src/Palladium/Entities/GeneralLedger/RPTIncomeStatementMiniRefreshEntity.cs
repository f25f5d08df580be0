/*
 * Holds a GL number and description, two numbered GL values (one int, one string), an id and a
 * name.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class RptIncomeStatementMiniRefreshEntity
    {
        public string intGLNumber { get; set; }
        public string strDesc { get; set; }
        public int strintglnumber1 { get; set; }

        public string strintglnumber2 { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }
    }
}
