/*
 * Holds a password string and a decimal length that nothing here checks.
 */
namespace Palladium.Common.Services
{
    public class GPRS_PasswordRes
    {
        public decimal PassLength { get; set; }
        public string Password { get; set; }

    }
}
