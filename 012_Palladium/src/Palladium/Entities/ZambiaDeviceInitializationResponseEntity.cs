/*
 * Holds a result code, message and date as strings, plus the returned Data payload.
 */
namespace Palladium.Entities
{
    public class ZambiaDeviceInitializationResponseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public Data data { get; set; }
    }
}
