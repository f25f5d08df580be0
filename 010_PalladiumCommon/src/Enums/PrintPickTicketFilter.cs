/*
 * Pick ticket print filters numbered 0 to 2. The first member is named WithoutPickTickets, but its
 * label reads "No Filter".
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum PrintPickTicketFilter
    {
        [Description("No Filter")]
        WithoutPickTickets = 0,

        [Description("In-Stock Lines Only")]
        StockLinesOnly = 1,

        [Description("In-Stock w/Sufficient Qty Only")]
        InStockSufficientQtyOnly = 2
    }
}
