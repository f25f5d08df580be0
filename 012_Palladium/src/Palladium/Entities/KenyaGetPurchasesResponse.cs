/*
 * Describes a purchases report response: result code, message and date, plus a data block whose
 * saleList reuses the Kenya SaleList type.
 */
using System.Collections.Generic;
namespace Palladium.Entities
{
    public class PurchasesData
    {
        public List<Palladium.Entities.Kenya.SaleList> saleList { get; set; }
    }
    public class KenyaReportGetPurchasesResponseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public PurchasesData data { get; set; }
    }
}
