using System;

namespace MELRONIX.Domain.Models.Login.CompanyList;

/// <summary>Represents the DiscoveredCompanyDatabase component.
/// </summary>
public sealed class DiscoveredCompanyDatabase
{
    /// <summary>Gets or sets the DatabaseName.
    /// </summary>
    public string DatabaseName { get; set; } = string.Empty;

    /// <summary>Gets or sets the DisplayName.
    /// </summary>
    public string DisplayName { get; set; } = string.Empty;

    /// <summary>Gets or sets the EncryptedCompanySerial.
    /// </summary>
    public string EncryptedCompanySerial { get; set; } = string.Empty;

    /// <summary>Gets or sets the EncryptedCloudUsername.
    /// </summary>
    public string EncryptedCloudUsername { get; set; } = string.Empty;

    /// <summary>Gets or sets the EncryptedCloudPassword.
    /// </summary>
    public string EncryptedCloudPassword { get; set; } = string.Empty;

    /// <summary>Gets or sets the UserAccessStatus.
    /// </summary>
    public int UserAccessStatus { get; set; }

    /// <summary>Gets or sets the HasCloudRegistrationColumns.
    /// </summary>
    public bool HasCloudRegistrationColumns { get; set; }

    /// <summary>Gets or sets the CloudRegistrationReadFailed.
    /// </summary>
    public bool CloudRegistrationReadFailed { get; set; }

    /// <summary>Gets or sets the CurrentYearStart.
    /// </summary>
    public DateTime? CurrentYearStart { get; set; }

    /// <summary>Gets or sets the CurrentYearEnd.
    /// </summary>
    public DateTime? CurrentYearEnd { get; set; }

    /// <summary>Gets or sets the CompanyName.
    /// </summary>
    public string CompanyName { get; set; } = string.Empty;

    /// <summary>Gets or sets the DatabaseVersion.
    /// </summary>
    public int? DatabaseVersion { get; set; }

    /// <summary>Gets or sets the ProductYear.
    /// </summary>
    public int? ProductYear { get; set; }

    /// <summary>Gets or sets the ProductEdition.
    /// </summary>
    public int? ProductEdition { get; set; }

    /// <summary>Gets or sets the ReadProblem.
    /// </summary>
    public string ReadProblem { get; set; } = string.Empty;
}
