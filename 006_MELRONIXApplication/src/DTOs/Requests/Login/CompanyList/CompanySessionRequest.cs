/*
 * Holds the inputs for opening a company session: two connection strings, a user name, and flags
 * for an offline POS terminal and network availability.
 */
namespace MELRONIX.Application.DTOs.Requests.Login.CompanyList;

public sealed class CompanySessionRequest
{
    public string CompanyConnectionString { get; set; } = string.Empty;

    public string OfflineServerConnectionString { get; set; } = string.Empty;

    public string UserName { get; set; } = string.Empty;

    public bool IsOfflinePosTerminal { get; set; }

    public bool NetworkAvailable { get; set; }
}
