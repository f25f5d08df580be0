/*
 * Reports registration state as activation, product-active, offline-POS and key-type flags. It
 * also holds install key, company name, hardware id and activation key strings, all starting
 * empty.
 */
namespace MELRONIX.Application.DTOs.Responses.Login.CompanyList
{
    public sealed class ProductRegistrationStatus
    {
        public bool IsActivationValid { get; set; }
        public bool IsProductActive { get; set; }
        public bool IsOfflinePosOnly { get; set; }
        public bool IsZaltetroKey { get; set; }
        public string InstallKey { get; set; } = string.Empty;
        public string CompanyName { get; set; } = string.Empty;
        public string HardwareId { get; set; } = string.Empty;
        public string ActivationKey { get; set; } = string.Empty;
    }
}
