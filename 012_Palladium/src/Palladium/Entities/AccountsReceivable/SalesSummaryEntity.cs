/*
 * Holds one sales summary row per invoice: journal date, document ID, customer, reference, and
 * subtotal, VAT and total amounts, stored without any computation.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class SalesSummaryEntity
    {
        public DateTime dteJournalDate { get; set; }

        public string strInvDocID { get; set; }

        public string strCustName { get; set; }

        public string strReference { get; set; }

        public string strCustDesc { get; set; }

        public decimal decSubTotal { get; set; }

        public decimal decVat { get; set; }

        public decimal decTotal { get; set; }
    }
}
