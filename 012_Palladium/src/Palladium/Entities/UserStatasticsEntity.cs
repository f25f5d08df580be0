/*
 * Holds integer counters in thirteen pairs, each pair made of a UserCount and an AllCount property
 * for one kind of record. The class does no counting itself. Other code fills the properties, and
 * every setter stores the value and then calls OnPropertyChanged, inherited from BaseEntity, with
 * the property's own name. Nothing ties the two members of a pair together, so a user count above
 * its all count is stored as given. All counters start at zero, since the constructor sets
 * nothing.
 */
namespace Palladium.Entities
{
    public class UserStatasticsEntity : BaseEntity
    {
        /// <summary>
        /// Leaves every counter at the int default of zero, so a counter that is never assigned
        /// reads 0 and raises no change notification.
        /// </summary>
        public UserStatasticsEntity()
        {
        }

        /// <summary>
        /// The backing storage is a private auto-property rather than a plain field, and the public
        /// property reads and writes it directly, so this get and set add no logic of their own.
        /// </summary>
        int _journalEntUserCount { get; set; }
        public int JournalEntUserCount
        {
            get { return _journalEntUserCount; }
            // The string passed to OnPropertyChanged must match the property name exactly; if the
            // property is renamed and the literal is left unchanged, the change is reported under
            // a name that no longer exists.
            set { _journalEntUserCount = value; OnPropertyChanged("JournalEntUserCount"); }
        }

        int _journalEntAllCount { get; set; }
        public int JournalEntAllCount
        {
            get { return _journalEntAllCount; }
            set { _journalEntAllCount = value; OnPropertyChanged("JournalEntAllCount"); }
        }
        int _orderUserCount { get; set; }
        public int OrderUserCount
        {
            get { return _orderUserCount; }
            // Notification happens on every assignment, even when the new value equals the old
            // one: setting 5 when the count is already 5 still calls OnPropertyChanged.
            set { _orderUserCount = value; OnPropertyChanged("OrderUserCount"); }
        }
        int _orderAllCount { get; set; }
        public int OrderAllCount
        {
            get { return _orderAllCount; }
            set { _orderAllCount = value; OnPropertyChanged("OrderAllCount"); }
        }

        /// <summary>
        /// OrderUserCount1 and OrderAllCount1 have their own backing members, so they hold values
        /// independent of OrderUserCount and OrderAllCount, and writing one pair never changes the
        /// other.
        /// </summary>
        int _orderUserCount1 { get; set; }
        public int OrderUserCount1
        {
            get { return _orderUserCount1; }
            set { _orderUserCount1 = value; OnPropertyChanged("OrderUserCount1"); }
        }

        int _orderAllCount1 { get; set; }
        public int OrderAllCount1
        {
            get { return _orderAllCount1; }
            set { _orderAllCount1 = value; OnPropertyChanged("OrderAllCount1"); }
        }

        int _invoiceUserCount { get; set; }
        public int InvoiceUserCount
        {
            get { return _invoiceUserCount; }
            set { _invoiceUserCount = value; OnPropertyChanged("InvoiceUserCount"); }
        }

        int _invoiceAllCount { get; set; }
        public int InvoiceAllCount
        {
            get { return _invoiceAllCount; }
            set { _invoiceAllCount = value; OnPropertyChanged("InvoiceAllCount"); }
        }

        int _custPayUserCount { get; set; }
        public int CustPayUserCount
        {
            get { return _custPayUserCount; }
            set { _custPayUserCount = value; OnPropertyChanged("CustPayUserCount"); }
        }

        int _custPayAllCount { get; set; }
        public int CustPayAllCount
        {
            get { return _custPayAllCount; }
            set { _custPayAllCount = value; OnPropertyChanged("CustPayAllCount"); }
        }

        int _orderDocUserCount { get; set; }
        public int OrderDocUserCount
        {
            get { return _orderDocUserCount; }
            set { _orderDocUserCount = value; OnPropertyChanged("OrderDocUserCount"); }
        }

        int _orderDocAllCount { get; set; }
        public int OrderDocAllCount
        {
            get { return _orderDocAllCount; }
            set { _orderDocAllCount = value; OnPropertyChanged("OrderDocAllCount"); }
        }

        int _invDocUserCount { get; set; }
        public int InvDocUserCount
        {
            get { return _invDocUserCount; }
            set { _invDocUserCount = value; OnPropertyChanged("InvDocUserCount"); }
        }
        int _invDocAllCount { get; set; }
        /// <summary>
        /// Both members of each pair are plain int with no range check, so negative values are
        /// accepted and stored as given.
        /// </summary>
        public int InvDocAllCount
        {
            get { return _invDocAllCount; }
            set { _invDocAllCount = value; OnPropertyChanged("InvDocAllCount"); }
        }

        int _vendUserCount { get; set; }
        public int VendUserCount
        {
            get { return _vendUserCount; }
            set { _vendUserCount = value; OnPropertyChanged("VendUserCount"); }
        }

        int _vendAllCount { get; set; }
        public int VendAllCount
        {
            get { return _vendAllCount; }
            set { _vendAllCount = value; OnPropertyChanged("VendAllCount"); }
        }

        int _journalCBUserCount { get; set; }
        public int JournalCBUserCount
        {
            get { return _journalCBUserCount; }
            set { _journalCBUserCount = value; OnPropertyChanged("JournalCBUserCount"); }
        }

        int _journalCBAllCount { get; set; }
        public int JournalCBAllCount
        {
            get { return _journalCBAllCount; }
            set { _journalCBAllCount = value; OnPropertyChanged("JournalCBAllCount"); }
        }

        int _orderDocQUserCount { get; set; }
        public int OrderDocQUserCount
        {
            get { return _orderDocQUserCount; }
            set { _orderDocQUserCount = value; OnPropertyChanged("OrderDocQUserCount"); }
        }

        int _orderDocQAllCount { get; set; }
        public int OrderDocQAllCount
        {
            get { return _orderDocQAllCount; }
            set { _orderDocQAllCount = value; OnPropertyChanged("OrderDocQAllCount"); }
        }

        int _delAdvUserCount { get; set; }
        public int DelAdvUserCount
        {
            get { return _delAdvUserCount; }
            set { _delAdvUserCount = value; OnPropertyChanged("DelAdvUserCount"); }
        }

        int _delAdvAllCount { get; set; }
        public int DelAdvAllCount
        {
            get { return _delAdvAllCount; }
            set { _delAdvAllCount = value; OnPropertyChanged("DelAdvAllCount"); }
        }

        int _orderDocPUserCount { get; set; }
        /// <summary>
        /// The OrderDocQ, OrderDocP and OrderDocPG pairs are each stored apart from the OrderDoc
        /// pair, and none of them is derived from another.
        /// </summary>
        public int OrderDocPUserCount
        {
            get { return _orderDocPUserCount; }
            set { _orderDocPUserCount = value; OnPropertyChanged("OrderDocPUserCount"); }
        }

        int _orderDocPAllCount { get; set; }
        public int OrderDocPAllCount
        {
            get { return _orderDocPAllCount; }
            set { _orderDocPAllCount = value; OnPropertyChanged("OrderDocPAllCount"); }
        }

        int _orderDocPGUserCount { get; set; }
        public int OrderDocPGUserCount
        {
            get { return _orderDocPGUserCount; }
            set { _orderDocPGUserCount = value; OnPropertyChanged("OrderDocPGUserCount"); }
        }

        int _orderDocPGAllCount { get; set; }
        public int OrderDocPGAllCount
        {
            get { return _orderDocPGAllCount; }
            set { _orderDocPGAllCount = value; OnPropertyChanged("OrderDocPGAllCount"); }
        }
    }

}
