/*
 * Drill-down row of salesperson performance by category: invoice, customer, journal date, and
 * totals for sales, revenue, COGS and GP. Nothing here computes GP from revenue and COGS.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class SalesPersonsPerfElseDrillEntity
    {
        public string strSalesName { get; set; }
        public string strCategory { get; set; }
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
