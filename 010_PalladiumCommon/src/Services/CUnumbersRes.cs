/*
 * Holds two strings, a serial number and a PIN number, with no logic.
 */
namespace Palladium.Common.Services
{
    public class CUnumbersRes
    {
        public string SerialNumber { get; set; }
        public string PINnumber { get; set; }
    }
}
