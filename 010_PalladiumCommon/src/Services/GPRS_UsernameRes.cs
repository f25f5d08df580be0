/*
 * Holds a username string beside its length, which is stored as a decimal.
 */
namespace Palladium.Common.Services
{
    public class GPRS_UsernameRes
    {
        public decimal gprsUserNameLength { get; set; }
        public string Username { get; set; }

    }
}
