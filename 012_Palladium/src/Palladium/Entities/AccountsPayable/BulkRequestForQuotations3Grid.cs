/*
 * Holds one vendor row for a quotation document, keyed by document ID and line number, with the
 * vendor's two names, description, currency and email.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class BulkRequestForQuotations3Grid
    {
        public string strOrdRFQDocID { get; set; }
        public int intLineNo { get; set; }
        public string strVendName { get; set; }
        public string strVendDesc { get; set; }
        public string strCurrency { get; set; }
        public string strEmail { get; set; }
        public string strVendName2 { get; set; }
    }
}
