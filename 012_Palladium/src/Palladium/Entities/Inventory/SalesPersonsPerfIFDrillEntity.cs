/*
 * Drill-down row like the category version but without a category: salesperson, customer, journal
 * date, invoice ID and the sales, revenue, COGS and GP totals.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class SalesPersonsPerfIFDrillEntity
    {
        public string strSalesName { get; set; }
        public string strCustDesc { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strInvDocID { get; set; }
        public string strCustName { get; set; }
        public decimal TotalSales { get; set; }
        public decimal Revenue { get; set; }
        public decimal COGS { get; set; }
        public decimal GP { get; set; }
    }
}
