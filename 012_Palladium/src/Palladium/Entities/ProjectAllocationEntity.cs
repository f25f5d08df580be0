/*
 * Describes one line allocated to a project. Only Stage calls OnPropertyChanged, and Department
 * and Module are nullable, so an unset value stays distinct from zero.
 */
namespace Palladium.Entities
{
    public class ProjectAllocationEntity : BaseEntity
    {
        private string _stage;
        public int LineNumber { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public string ProjNumber { get; set; }
        public int? Department { get; set; }
        public byte? Module { get; set; }
        public string Stage
        {
            get { return _stage; }
            set { _stage = value; OnPropertyChanged("Stage"); }
        }
    }
}
