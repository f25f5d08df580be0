/*
 * Two plain row classes for customer statement data. The list class repeats the detail fields and
 * adds the total balance and five bucket values that CustomerStatReportDataEntity also holds.
 */
using System;

namespace Palladium.Entities
{
    public class CustomerStatDisplayDiscEntity
    {
        #region properties
        public string Reference { get; set; }
        public string strInvDepNumber { get; set; }
        public string strInvDocID { get; set; }
        public DateTime dteJournalDateDTL { get; set; }
        public DateTime dteDueDate { get; set; }
        /// <summary>
        /// TransType and intTransType are ints here but bytes in CustomerStatReportDataListEntity.
        /// Copying them across needs an explicit cast, which in an unchecked context keeps only the
        /// low 8 bits, so 256 becomes 0.
        /// </summary>
        public int TransType { get; set; }
        public int intTransType { get; set; }
        public Int32 CustTrID { get; set; }
        public decimal decAmount { get; set; }
        public DateTime dteJournalDateHDR { get; set; }
        public string strSalesName { get; set; }
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
        public Int64 lngJourID { get; set; }
        #endregion
    }

    public class CustomerStatReportDataListEntity
    {
        #region properties
        public string Reference { get; set; }
        public string strInvDepNumber { get; set; }
        public string strInvDocID { get; set; }
        public DateTime dteJournalDate { get; set; }
        public DateTime dteDueDate { get; set; }
        public byte TransType { get; set; }
        public byte intTransType { get; set; }
        /// <summary>
        /// lngCustTrID is an Int64 while CustTrID in CustomerStatDisplayDiscEntity is an Int32, so
        /// an ID above 2,147,483,647 cannot be moved into that class without overflow.
        /// </summary>
        public Int64 lngCustTrID { get; set; }
        public decimal Amount { get; set; }
        public DateTime dteJournalDateHDR { get; set; }
        public string strSalesName { get; set; }
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
        public Int64 lngJourID { get; set; }
        public decimal decTotalBalance { get; set; }
        public decimal decCurrent { get; set; }
        public decimal decPeriod2 { get; set; }
        public decimal decPeriod3 { get; set; }
        public decimal decPeriod4 { get; set; }
        public decimal decPeriod5 { get; set; }
        #endregion
    }
}
