/*
 * Holds one CRM activity as a flat set of bindable properties. These cover its identity and text,
 * status and priority, and links to customer, vendor, inventory item, project and transaction
 * numbers. They also cover prospect and customer contact details, dates, flags, counts,
 * coordinates and three observable collections. Each setter stores the new value first and then
 * passes the property's own name to BaseEntity's OnPropertyChanged, so a handler that reads the
 * property back sees the new value. The setters neither validate input nor compare it with the old
 * value, so assigning the same value again still makes the call. IsOverDue is the only member that
 * starts with a non-default value.
 */
namespace Palladium.Entities
{
    public class CRMActivityEntity : BaseEntity
    {
        /// <summary>
        /// Starts at 0; nothing in this class assigns, checks or generates the ID.
        /// </summary>
        private long _activityID;

        /// <summary>
        /// Backed by the public field _isOverDue declared further down, which starts as true, so a
        /// new entity reads as overdue until something sets this to false. Nothing in the class
        /// derives this flag from ActivityDueDate.
        /// </summary>
        public bool IsOverDue
        {
            get { return _isOverDue; }
            set { _isOverDue = value; OnPropertyChanged("IsOverDue"); }
        }

        public long ActivityID
        {
            get { return _activityID; }
            set { _activityID = value; OnPropertyChanged("ActivityID"); }
        }

        /// <summary>
        /// AssignedUserCount and UnAssignedUserCount are separate counts: neither setter adjusts
        /// the other, and neither rejects negative values.
        /// </summary>
        private int _assignedUserCount;

        public int AssignedUserCount
        {
            get { return _assignedUserCount; }
            set { _assignedUserCount = value; OnPropertyChanged("AssignedUserCount"); }
        }

        private int _unAssignedUserCount;

        public int UnAssignedUserCount
        {
            get { return _unAssignedUserCount; }
            set { _unAssignedUserCount = value; OnPropertyChanged("UnAssignedUserCount"); }
        }

        private string _activityName;

        public string ActivityName
        {
            get { return _activityName; }
            set { _activityName = value; OnPropertyChanged("ActivityName"); }
        }
        /// <summary>
        /// This string is kept apart from the bool IsNotificationRead below; setting one leaves the
        /// other unchanged, so the two can disagree.
        /// </summary>
        private string _notiificationRead;

        public string NotiificationRead
        {
            get { return _notiificationRead; }
            set { _notiificationRead = value; OnPropertyChanged("NotiificationRead"); }
        }
        /// <summary>
        /// Backs IsNotificationRead despite its name; it starts false.
        /// </summary>
        private bool _nosNotificationRead;

        public bool IsNotificationRead
        {
            get { return _nosNotificationRead; }
            set { _nosNotificationRead = value; OnPropertyChanged("IsNotificationRead"); }
        }

        private string _activityDescription;

        public string ActivityDescription
        {
            get { return _activityDescription; }
            set { _activityDescription = value; OnPropertyChanged("ActivityDescription"); }
        }

        private string _activityGroupName;

        public string ActivityGroupName
        {
            get { return _activityGroupName; }
            set { _activityGroupName = value; OnPropertyChanged("ActivityGroupName"); }
        }

        private string _salesPipelineText;

        public string SalesPipelineText
        {
            get { return _salesPipelineText; }
            set { _salesPipelineText = value; OnPropertyChanged("SalesPipelineText"); }
        }

        /// <summary>
        /// Stored exactly as given; the setter enforces no 0 to 100 or other range, so 150 or -5
        /// are kept as they are.
        /// </summary>
        private decimal _salesPipelinePercentage;

        public decimal SalesPipelinePercentage
        {
            get { return _salesPipelinePercentage; }
            set { _salesPipelinePercentage = value; OnPropertyChanged("SalesPipelinePercentage"); }
        }

        private string _activityStatus;

        public string ActivityStatus
        {
            get { return _activityStatus; }
            set { _activityStatus = value; OnPropertyChanged("ActivityStatus"); }
        }

        private string _activityPriority;

        public string ActivityPriority
        {
            get { return _activityPriority; }
            set { _activityPriority = value; OnPropertyChanged("ActivityPriority"); }
        }

        /// <summary>
        /// The customer, vendor, inventory item, project and transaction numbers are independent
        /// strings. All of them may be null at once, and setting one clears none of the others.
        /// </summary>
        private string _customerNumber;

        public string CustomerNumber
        {
            get { return _customerNumber; }
            set { _customerNumber = value; OnPropertyChanged("CustomerNumber"); }
        }
        private string _vendorNumber;

        public string VendorNumber
        {
            get { return _vendorNumber; }
            set { _vendorNumber = value; OnPropertyChanged("VendorNumber"); }
        }
        private string _inventoryItemNumber;

        public string InventoryItemNumber
        {
            get { return _inventoryItemNumber; }
            set { _inventoryItemNumber = value; OnPropertyChanged("InventoryItemNumber"); }
        }
        private string _projectNumber;

        public string ProjectNumber
        {
            get { return _projectNumber; }
            set { _projectNumber = value; OnPropertyChanged("ProjectNumber"); }
        }

        private string _customerContactNo;

        public string CustomerContactNo
        {
            get { return _customerContactNo; }
            set { _customerContactNo = value; OnPropertyChanged("CustomerContactNo"); }
        }

        private string _vendorContactNo;

        public string VendorContactNo
        {
            get { return _vendorContactNo; }
            set { _vendorContactNo = value; OnPropertyChanged("VendorContactNo"); }
        }

        private string _transactionType;

        public string TransactionType
        {
            get { return _transactionType; }
            set { _transactionType = value; OnPropertyChanged("TransactionType"); }
        }

        private string _transactionNumber;

        public string TransactionNumber
        {
            get { return _transactionNumber; }
            set { _transactionNumber = value; OnPropertyChanged("TransactionNumber"); }
        }

        /// <summary>
        /// Has no property here; nothing in this class reads or writes it.
        /// </summary>
        private string _attachedDescription;

        private string _activityCreatedUser;

        public string ActivityCreatedUser
        {
            get { return _activityCreatedUser; }
            set { _activityCreatedUser = value; OnPropertyChanged("ActivityCreatedUser"); }
        }

        /// <summary>
        /// Non-nullable, so it reads as DateTime.MinValue until set. ActivityDueDate, UpdatedDate,
        /// NotificationReadDate and CreatedDate are nullable and read as null instead.
        /// </summary>
        private System.DateTime _activityCreatedDate;

        public System.DateTime ActivityCreatedDate
        {
            get { return _activityCreatedDate; }
            set { _activityCreatedDate = value; OnPropertyChanged("ActivityCreatedDate"); }
        }

        private System.Nullable<System.DateTime> _activityDueDate;

        public System.Nullable<System.DateTime> ActivityDueDate
        {
            get { return _activityDueDate; }
            set { _activityDueDate = value; OnPropertyChanged("ActivityDueDate"); }
        }

        /// <summary>
        /// Both notify flags start false and are plain stored values; nothing in this class acts on
        /// them.
        /// </summary>
        private bool _isNotifyOwnerofActions;

        public bool IsNotifyOwnerofActions
        {
            get { return _isNotifyOwnerofActions; }
            set { _isNotifyOwnerofActions = value; OnPropertyChanged("IsNotifyOwnerofActions"); }
        }

        private bool _isNotifyGroupofActivity;

        public bool IsNotifyGroupofActivity
        {
            get { return _isNotifyGroupofActivity; }
            set { _isNotifyGroupofActivity = value; OnPropertyChanged("IsNotifyGroupofActivity"); }
        }

        /// <summary>
        /// CreatedUser and CreatedDate sit beside ActivityCreatedUser and ActivityCreatedDate as
        /// separate values, and nothing copies one pair into the other.
        /// </summary>
        private string _createdUser;

        public string CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; OnPropertyChanged("CreatedUser"); }
        }
        private string _updatedUser;

        public string UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; OnPropertyChanged("UpdatedUser"); }
        }
        private string _notificationsType;

        public string NotificationsType
        {
            get { return _notificationsType; }
            set { _notificationsType = value; OnPropertyChanged("NotificationsType"); }
        }

        private System.Nullable<System.DateTime> _updatedDate;

        public System.Nullable<System.DateTime> UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; OnPropertyChanged("UpdatedDate"); }
        }

        private System.Nullable<System.DateTime> _notificationReadDate;

        public System.Nullable<System.DateTime> NotificationReadDate
        {
            get { return _notificationReadDate; }
            set { _notificationReadDate = value; OnPropertyChanged("NotificationReadDate"); }
        }

        private System.Nullable<System.DateTime> _createdDate;

        public System.Nullable<System.DateTime> CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; OnPropertyChanged("CreatedDate"); }
        }

        /// <summary>
        /// Starts false, so a newly built entity counts as active until IsInactive is set.
        /// </summary>
        private bool _isInActive;

        public bool IsInactive
        {
            get { return _isInActive; }
            set { _isInActive = value; OnPropertyChanged("IsInactive"); }
        }

        private bool _isSalesGroup;

        public bool IsSalesGroup
        {
            get { return _isSalesGroup; }
            set { _isSalesGroup = value; OnPropertyChanged("IsSalesGroup"); }
        }

        /// <summary>
        /// Null until assigned, as are the two collections below. The constructor creates none of
        /// them, so callers must set a collection before adding items to it.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<string> _fileList;

        public System.Collections.ObjectModel.ObservableCollection<string> FileList
        {
            get
            {
                return _fileList;
            }
            set
            {
                // Notification fires only when the whole collection is replaced. Items added or
                // removed later raise the collection's own CollectionChanged event, not a FileList
                // change.
                _fileList = value;
                OnPropertyChanged("FileList");
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<Entities.CRMActivityActionEntity> _cRMActivityActionEntities;

        public System.Collections.ObjectModel.ObservableCollection<Entities.CRMActivityActionEntity> CRMActivityActionEntities
        {
            get
            {
                return _cRMActivityActionEntities;
            }
            set
            {
                _cRMActivityActionEntities = value;
                OnPropertyChanged("CRMActivityActionEntities");
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<Entities.CRMItemTypeOptFieldsEntity> _cRMItemTypeOptFieldsEntities;

        public System.Collections.ObjectModel.ObservableCollection<Entities.CRMItemTypeOptFieldsEntity> CRMItemTypeOptFieldsEntities
        {
            get
            {
                return _cRMItemTypeOptFieldsEntities;
            }
            set
            {
                _cRMItemTypeOptFieldsEntities = value;
                OnPropertyChanged("CRMItemTypeOptFieldsEntities");
            }
        }
        /// <summary>
        /// A decimal despite the Text suffix; it starts at 0.
        /// </summary>
        private decimal _valueText;

        public decimal ValueText
        {
            get { return _valueText; }
            set { _valueText = value; OnPropertyChanged("ValueText"); }
        }
        /// <summary>
        /// The prospect fields and the customer fields that follow are independent strings. Both
        /// groups can be filled for one activity, and no code here chooses between them.
        /// </summary>
        private string _prosName;

        public string ProsName
        {
            get { return _prosName; }
            set { _prosName = value; OnPropertyChanged("ProsName"); }
        }
        private string _prosCompanyName;

        public string ProsCompanyName
        {
            get { return _prosCompanyName; }
            set { _prosCompanyName = value; OnPropertyChanged("ProsCompanyName"); }
        }
        private string _prosContactNo;

        public string ProsContactNo
        {
            get { return _prosContactNo; }
            set { _prosContactNo = value; OnPropertyChanged("ProsContactNo"); }
        }
        private string _prosEmailId;

        public string ProsEmailId
        {
            get { return _prosEmailId; }
            set { _prosEmailId = value; OnPropertyChanged("ProsEmailId"); }
        }

        private string _prosAddress;

        public string ProsAddress
        {
            get { return _prosAddress; }
            set { _prosAddress = value; OnPropertyChanged("ProsAddress"); }
        }

        private string _custPhoneNo;

        public string CustPhoneNo
        {
            get { return _custPhoneNo; }
            set { _custPhoneNo = value; OnPropertyChanged("CustPhoneNo"); }
        }

        private string _custMobileNo;

        public string CustMobileNo
        {
            get { return _custMobileNo; }
            set { _custMobileNo = value; OnPropertyChanged("CustMobileNo"); }
        }

        private string _custEmailId;

        public string CustEmailId
        {
            get { return _custEmailId; }
            set { _custEmailId = value; OnPropertyChanged("CustEmailId"); }
        }
        private string _custAddress;

        public string CustAddress
        {
            get { return _custAddress; }
            set { _custAddress = value; OnPropertyChanged("CustAddress"); }
        }
        /// <summary>
        /// CustomerProspect (an int) and CustomerProspectCheck (a string) are stored separately;
        /// neither setter keeps the other in step.
        /// </summary>
        private int _customerProspect;

        public int CustomerProspect
        {
            get { return _customerProspect; }
            set { _customerProspect = value; OnPropertyChanged("CustomerProspect"); }
        }
        private string _customerProspectCheck;

        public string CustomerProspectCheck
        {
            get { return _customerProspectCheck; }
            set { _customerProspectCheck = value; OnPropertyChanged("CustomerProspectCheck"); }
        }

        /// <summary>
        /// Public and initialised to true. Code that writes this field directly skips the
        /// OnPropertyChanged call that the IsOverDue setter makes.
        /// </summary>
        public bool _isOverDue = true;

        /// <summary>
        /// Only calls the base constructor; every other member keeps its type default, apart from
        /// _isOverDue.
        /// </summary>
        public CRMActivityEntity()
            : base()
        {
        }
        /// <summary>
        /// The customer, project, vendor and inventory item descriptions pair with the matching
        /// number properties above but are set on their own. Changing a number does not update or
        /// clear its description.
        /// </summary>
        private string _customerDescription;

        public string CustomerDescription
        {
            get { return _customerDescription; }
            set { _customerDescription = value; OnPropertyChanged("CustomerDescription"); }
        }
        private string _projectDescription;

        public string ProjectDescription
        {
            get { return _projectDescription; }
            set { _projectDescription = value; OnPropertyChanged("ProjectDescription"); }
        }
        private string _vendorDescription;

        public string VendorDescription
        {
            get { return _vendorDescription; }
            set { _vendorDescription = value; OnPropertyChanged("VendorDescription"); }
        }
        private string _inventoryItemDescription;

        public string InventoryItemDescription
        {
            get { return _inventoryItemDescription; }
            set { _inventoryItemDescription = value; OnPropertyChanged("InventoryItemDescription"); }
        }

        /// <summary>
        /// Latitude and Longitude start at 0 and accept any double; no check limits them to -90..90
        /// or -180..180.
        /// </summary>
        private double _latitude;

        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; OnPropertyChanged("Latitude"); }
        }

        private double _longitude;

        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; OnPropertyChanged("Longitude"); }
        }

    }
}
