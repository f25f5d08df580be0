/*
 * Pairs an Int32 MONTH with a decimal TotalSales, with no logic.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class BrowserInvTrendsEntity
    {
		#region Contract
		public Int32 MONTH { get; set; }
		public decimal TotalSales { get; set; }
		#endregion
    }
    
}
