/*
 * Possible results of authenticating a user to a company; Authenticated is 0.
 */
namespace MELRONIX.Domain.Models.Login.CompanyList;

public enum CompanyAuthenticationOutcomeType
{
    Authenticated,
    PasswordRequired,
    IncorrectPassword,
    LockedOut,
    AttemptsExceeded,
    UserNotFound
}
