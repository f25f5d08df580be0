/*
 * Currency code and currency name pair for a transactions report.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class RptVendorTransactionsReport1Entity
    {
        public string strCurrency { get; set; }
        public string strCurrName { get; set; }
    }
}
