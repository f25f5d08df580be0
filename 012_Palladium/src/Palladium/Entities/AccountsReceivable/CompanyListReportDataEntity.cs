/*
 * A flat row of strings that holds a company's name, address lines, phones, fax and email plus the
 * strVAT and strCK fields. It has no non-string member, so any value may be null.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class CompanyListReportDataEntity
    {
        public string strName { get; set; }
        public string strStreet1 { get; set; }
        public string strStreet2 { get; set; }
        public string strCity { get; set; }
        public string strProvince { get; set; }
        public string strPostal { get; set; }
        public string strCountry { get; set; }
        public string strPhone1 { get; set; }
        public string strPhone2 { get; set; }
        public string strFax { get; set; }
        public string strEmail { get; set; }
        public string strVAT { get; set; }
        public string strCK { get; set; }
    }
}
