/*
 * Holds an NTP address string and its length stored as a decimal.
 */
namespace Palladium.Common.Services
{
    public class NTP_AddressRes
    {
        public decimal AddressLen { get; set; }
        public string NTPAddress { get; set; }

    }
}
