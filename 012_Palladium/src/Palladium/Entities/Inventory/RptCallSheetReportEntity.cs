/*
 * Carries one line of the call sheet report: the customer's contact and credit details together
 * with one open transaction, its amount, dates and type. Values are only assigned and read, and
 * nothing is computed here.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class RptCallSheetReportEntity
    {
       
        public string strCustName { get; set; }
        public string CustName { get; set; }
        public string CustDesc { get; set; }
        public string Term { get; set; }
        public string InvDepNumber { get; set; }
        public string DocID { get; set; }
        /// <summary>
        /// JournalDate, DueDate and LastReceiptDate are nullable, so a missing date stays null
        /// instead of DateTime.MinValue.
        /// </summary>
        public DateTime? JournalDate { get; set; }
        /// <summary>
        /// TransType and intTransType are both bytes and are set independently of each other.
        /// </summary>
        public byte TransType { get; set; }
        public byte intTransType { get; set; }
        public long CustTrID { get; set; }
        public decimal decAmount { get; set; }
        public DateTime? DueDate { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Contact { get; set; }
        public bool CreditCtrl { get; set; }
        public decimal CreditLimit { get; set; }
        public bool CreditHold { get; set; }
        public decimal OpenOrders { get; set; }
        public decimal YTDPurch { get; set; }
        public string strCustCategory { get; set; }
        public string strCNReasonCode { get; set; }
        public DateTime? LastReceiptDate { get; set; }
    }
}
