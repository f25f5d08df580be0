/*
 * Holds one aged report row for a customer transaction: names, term, grouping, due and journal
 * dates, document IDs, amount and currency.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class RptCustAgedREntity : BaseEntity
    {
        /// <summary>
        /// Several fields come in pairs, such as strCustName with CustName and TransType with
        /// intTransType; each is set on its own.
        /// </summary>
        public string strCustName { get; set; }
        public string CustName { get; set; }
        public string CustDesc { get; set; }
        public string Term { get; set; }
        public string Grouping { get; set; }
        public DateTime DueDate { get; set; }
        public string JEDocID { get; set; }
        public byte TransType { get; set; }
        public byte intTransType { get; set; }
        public long lngCustTrID { get; set; }
        public string InvDepNumber { get; set; }
        public DateTime JournalDate { get; set; }
        public decimal decAmount { get; set; }
        public string strCurrName { get; set; }
        public string strCurrency { get; set; }
    }
}
