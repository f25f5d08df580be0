/*
 * Vendor transaction row: document number, invoice text, transaction and due dates, two int type
 * codes, and base and F amounts. lngVendPayID is a nullable double, so a row without that ID reads
 * null.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptVendorTransactionsReport2Entity
    {
        public string strInvDepNumber { get; set; }
        public string ASinvoice { get; set; }
        public DateTime DTTransDate { get; set; }
        public int TransType { get; set; }
        public int intTransType { get; set; }
        public decimal decAmount { get; set; }
        public decimal decAmountF { get; set; }
        public DateTime dteDueDate { get; set; }
        public double? lngVendPayID { get; set; }
    }
}
