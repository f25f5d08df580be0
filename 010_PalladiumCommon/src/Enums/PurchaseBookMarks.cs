/*
 * Bookmark filters numbered 0 to 8, with display labels.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum PurchaseBookMarks
    {
        [Description("All")]
        All = 0,

        /// <summary>
        /// Each "Only" member comes just before its three document kinds: PurchasesOnly (1) before
        /// 2 to 4, and SalesOnly (5) before 6 to 8.
        /// </summary>
        [Description("Purchases (Only)")]
        PurchasesOnly = 1,

        [Description("Purchase Invoices")]
        PurchaseInvoices = 2,

        [Description("Purchase Orders")]
        PurchaseOrders = 3,

        [Description("Purchase Quotes")]
        PurchaseQuotes = 4,

        [Description("Sales (Only)")]
        SalesOnly = 5,

        [Description("Sales Invoices")]
        SalesInvoices = 6,

        [Description("Sales Orders")]
        SalesOrders = 7,

        [Description("Sales Quotes")]
        SalesQuotes = 8
    }
}
