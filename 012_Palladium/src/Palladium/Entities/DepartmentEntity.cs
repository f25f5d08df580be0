/*
 * Holds one department with its number and descriptions, plus display state: ImageIndex and a
 * Selected flag. Only Dept is nullable.
 */
namespace Palladium.Entities
{
    public class DepartmentEntity : BaseEntity
    {
        public int? Dept { get; set; }
        public string Description { get; set; }
        public bool Inactive { get; set; }
        public string DeptDescription { get; set; }
        public string DisplayName { get; set; }
        public int ImageIndex { get; set; }
        public bool Selected { get; set; }
    }
}
