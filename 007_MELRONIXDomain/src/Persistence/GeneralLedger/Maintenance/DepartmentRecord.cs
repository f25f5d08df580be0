/*
 * Describes a department by integer number, description and inactive flag; Description starts as
 * an empty string rather than null.
 */
using MELRONIX.Domain.Persistence.Common;

namespace MELRONIX.Domain.Persistence.GeneralLedger.Maintenance
{
    public sealed class DepartmentRecord
    {
        public int DepartmentNumber { get; set; }
        public string Description { get; set; } = string.Empty;
        public bool IsInactive { get; set; }
    }
}
