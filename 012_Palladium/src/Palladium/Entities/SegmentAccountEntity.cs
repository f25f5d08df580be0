/*
 * One GL account row with a check box: IsChecked, GLNumber and Desc each store into a private
 * auto-property and then call OnPropertyChanged from BaseEntity with their own name, on every set,
 * changed or not.
 */
namespace Palladium.Entities
{
    public class SegmentAccountEntity : BaseEntity
    {
        /// <summary>
        /// Private auto-properties act as the backing stores; they behave like plain fields.
        /// </summary>
        private bool _isChecked { get; set; }

	    public bool IsChecked
	    {
		    get { return _isChecked;}
		    set { _isChecked = value;
                OnPropertyChanged("IsChecked"); }
	    }

        private string _glNumber { get; set; }

        public string GLNumber
        {
            get { return _glNumber; }
            set { _glNumber = value;
            OnPropertyChanged("GLNumber");}
        }

        private string _desc { get; set; }

        public string Desc
        {
            get { return _desc; }
            set { _desc = value;
            OnPropertyChanged("Desc");}
        }
    }
}
