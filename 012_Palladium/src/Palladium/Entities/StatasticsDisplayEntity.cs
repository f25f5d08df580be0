/*
 * Bindable row for a statistics display: an item label, a count for that item, an overall count
 * and a percentage text. Each setter stores the value and then passes the property name to
 * OnPropertyChanged on every assignment.
 */
#region


#endregion

namespace Palladium.Entities
{
    public class StatasticsDisplayEntity : BaseEntity
    {
        public StatasticsDisplayEntity()
        {
        }

        private string _itemText { get; set; }

        public string ItemText
        {
            get { return _itemText; }
            set
            {
                _itemText = value;
                OnPropertyChanged("ItemText");
            }
        }

        private int _userCount { get; set; }

        public int UserCount
        {
            get { return _userCount; }
            set
            {
                _userCount = value;
                OnPropertyChanged("UserCount");
            }
        }

        private int _allUserCount { get; set; }

        public int AllUserCount
        {
            get { return _allUserCount; }
            set
            {
                _allUserCount = value;
                OnPropertyChanged("AllUserCount");
            }
        }

        /// <summary>
        /// Percent is plain text set by the caller; it is not computed here from UserCount and
        /// AllUserCount, so it can disagree with them.
        /// </summary>
        private string _percent { get; set; }

        public string Percent
        {
            get { return _percent; }
            set
            {
                _percent = value;
                OnPropertyChanged("Percent");
            }
        }
    }
}
