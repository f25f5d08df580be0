/*
 * Holds a connection string and a flag telling whether startup follows a company switch.
 */
namespace MELRONIX.Application.DTOs.Requests.Login.CompanyList;

public sealed class PostLoginStartupRequest
{
    public string ConnectionString { get; set; } = string.Empty;

    public bool IsCompanySwitch { get; set; }
}
