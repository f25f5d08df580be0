/*
 * Holds five strings for manual product activation. Each starts empty rather than null, so any
 * unset value reads as blank text.
 */
namespace MELRONIX.Application.DTOs.Requests.Login.CompanyList;

public sealed class ManualProductActivationRequest
{
    public string ActivationKey { get; set; } = string.Empty;

    public string ActivationCode { get; set; } = string.Empty;

    public string CompanyName { get; set; } = string.Empty;

    public string InstallKey { get; set; } = string.Empty;

    public string HardwareId { get; set; } = string.Empty;
}
