/*
 * Describes an incompatibility between one category and subcategory pair and another pair, with a
 * reason text; only IsIncompatible and IsActive report changes.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class IncompatibleStorageSubCatEntity : BaseEntity
    {
        #region Public Properties

        public int RowID { get; set; }
        public string ParentCategory { get; set; }
        public string SubCategory { get; set; }
        public string IncompatibleParentCategory { get; set; }
        public string IncompatibleSubCategory { get; set; }
        public string IncompatibilityReason { get; set; }

        private bool _isIncompatible;
        public bool IsIncompatible
        {
            get { return _isIncompatible; }
            set
            {
                // Raises the notice on every set, even when the value is unchanged.
                _isIncompatible = value;
                OnPropertyChanged("IsIncompatible");
            }
        }

        /// <summary>
        /// Starts as true, so a new instance counts as active until set false.
        /// </summary>
        private bool _isActive = true;
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                OnPropertyChanged("IsActive");
            }
        }

        #endregion

        #region Constructor

        public IncompatibleStorageSubCatEntity()
        {

        }

        #endregion

    }

}
