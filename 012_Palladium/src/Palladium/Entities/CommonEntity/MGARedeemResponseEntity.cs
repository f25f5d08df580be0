/*
 * Maps a redeem reply's detail text and decimal value from their JSON keys via Newtonsoft.
 */
using Newtonsoft.Json;

namespace Palladium.Entities.CommonEntity
{
    public class MGARedeemResponseEntity
    {
        [JsonProperty("detail")]
        public string Detail { get; set; }

        [JsonProperty("value")]
        public decimal Value { get; set; }
    }
}
