/*
 * Holds one row shown in a project picker, where only DisplayValue calls OnPropertyChanged.
 */
namespace Palladium.Entities
{
    public class ProjectsPickerEntity:BaseEntity
    {
        /// <summary>
        /// Backing store for DisplayValue; it is public, so writing it directly skips the
        /// OnPropertyChanged call the setter makes.
        /// </summary>
        public string _displayValue;

        public string ProjectNumber { get; set; }
        public string ProjectName { get; set; }
        public string CustomerName { get; set; }
        public string CustomerDescription { get; set; }
        public string CustomerDetail { get; set; }
        public byte Status { get; set; }
        public string StatusName { get; set; }
        public string DisplayValue
        {
            get { return _displayValue; }
            set { _displayValue = value; OnPropertyChanged("DisplayValue"); }
        }
    }
}
