namespace MELRONIX.Domain.Models.Login.CompanyList;

/// <summary>
/// A company database user as read for login checks.
/// </summary>
public sealed class CompanyUserAccount
{
    public string UserName { get; set; } = string.Empty;
    public string PasswordHash { get; set; } = string.Empty;
    public string DefaultLanguage { get; set; } = string.Empty;
    public bool IsLockedOut { get; set; }
    public bool MustChangePassword { get; set; }
}
