/*
 * Holds a customer note tied to an activity and one of its actions. It also records the user name,
 * customer name, a module string, and when the note pops up and when it was read. Each public
 * property wraps one of the private auto-properties declared at the top. On set, it stores the
 * value and then passes its own name to BaseEntity's OnPropertyChanged.
 */
namespace Palladium.Entities
{
    public class CRMCustomerNoteEntitiy : BaseEntity
    {
        public CRMCustomerNoteEntitiy()
            : base()
        {
        }

        /// <summary>
        /// These are private auto-properties used as backing stores; assigning them directly makes
        /// no OnPropertyChanged call.
        /// </summary>
        private long _activityID { get; set; }
        private long _activityActionId { get; set; }
        private string _customerNote { get; set; }
        private System.Nullable<System.DateTime> _notePoupDate { get; set; }
        private string _userName { get; set; }
        private bool _isRead { get; set; }
        private System.Nullable<System.DateTime> _readTime { get; set; }
        private string _customerName { get; set; }
        private string _poupModule { get; set; }

        public long ActivityID
        {
            get { return _activityID; }
            set { _activityID = value; OnPropertyChanged("ActivityID"); }
        }
        public long ActivityActionId
        {
            get { return _activityActionId; }
            set { _activityActionId = value; OnPropertyChanged("ActivityActionId"); }
        }
        public string CustomerNote
        {
            get { return _customerNote; }
            set { _customerNote = value; OnPropertyChanged("CustomerNote"); }
        }
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; OnPropertyChanged("UserName"); }
        }
        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; OnPropertyChanged("CustomerName"); }
        }
        public string PoupModule
        {
            get { return _poupModule; }
            set { _poupModule = value; OnPropertyChanged("PoupModule"); }
        }
        /// <summary>
        /// IsRead and ReadTime are independent: setting IsRead to true leaves ReadTime null unless
        /// it is set separately.
        /// </summary>
        public bool IsRead
        {
            get { return _isRead; }
            set { _isRead = value; OnPropertyChanged("IsRead"); }
        }
        public System.Nullable<System.DateTime> NotePoupDate
        {
            get { return _notePoupDate; }
            set { _notePoupDate = value; OnPropertyChanged("NotePoupDate"); }
        }
        public System.Nullable<System.DateTime> ReadTime
        {
            get { return _readTime; }
            set { _readTime = value; OnPropertyChanged("ReadTime"); }
        }
    }
}
