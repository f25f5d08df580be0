/*
 * Holds one vendor row of bulk quotation request fill data keyed by document ID and line number,
 * with contact, currency and a logo held as nullable bytes.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class BulkReqforQuotationUFillData3Entity
    {
        public string strOrdRFQDocID { get; set; }
        public int intLineNo { get; set; }
        public string strVendName { get; set; }
        public string strVendDesc { get; set; }
        public string strCurrency { get; set; }
        public string strEmail { get; set; }
        public string strBoughtFrom { get; set; }
        public byte?[] imgLogo { get; set; }
        public bool bitDisplayLogo { get; set; }
    }
}
