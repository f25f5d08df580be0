/*
 * Reason a company session is blocked; None, which is 0, means no block.
 */
namespace MELRONIX.Domain.Models.Login.CompanyList;

public enum CompanySessionBlockReason
{
    None,
    ExistingUserSession,
    LicensedUserLimit
}
