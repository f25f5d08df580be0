/*
 * Holds a part number and description as one grid row.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class RptBulkReqForQuotationsGridEntity
    {
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
    }
}
