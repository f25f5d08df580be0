/*
 * Plain data bag for a deposit submission: a URL, an account number, two passwords, a GL number as
 * text, a description, an amount, a department, a spare text field and an import count.
 */
namespace Palladium.Entities.GeneralLedger.Processing
{
    public class DepositSlipsSubmitEntity
    {
        public string strURL { get; set; }
        public string strERPAccountNo { get; set; }
        public string strERPPassword { get; set; }
        public string strCustPassword { get; set; }
        public string intGLNumber { get; set; }
        public string strDesc { get; set; }
        public decimal decAmount { get; set; }
        public int intDept { get; set; }
        public string strField1 { get; set; }
        public int ImportCnt { get; set; }
    }
}
