/*
 * Pairs an account number with an account-department number. Both strings start empty rather than
 * null.
 */
namespace MELRONIX.Application.DTOs.Responses.GeneralLedger.Maintenance
{
    public sealed class DepartmentAccountLink
    {
        public string AccountNumber { get; set; } = string.Empty;
        public string AccountDepartmentNumber { get; set; } = string.Empty;
    }
}
