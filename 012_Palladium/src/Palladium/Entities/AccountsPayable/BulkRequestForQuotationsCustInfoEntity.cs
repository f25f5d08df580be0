/*
 * Holds a name and postal address alongside a location, system date, user name, a total, and a
 * currency with its rate. Total is stored as given and is not converted by decRate here.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class BulkRequestForQuotationsCustInfoEntity
    {
        public string strName { get; set; }
        public string strStreet1 { get; set; }
        public string strStreet2 { get; set; }
        public string strCity { get; set; }
        public string strProvince { get; set; }
        public string strPostal { get; set; }
        public string strCountry { get; set; }
        public string strLocName { get; set; }
        public DateTime dteSystemDate { get; set; }
        public string strUserName { get; set; }
        public Decimal Total { get; set; }
        public string strCurrency { get; set; }
        public decimal decRate { get; set; }
    }
}
