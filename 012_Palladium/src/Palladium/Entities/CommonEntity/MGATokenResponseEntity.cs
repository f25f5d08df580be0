/*
 * Maps the token string from a JSON reply's token key.
 */
using Newtonsoft.Json;

namespace Palladium.Entities.CommonEntity
{
    public class MGATokenResponseEntity
    {
        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
