/*
 * Pairs a vendor category key with its description. Both properties store the assigned value and
 * then call the inherited OnPropertyChanged with their own name, so bound views refresh after each
 * set.
 */
namespace Palladium.Entities
{
    public class UtilityVendorCatEntity : BaseEntity
    {
        public UtilityVendorCatEntity() { }

        #region Public Properties...
        private string _vendCategory { get; set; }
        public string VendCategory
        {
            get { return _vendCategory; }

            set
            {
                _vendCategory = value;
                OnPropertyChanged("VendCategory");
            }
        }

        private string _desc { get; set; }
        public string Desc
        {
            get { return _desc; }

            set
            {
                _desc = value;
                OnPropertyChanged("Desc");
            }
        }

        #endregion

    }
}
