/*
 * Adjusted performance row per salesperson and document: quantity sold against on-hand stock,
 * shortfall and matched totals, and revenue, COGS and GP both before and after adjustment.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class SalesPersonsPrefAdjEntity
    {
        public string SalesPerson { get; set; }
        public DateTime Dates { get; set; }
        public string Document { get; set; }
        public string Number { get; set; }
        public decimal QtySold { get; set; }
        public decimal OnHand { get; set; }
        public decimal TotalShort { get; set; }
        public decimal TotalMatched { get; set; }
        public decimal Revenue { get; set; }
        public decimal COGS { get; set; }
        public decimal GP { get; set; }
        /// <summary>
        /// AdjusstedCOGS, TotalCOGS and AdjusstedGP are plain stored values, and nothing here
        /// derives them from COGS or GP.
        /// </summary>
        public decimal AdjusstedCOGS { get; set; }
        public decimal TotalCOGS { get; set; }
        public decimal AdjusstedGP { get; set; }
    }
}
