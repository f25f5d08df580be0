/*
 * Carries invoice header data: ids and numbers, anti-fake code, device number, issue date,
 * operator, original invoice links, and type, kind, source and industry codes.
 */
namespace Palladium.Entities.CommonEntity
{
    public class basicInformation
    {
        public string invoiceId { get; set; }
        public string invoiceNo { get; set; }
        public string antifakeCode { get; set; }
        public string deviceNo { get; set; }
        public string issuedDate { get; set; }
        public string Operator { get; set; }
        /// <summary>
        /// An instance keeps UGX here unless currency is set.
        /// </summary>
        public string currency { get; set; } = "UGX";
        public string oriInvoiceId { get; set; }
        public string oriInvoiceNo { get; set; }
        public string invoiceType { get; set; }
        public string invoiceKind { get; set; }
        public string dataSource { get; set; }
        public string invoiceIndustryCode { get; set; }
        public string isBatch { get; set; }
    }
}
