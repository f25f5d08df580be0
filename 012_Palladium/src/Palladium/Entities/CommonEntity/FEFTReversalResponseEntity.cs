/*
 * Deserialization target for a reversal response. The JsonProperty attributes map the short JSON
 * keys amount, respCode, msg, stan, rrn and authCode onto readable property names. Every value,
 * including the amount, arrives as a string.
 */
using Newtonsoft.Json;

namespace Palladium.Entities.CommonEntity
{
    public class FEFTReversalResponseEntity
    {
        [JsonProperty("amount")]
        public string Amount { get; set; }
        [JsonProperty("respCode")]
        public string ResponseCode { get; set; }
        [JsonProperty("msg")]
        public string Message { get; set; }
        [JsonProperty("stan")]
        public string SystemTraceNumber { get; set; }
        [JsonProperty("rrn")]
        public string RRN { get; set; }
        [JsonProperty("authCode")]
        public string AuthCode { get; set; }
    }
}
