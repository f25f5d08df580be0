using System;

namespace MELRONIX.Domain.Models.Login.CompanyList;

/// <summary>Represents the CompanyDatabaseDetails component.
/// </summary>
public sealed class CompanyDatabaseDetails
{
    /// <summary>Gets or sets the Version.
    /// </summary>
    public int Version { get; set; }

    /// <summary>Gets or sets the SoftwareVersion.
    /// </summary>
    public string SoftwareVersion { get; set; } = string.Empty;

    /// <summary>Gets or sets the ProductEdition.
    /// </summary>
    public int ProductEdition { get; set; }

    /// <summary>Gets or sets the CompanyId.
    /// </summary>
    public Guid? CompanyId { get; set; }
}
