/*
 * Holds the options for a customer list report: an all flag, filter flags for sales, balances,
 * open orders, salesperson links and credit hold, and a customer list that starts null.
 */
using System.Collections.Generic;

namespace Palladium.Entities.AccountsReceivable
{
    public class RptListCustomersEntity : BaseEntity
    {
        public bool ReportOptionsAll { get; set; }

        public bool WithSalesThisYear { get; set; }

        public bool WithoutSalesThisYear { get; set; }

        public bool WithBalancesDue { get; set; }

        public bool WithOpenOrders { get; set; }

        public bool LinkedToSalesPerson { get; set; }

        public List<string> CustomerList { get; set; }

        public bool OnCreditHold { get; set; }
    }
}
