/*
 * Holds a contact as read back. It has the request's fields plus clientName and locationName, and
 * its id is not nullable.
 */
using Newtonsoft.Json;

namespace Palladium.Model.Zaltetro.Customers
{
    public class ZaltetroContactResponseDto
    {
        /// <summary>
        /// As a plain int, a missing id reads as 0 rather than null, unlike the request's int? id.
        /// </summary>
        public int id { get; set; }
        public string clientName { get; set; }
        public string locationName { get; set; }
        public string email { get; set; }
        public string mobile { get; set; }
        public string telephone { get; set; }
        public string contactName { get; set; }
        /// <summary>
        /// Has no default here, so the role stays null unless the data supplies it.
        /// </summary>
        public string role { get; set; }
        public bool includeInPO { get; set; }
        public bool includeInInvoice { get; set; }
        public bool includeInQuote { get; set; }
        public bool activateScheduledSMS { get; set; }
        public bool activateEnRouteSMS { get; set; }
        public bool activateClientCalendarJobConfirmation { get; set; }
        public bool activateClientFollowOnEmail { get; set; }
        public bool activateAssetServiceReminder { get; set; }
    }
}
