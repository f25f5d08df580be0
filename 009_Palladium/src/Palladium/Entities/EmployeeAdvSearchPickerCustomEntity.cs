/*
 * Carries one employee row of a paged picker search as plain properties; TotalRows and TotalPages
 * ride on each row, so the paging totals arrive with the data itself.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// One row of a paged employee search result.
    /// </summary>
    public class EmployeeAdvSearchPickerCustomEntity
    {
        public string EmployeeNumber { get; set; }
        public string EmployeeName { get; set; }
        public string Title { get; set; }
        public string Surname { get; set; }
        public string TagNo { get; set; }
        public string TelNo { get; set; }
        public string Email { get; set; }
        public int TotalRows { get; set; }
        public int TotalPages { get; set; }
    }
}
