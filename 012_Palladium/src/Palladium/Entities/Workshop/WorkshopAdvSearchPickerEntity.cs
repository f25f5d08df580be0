/*
 * Bundles the inputs of a paged, filtered search: the field and text to match, page position and
 * size, user, and narrowing flags and codes. PageIndex and PageSize are unchecked ints.
 */
namespace Palladium.Entities.Workshop
{
    public class WorkshopAdvSearchPickerEntity: BaseEntity
    {
        public string CheckedFilterFieldName { get; set; }
        public string SearchText { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string UserName { get; set; }
        public bool IsAllItems { get; set; }
        public int DocType { get; set; }
        public bool IsAllJobs { get; set; }
        public bool IsFromOpenProcJob { get; set; }
        public string Technician { get; set; }
        public int JobStatus { get; set; }
    }
}
