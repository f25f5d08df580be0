/*
 * Holds an APN string with its length kept as a separate decimal.
 */
namespace Palladium.Common.Services
{
    public class GPRS_APNRes
    {
        public decimal gprsAPNlength { get; set; }
        public string APN { get; set; }

    }
}
