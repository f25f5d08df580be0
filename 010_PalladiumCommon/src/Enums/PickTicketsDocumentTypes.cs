/*
 * Filters documents by pick ticket state: none (0), not yet picked (1) or picked (2), with display
 * labels.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum PickTicketsDocumentTypes
    {
        [Description("Without Pick Tickets")]
        WithoutPickTickets = 0,

        [Description("With Pick Tickets (Not Picked)")]
        WithPickTicketsNotPicked = 1,

        [Description("With Pick Tickets (Picked)")]
        WithPickTicketsPicked = 2
    }
}
