/*
 * A department listing row with customer code and name, a decimal amount and a currency code
 * string.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class DepartmentListReportDataEntity
    {
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
        public decimal decAmount { get; set; }
        public string strCurrency { get; set; }
    }
}
