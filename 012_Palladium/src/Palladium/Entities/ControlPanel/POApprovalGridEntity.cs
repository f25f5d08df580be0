/*
 * A grid row for approval setup, inheriting BaseEntity. Only LimitIncFrom, LimitIncTo and
 * NotificationOrder raise the inherited OnPropertyChanged when set. A bound view therefore
 * refreshes on changes to those three but not on changes to any other property.
 */
namespace Palladium.Entities.ControlPanel
{
    public class POApprovalGridEntity : BaseEntity
    {
        /// <summary>
        /// Backing fields for the three notifying properties; assign through the properties, not
        /// these fields, or no change event fires.
        /// </summary>
        private decimal _limitIncFrom;
        private decimal _limitIncTo;
        private int _notificationOrder;

        public int ID { get; set; }
        public string GroupName { get; set; }
        public string Approver { get; set; }
        public bool IsSelected { get; set; }

        public decimal LimitIncFrom
        {
            get => _limitIncFrom;
            set
            {
                // The value is stored before notifying, so a handler that reads LimitIncFrom sees
                // the new value. The event fires on every set, even when the value is unchanged.
                _limitIncFrom = value;
                OnPropertyChanged(nameof(LimitIncFrom));
            }
        }
        public decimal LimitIncTo
        {
            get => _limitIncTo;
            set
            {
                _limitIncTo = value;
                OnPropertyChanged(nameof(LimitIncTo));
            }
        }
        public int NotificationOrder
        {
            get => _notificationOrder;
            set
            {
                _notificationOrder = value;
                OnPropertyChanged(nameof(NotificationOrder));
            }
        }

        /// <summary>
        /// From here on the properties are auto-properties and raise no change notification.
        /// </summary>
        public int ApproverType { get; set; }
        public string Notification { get; set; }
        public string Name { get; set; }
        public bool chkNames { get; set; }
        public bool Inactive { get; set; }
        public string UserName { get; set; }
        public int Priority { get; set; }
    }
}
