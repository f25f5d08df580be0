namespace Palladium.Entities
{
    /// <summary>
    /// DepartmentDisplayEntity entity class.
    /// </summary>
    public partial class DepartmentDisplayEntity : BaseEntity
    {
       /// <summary>
       ///  DepartmentDisplayEntity entity constructor.
       /// </summary>
        public DepartmentDisplayEntity()
        { }

        #region [ Department ]

        /// <summary>
        /// Department is a string here, unlike the integer department code on other entities, so it
        /// can hold a formatted or padded value for display.
        /// </summary>
        private string _Department { get; set; }
        /// <summary>
        /// Gets or sets Department value.
        /// </summary>
        public string Department
        {
            get
            {
                return _Department;
            }
            set
            {

                _Department = value;
                OnPropertyChanged("Department");
            }
        }

        #endregion
        #region [ Description ]

        private string _Description { get; set; }
        /// <summary>
        /// Gets or sets Description value.
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {

                _Description = value;
                OnPropertyChanged("Description");
            }
        }

        #endregion
    }
}
