/*
 * Carries the fields of one product registration request as settable data; every string starts
 * empty rather than null, and ActivateOnly starts false.
 */
namespace MELRONIX.Domain.Persistence.Login.CompanyList;

public sealed class ProductRegistrationRequest
{
    /// <summary>
    /// A plain flag; nothing in this type ties it to which of the other fields must be filled.
    /// </summary>
    public bool ActivateOnly { get; set; }

    public string ProductVersion { get; set; } = string.Empty;

    public string InstallKey { get; set; } = string.Empty;

    public string HardwareId { get; set; } = string.Empty;

    public string AccountPassword { get; set; } = string.Empty;

    public string CompanyName { get; set; } = string.Empty;

    public string ContactName { get; set; } = string.Empty;

    public string Address { get; set; } = string.Empty;

    public string City { get; set; } = string.Empty;

    public string Province { get; set; } = string.Empty;

    public string PostalCode { get; set; } = string.Empty;

    public string Country { get; set; } = string.Empty;

    public string Phone { get; set; } = string.Empty;

    public string Fax { get; set; } = string.Empty;

    public string Email { get; set; } = string.Empty;
}
