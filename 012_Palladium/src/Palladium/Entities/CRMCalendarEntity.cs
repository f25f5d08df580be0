/*
 * Carries a calendar appointment together with activity and action fields. Some properties notify:
 * their setters pass their own name to BaseEntity's OnPropertyChanged. These are AppointmentType,
 * Status, Label, CalendarId, Start, EndTime, StatusGroup and AssignToold. All others are plain
 * auto-properties that notify nothing. Setting EndTime has a side effect: after notifying, it
 * calls LoadLable, which writes LabelID from DueDate. DueDate must therefore be assigned before
 * EndTime for LabelID to match it. A later change to DueDate leaves LabelID unchanged until
 * EndTime is set again.
 */
namespace Palladium.Entities
{
    public class CRMCalendarEntity : BaseEntity
    {
        private int _appointmentType { get; set; }
        public int AppointmentType
        {
            get { return _appointmentType; }
            set { _appointmentType = value; OnPropertyChanged("AppointmentType"); }
        }
        private int _status { get; set; }
        public int Status
        {
            get { return _status; }
            set { _status = value; OnPropertyChanged("Status"); }
        }
        /// <summary>
        /// Label is a separate notifying int; LoadLable writes LabelID, not this property.
        /// </summary>
        private int _Label { get; set; }
        public int Label
        {
            get { return _Label; }
            set { _Label = value; OnPropertyChanged("Label"); }
        }
        private int _CalendarId { get; set; }
        public int CalendarId
        {
            get { return _CalendarId; }
            set { _CalendarId = value; OnPropertyChanged("CalendarId"); }
        }
        private System.DateTime _Start { get; set; }
        public System.DateTime Start
        {
            get { return _Start; }
            set { _Start = value; OnPropertyChanged("Start"); }
        }
        /// <summary>
        /// StartTime is a plain auto-property, so unlike Start and EndTime it notifies nothing and
        /// triggers no label update.
        /// </summary>
        private System.DateTime _endTime{ get; set; }
        public System.DateTime StartTime { get; set; }
        public System.DateTime EndTime
        {
            get { return _endTime; }
            // The notification runs before LoadLable, so a handler reacting to EndTime still sees
            // the LabelID from before this assignment.
            set { _endTime = value; OnPropertyChanged("EndTime"); LoadLable(); }
        }
        public bool AllDay { get; set; }
        public string Subject { get; set; }
        public long ID { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string ResourceId { get; set; }
        public System.DateTime StartDate { get; set; }
        public long ActivityID { get; set; }
        public string ActivityName { get; set; }
        public string ActivityDescription { get; set; }
        public string ActivityGroupName { get; set; }
        public string ActivityStatus { get; set; }
        public System.DateTime ActivityCreatedDate { get; set; }
        public string CustomerNumber { get; set; }
        public string VendorNumber { get; set; }
        public string InventoryItemNumber { get; set; }
        public string ProjectNumber { get; set; }
        public string CustomerContactNo { get; set; }
        public string VendorContactNo { get; set; }
        public string TransactionType { get; set; }
        public string TransactionNumber { get; set; }
        public string CreatedUser { get; set; }
        public bool IsSalesGroup { get; set; }
        public string SalesPipelineText { get; set; }
        public decimal SalesPipelinePercentage { get; set; }
        public string ActivityCreatedUser { get; set; }
        public long ActivityActionID { get; set; }
        public string ActionDescription { get; set; }
        /// <summary>
        /// Read by LoadLable. Left unset, it stays DateTime.MinValue, which falls seven or more
        /// days back and gives LabelID 3.
        /// </summary>
        public System.DateTime DueDate { get; set; }
        public string AssignTo { get; set; }
        public string ActionStatus { get; set; }
        public System.DateTime ActionCeatedDate { get; set; }
        public string ActionCreatedUser { get; set; }
        public string ActionType { get; set; }
        /// <summary>
        /// Written by LoadLable or directly. As a plain auto-property, its changes raise no
        /// notification.
        /// </summary>
        public int LabelID { get; set; }
        public string SignText { get; set; }
        private int _statusGroup { get; set; }
        public int StatusGroup
        {
            get { return _statusGroup; }
            set { _statusGroup = value; OnPropertyChanged("StatusGroup"); }
        }

        private string _assignToold { get; set; }
        public string AssignToold
        {
            get { return _assignToold; }
            set { _assignToold = value; OnPropertyChanged("AssignToold"); }
        }
        public CRMCalendarEntity()
            : base()
        {
        }

        /// <summary>
        /// Buckets DueDate against today's local date: 1 today, 2 seven or more days ahead, 3 seven
        /// or more days back, 4 one to six days back, 5 one to six days ahead. Example, today
        /// the 10th: the 10th gives 1, the 17th gives 2, the 2nd gives 3, the 5th gives 4, the 13th
        /// gives 5.
        /// </summary>
        private void LoadLable()
        {
            // Only the date part is compared, so 23:59 today still gives 1. The five branches
            // together cover every date, so each call overwrites LabelID.
            if (DueDate.Date == System.DateTime.Now.Date)
            {
                LabelID = 1;
            }
            else if (DueDate.Date >= System.DateTime.Now.Date.AddDays(7))
            {
                LabelID = 2;
            }
            else if (DueDate.Date <= System.DateTime.Now.Date.AddDays(-7))
            {
                LabelID = 3;
            }
            else if (DueDate.Date > System.DateTime.Now.Date.AddDays(-7) && DueDate.Date < System.DateTime.Now.Date)
            {
                LabelID = 4;
            }
            else if (DueDate.Date <= System.DateTime.Now.Date.AddDays(7) && DueDate.Date > System.DateTime.Now.Date)
            {
                LabelID = 5;
            }
        }
    }
}
