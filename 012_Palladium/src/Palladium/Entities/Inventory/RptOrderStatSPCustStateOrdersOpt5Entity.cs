/*
 * Flat report row of company profile data: name, address, phones, fax, email, the strCK and strVAT
 * codes, the current and prior fiscal year bounds, the earliest transaction and period close
 * dates, logo bytes, a serial, several online account strings and a row update time. It does not
 * derive from BaseEntity, so it makes no change calls.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class RptOrderStatSPCustStateOrdersOpt5Entity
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
        public string strCK { get; set; }
        public string strVAT { get; set; }
        /// <summary>
        /// All the DateTime fields are non-nullable, so they cannot hold null for a missing date;
        /// an unset one reads as DateTime.MinValue.
        /// </summary>
        public DateTime dteLYStarted { get; set; }
        public DateTime dteLYEnded { get; set; }
        public DateTime dteYearStarts { get; set; }
        public DateTime dteYearEnds { get; set; }
        public DateTime dteEarliestTran { get; set; }
        public DateTime dtePeriodClose { get; set; }
        public string strCountryCode { get; set; }
        /// <summary>
        /// A byte array reference, so it can be null when a row has no logo.
        /// </summary>
        public byte[] imgLogo { get; set; }
        public string strCoSerial { get; set; }
        public string strCloudUsername { get; set; }
        public string strCloudPassword { get; set; }
        public string strFacebook { get; set; }
        public string strLinkedIn { get; set; }
        public DateTime dteRowUpdated { get; set; }
        public string strYodleeUser { get; set; }
    }
}
