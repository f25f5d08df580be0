/*
 * Holds one customer sales trend report row with total, customer name and description, contact
 * numbers, email and a full journal date rather than month and year.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class SalesTrndsByCustomerFormatREntity
    {
        public decimal decTotal { get; set; }
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }

        public string strPhone { get; set; }

        public string strCellPhone { get; set; }

        public string strFax { get; set; }

        public string strEmail { get; set; }

        public DateTime dteJournalDate { get; set; }
    }
}
