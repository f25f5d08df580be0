/*
 * Wider vendor transaction row that shares most field names with
 * RptVendorTransactionsReport2Entity. It adds vendor, document, reference, customer name, currency
 * and a debit/credit/balance layout. Debit and Credit are nullable, so a row can leave either
 * empty, while Balance always has a value. Here TransType is a nullable byte and intTransType a
 * byte, unlike the int pair in RptVendorTransactionsReport2Entity.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptVendorTransactionsReport3Entity
    {
        public string strInvDepNumber { get; set; }
        public string invoice { get; set; }
        public DateTime DTTransDate { get; set; }
        public byte? TransType { get; set; }
        public byte intTransType { get; set; }
        public decimal decAmount { get; set; }
        public decimal decAmountF { get; set; }
        public DateTime dteDueDate { get; set; }
        public string strVendName { get; set; }
        public string strVendDesc { get; set; }
        public string ASinvoice { get; set; }
        public DateTime Date { get; set; }
        public string Document { get; set; }
        public string Reference { get; set; }
        public string Transaction { get; set; }
        public decimal? Debit { get; set; }
        public decimal? Credit { get; set; }
        public decimal Balance { get; set; }
        public string Customername { get; set; }
        public string Currency { get; set; }
    }
}
