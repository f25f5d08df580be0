/*
 * Carries one contact's details and notification switches for JSON serialization with
 * Newtonsoft.Json. The eight bool flags stay false unless set.
 */
using Newtonsoft.Json;

namespace Palladium.Model.Zaltetro.Customers
{
    public class ZaltetroContactRequestDto
    {
        /// <summary>
        /// A null id is left out of the JSON entirely instead of being written as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        public string email { get; set; }
        public string mobile { get; set; }
        public string telephone { get; set; }
        public string contactName { get; set; }
        /// <summary>
        /// Starts as "Contact", so the role is filled even when the caller never sets it.
        /// </summary>
        public string role { get; set; } = "Contact";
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
