/*
 * Links an account number to an account-department number; both start as empty strings rather than
 * null.
 */
using MELRONIX.Domain.Persistence.Common;

namespace MELRONIX.Domain.Persistence.GeneralLedger.Maintenance
{
    public sealed class DepartmentAccountLink
    {
        public string AccountNumber { get; set; } = string.Empty;

        public string AccountDepartmentNumber { get; set; } = string.Empty;
    }
}
