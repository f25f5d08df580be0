/*
 * Vendor name and description pair held as one grid row.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class RptVendorTransactionsGridEntity
    {
        public string strVendName { get; set; }
        public string strVendDesc { get; set; }
    }
}
