/*
 * Carries the offline-POS flag, the install key and a licensed user count that is null when unset.
 */
namespace MELRONIX.Application.DTOs.Responses.Login.CompanyList
{
    public sealed class CompanySessionProductInfo
    {
        public bool IsOfflinePosOnly { get; set; }
        public string InstallKey { get; set; } = string.Empty;
        public int? LicensedUserCount { get; set; }
    }
}
