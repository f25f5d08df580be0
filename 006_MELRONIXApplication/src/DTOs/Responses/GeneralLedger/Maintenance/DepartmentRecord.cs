/*
 * Holds a department's number, description and inactive flag. Description starts as an empty
 * string, not null.
 */
namespace MELRONIX.Application.DTOs.Responses.GeneralLedger.Maintenance
{
    public sealed class DepartmentRecord
    {
        public int DepartmentNumber { get; set; }
        public string Description { get; set; } = string.Empty;
        public bool IsInactive { get; set; }
    }
}
