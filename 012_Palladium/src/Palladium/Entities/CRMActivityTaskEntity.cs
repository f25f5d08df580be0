/*
 * Holds one row that joins an activity with one of its actions. The activity part (ID, name,
 * group, status, linked numbers, creator and pipeline text) sits above the //Action marker. The
 * action part (description, due date, assignee, status, dates, users and type) sits below it,
 * followed by prospect and customer contact details. Each public property wraps a private
 * auto-property of the same type. On set, it stores the value and then passes its own name to
 * BaseEntity's OnPropertyChanged. Nothing is validated, and construction assigns no values.
 */
namespace Palladium.Entities
{
    public class CRMActivityTaskEntity : BaseEntity
    {
        /// <summary>
        /// Only calls the base constructor, so strings start null, numbers 0, flags false and
        /// non-nullable dates DateTime.MinValue.
        /// </summary>
        public CRMActivityTaskEntity()
            : base()
        {
        }

        /// <summary>
        /// The backing members are private auto-properties, not fields. Reading or writing one
        /// inside the class skips the public setter and so makes no OnPropertyChanged call.
        /// </summary>
        private long _activityID { get; set; }
        public long ActivityID
        {
            get { return _activityID; }
            set { _activityID = value; OnPropertyChanged("ActivityID"); }
        }
        private string _activityName { get; set; }
        public string ActivityName
        {
            get { return _activityName; }
            set { _activityName = value; OnPropertyChanged("ActivityName"); }
        }
        private string _activityGroupName { get; set; }
        public string ActivityGroupName
        {
            get { return _activityGroupName; }
            set { _activityGroupName = value; OnPropertyChanged("ActivityGroupName"); }
        }
        private string _activityStatus { get; set; }
        public string ActivityStatus
        {
            get { return _activityStatus; }
            set { _activityStatus = value; OnPropertyChanged("ActivityStatus"); }
        }
        /// <summary>
        /// Non-nullable, so a row with no creation date reads DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime _activityCreatedDate { get; set; }
        public System.DateTime ActivityCreatedDate
        {
            get { return _activityCreatedDate; }
            set { _activityCreatedDate = value; OnPropertyChanged("ActivityCreatedDate"); }
        }
        private string _customerNumber { get; set; }
        public string CustomerNumber
        {
            get { return _customerNumber; }
            set { _customerNumber = value; OnPropertyChanged("CustomerNumber"); }
        }
        /// <summary>
        /// CustomerName has no counterpart in CRMActivityEntity, which carries CustomerDescription
        /// instead, so copying between the two types needs this mapped by hand.
        /// </summary>
        private string _customerName { get; set; }
        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; OnPropertyChanged("CustomerName"); }
        }
        private string _vendorNumber { get; set; }
        public string VendorNumber
        {
            get { return _vendorNumber; }
            set { _vendorNumber = value; OnPropertyChanged("VendorNumber"); }
        }
        private string _inventoryItemNumber { get; set; }
        public string InventoryItemNumber
        {
            get { return _inventoryItemNumber; }
            set { _inventoryItemNumber = value; OnPropertyChanged("InventoryItemNumber"); }
        }
        private string _projectNumber { get; set; }
        public string ProjectNumber
        {
            get { return _projectNumber; }
            set { _projectNumber = value; OnPropertyChanged("ProjectNumber"); }
        }
         private string _createdUser { get; set; }
        public string CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; OnPropertyChanged("CreatedUser"); }
        }
        private string _updatedUser { get; set; }
        public string UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; OnPropertyChanged("UpdatedUser"); }
        }
        private System.Nullable<System.DateTime> _updatedDate { get; set; }
        public System.Nullable<System.DateTime> UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; OnPropertyChanged("UpdatedDate"); }
        }
        /// <summary>
        /// Starts false and is stored independently of SalesPipelineText; setting one does not
        /// affect the other.
        /// </summary>
        private bool _isSalesGroup { get; set; }
        public bool IsSalesGroup
        {
            get { return _isSalesGroup; }
            set { _isSalesGroup = value; OnPropertyChanged("IsSalesGroup"); }
        }
        private string _salesPipelineText { get; set; }
        public string SalesPipelineText
        {
            get { return _salesPipelineText; }
            set { _salesPipelineText = value; OnPropertyChanged("SalesPipelineText"); }
        }
        //Action
        private string _actionDescription { get; set; }
        public string ActionDescription
        {
            get { return _actionDescription; }
            set { _actionDescription = value; OnPropertyChanged("ActionDescription"); }
        }
        /// <summary>
        /// DueDate is non-nullable, unlike ActionCreatedDate and ActionUpdateDate. An action row
        /// without a due date therefore reads DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime _dueDate { get; set; }
        public System.DateTime DueDate
        {
            get { return _dueDate; }
            set { _dueDate = value; OnPropertyChanged("DueDate"); }
        }
         /// <summary>
         /// Stored as one string with no parsing or checks.
         /// </summary>
         private string _assignTo { get; set; }
         public string AssignTo
        {
            get { return _assignTo; }
            set { _assignTo = value; OnPropertyChanged("AssignTo"); }
        }
        private string _actionStatus { get; set; }
        public string ActionStatus
        {
            get { return _actionStatus; }
            set { _actionStatus = value; OnPropertyChanged("ActionStatus"); }
        }
        /// <summary>
        /// ActionCreatedDate and ActionUpdateDate read as null until set. UpdatedDate above is a
        /// separate value for the activity side.
        /// </summary>
        private System.Nullable<System.DateTime> _actionCreatedDate { get; set; }
        public System.Nullable<System.DateTime> ActionCreatedDate
        {
            get { return _actionCreatedDate; }
            set { _actionCreatedDate = value; OnPropertyChanged("ActionCreatedDate"); }
        }
        private System.Nullable<System.DateTime> _actionUpdateDate { get; set; }
        public System.Nullable<System.DateTime> ActionUpdateDate
        {
            get { return _actionUpdateDate; }
            set { _actionUpdateDate = value; OnPropertyChanged("ActionUpdateDate"); }
        }
        private string _actionCreatedUser { get; set; }
        public string ActionCreatedUser
        {
            get { return _actionCreatedUser; }
            set { _actionCreatedUser = value; OnPropertyChanged("ActionCreatedUser"); }
        }
        private string _actionUpdatedUser { get; set; }
        public string ActionUpdatedUser
        {
            get { return _actionUpdatedUser; }
            set { _actionUpdatedUser = value; OnPropertyChanged("ActionUpdatedUser"); }
        }
        /// <summary>
        /// ActionType is a free string; the setter accepts any value, including null.
        /// </summary>
        private string _actionType { get; set; }
        public string ActionType
        {
            get { return _actionType; }
            set { _actionType = value; OnPropertyChanged("ActionType"); }
        }
        /// <summary>
        /// A decimal despite the Text suffix; it starts at 0.
        /// </summary>
        private decimal _valueText { get; set; }
        public decimal ValueText
        {
            get { return _valueText; }
            set { _valueText = value; OnPropertyChanged("ValueText"); }
        }
        /// <summary>
        /// The prospect fields and the customer fields below are independent. Both groups may be
        /// filled for one row, and nothing here chooses between them.
        /// </summary>
        private string _prosName { get; set; }
        public string ProsName
        {
            get { return _prosName; }
            set { _prosName = value; OnPropertyChanged("ProsName"); }
        }
        private string _prosCompanyName { get; set; }
        public string ProsCompanyName
        {
            get { return _prosCompanyName; }
            set { _prosCompanyName = value; OnPropertyChanged("ProsCompanyName"); }
        }
        private string _prosContactNo { get; set; }
        public string ProsContactNo
        {
            get { return _prosContactNo; }
            set { _prosContactNo = value; OnPropertyChanged("ProsContactNo"); }
        }
        private string _prosEmailId { get; set; }
        public string ProsEmailId
        {
            get { return _prosEmailId; }
            set { _prosEmailId = value; OnPropertyChanged("ProsEmailId"); }
        }

        private string _prosAddress { get; set; }

        public string ProsAddress
        {
            get { return _prosAddress; }
            set { _prosAddress = value; OnPropertyChanged("ProsAddress"); }
        }

        private string _custPhoneNo { get; set; }

        public string CustPhoneNo
        {
            get { return _custPhoneNo; }
            set { _custPhoneNo = value; OnPropertyChanged("CustPhoneNo"); }
        }

        private string _custMobileNo { get; set; }

        public string CustMobileNo
        {
            get { return _custMobileNo; }
            set { _custMobileNo = value; OnPropertyChanged("CustMobileNo"); }
        }

        private string _custEmailId { get; set; }

        public string CustEmailId
        {
            get { return _custEmailId; }
            set { _custEmailId = value; OnPropertyChanged("CustEmailId"); }
        }
        private string _custAddress { get; set; }
        public string CustAddress
        {
            get { return _custAddress; }
            set { _custAddress = value; OnPropertyChanged("CustAddress"); }
        }
        /// <summary>
        /// An int with no range checked here. Unlike CRMActivityEntity, this type has no
        /// CustomerProspectCheck string alongside it.
        /// </summary>
        private int _customerProspect { get; set; }
        public int CustomerProspect
        {
            get { return _customerProspect; }
            set { _customerProspect = value; OnPropertyChanged("CustomerProspect"); }
        }
    }
}
