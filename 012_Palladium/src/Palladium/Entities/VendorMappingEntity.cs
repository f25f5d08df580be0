/*
 * Holds a label and a selected field, and raises its own parameterless eventPropertyChanged each
 * time SelectedField is assigned. Changes to LabelText raise nothing.
 */
namespace Palladium.Entities
{
    public  class VendorMappingEntity:BaseEntity
    {

        /// <summary>
        /// Takes no arguments, so handlers learn that SelectedField was set but not its new value.
        /// </summary>
        public delegate void PropertyChangedEventHandler();

        #region Constructor

        public VendorMappingEntity()
        {
        }
        #endregion

        #region events
        public event PropertyChangedEventHandler eventPropertyChanged;
        #endregion

        #region Properties

        public string LabelText
        {
            get;
            set;
        }

        private string _selectedField;
        public string SelectedField
        {
            get { return _selectedField; }
            set
            {
                _selectedField = value;
                if (eventPropertyChanged != null)
                {
                    eventPropertyChanged();
                }
            }
        }

        #endregion
    }
}
