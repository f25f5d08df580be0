using DevExpress.XtraScheduler;
using Palladium.Entities.ControlPanel;
using System;

namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// AppointmentDetailsEntity
    /// </summary>
    public class AppointmentDetailsEntity
    {
        /// <summary>
        /// Gets or Sets ActivityID
        /// </summary>
        public long ActivityID { get; set; }

        /// <summary>
        /// Gets or Sets Activity Name
        /// </summary>
        public string ActivityName { get; set; }

        /// <summary>
        /// Gets or Sets Activity Description
        /// </summary>
        public string ActivityDescription { get; set; }

        /// <summary>
        /// Gets or Sets ActivityGroupName
        /// </summary>
        public string ActivityGroupName { get; set; }

        /// <summary>
        /// Gets or Sets ActivityStatus
        /// </summary>
        public string ActivityStatus { get; set; }

        /// <summary>
        /// Gets or Sets ActivityCreatedDate
        /// </summary>
        public DateTime ActivityCreatedDate { get; set; }

        /// <summary>
        /// Gets or Sets ActivityCustomerNumber
        /// </summary>
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Gets or Sets ActivityVendorNumber
        /// </summary>
        public string VendorNumber { get; set; }

        /// <summary>
        /// Gets or Sets ActivityInventoryItemNumber
        /// </summary>
        public string InventoryItemNumber { get; set; }

        /// <summary>
        /// Gets or Sets ActivityProjectNo
        /// </summary>
        public string ProjectNumber { get; set; }

        /// <summary>
        /// Gets or Sets ActivityCustomerContactNo
        /// </summary>
        public string CustomerContactNo { get; set; }

        /// <summary>
        /// Gets or Sets ActivityVendorContactNo
        /// </summary>
        public string VendorContactNo { get; set; }

        /// <summary>
        /// Gets or Sets ActivityTransactionCode
        /// </summary>
        public string TransactionType { get; set; }

        /// <summary>
        /// Gets or Sets ActivityTransactionNumber
        /// </summary>
        public string TransactionNumber { get; set; }

        /// <summary>
        /// Gets or Sets ActivityCreatedUser
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// Gets or Sets IsSalesGroup
        /// </summary>
        public bool IsSalesGroup { get; set; }

        /// <summary>
        /// Gets or Sets SalesPipelineText
        /// </summary>
        public string SalesPipelineText { get; set; }

        /// <summary>
        /// Gets or Sets SalesPipelinePercentage
        /// </summary>
        public decimal SalesPipelinePercentage { get; set; }

        /// <summary>
        /// Gets or Sets ActivityCreatedUser
        /// </summary>
        public string ActivityCreatedUser { get; set; }

        /// <summary>
        /// Gets or Sets Action ID
        /// </summary>
        public long ActivityActionID { get; set; }

        /// <summary>
        /// Gets or Sets ActionDescription
        /// </summary>
        public string ActionDescription { get; set; }

        /// <summary>
        /// Gets or Sets DueDate
        /// </summary>
        public DateTime DueDate { get; set; }

        /// <summary>
        /// Gets or Sets AssignedTo
        /// </summary>
        public string AssignTo { get; set; }

        /// <summary>
        /// Gets or Sets ActionStatus
        /// </summary>
        public string ActionStatus { get; set; }

        /// <summary>
        /// Gets or Sets ActionCeatedDate
        /// </summary>
        public DateTime ActionCeatedDate { get; set; }

        /// <summary>
        /// Gets or Sets ActionCreatedUser
        /// </summary>
        public string ActionCreatedUser { get; set; }

        /// <summary>
        /// Gets or Sets ActionType
        /// </summary>
        public string ActionType { get; set; }

        /// <summary>
        /// Gets or Sets Subject
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or SetsDescription
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or SetsAllDay
        /// </summary>
        public bool AllDay { get; set; }

        /// <summary>
        /// Gets or SetsLocation
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Gets or Sets ResourceId
        /// </summary>
        public string ResourceId { get; set; }

        /// <summary>
        /// Gets or Sets StartTime
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or Sets EndTime
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Gets or Sets EmailId
        /// </summary>
        public string EmailId { get; set; }

        /// <summary>
        /// Gets or Sets IsActionReopened
        /// </summary>
        public bool IsActionReopened { get; set; }

        /// <summary>
        /// Gets or Sets ActionReopenedUserName
        /// </summary>
        public string ActionReopenedUserName { get; set; }

        /// <summary>
        /// Gets or Sets IsNotifyOnSalesDocuments
        /// </summary>
        public bool IsNotifyOnSalesDocuments { get; set; }

        /// <summary>
        /// Gets or Sets ActionEmailID
        /// </summary>
        public string ActionEmailID { get; set; }

        /// <summary>
        /// Gets or Sets ActivityEmailID
        /// </summary>
        public string ActivityEmailID { get; set; }

        /// <summary>
        /// Gets or Sets Status Group
        /// </summary>
        public int StatusGroup { get; set; }

        /// <summary>
        /// Gets or Sets AssignToold
        /// </summary>
        public string AssignToold { get; set; }

        /// <summary>
        /// Int label index, kept beside the scheduler fields.
        /// </summary>
        public int Label { get; set; }

        /// <summary>
        /// Copies only Id, Subject, Location, Start, End and Description. Every other field keeps
        /// its default, for example IsSalesGroup false and DueDate DateTime.MinValue.
        /// </summary>
        public static AppointmentDetailsEntity ConvertFrom(Appointment appointment)
        {
            // A null appointment.Id becomes -1, so -1 marks an unsaved appointment. A non-null Id
            // must be a boxed long, or the cast throws InvalidCastException.
            return new AppointmentDetailsEntity
            {
                ActivityID = appointment.Id == null ? -1 : (long)appointment.Id,
                ActivityName = appointment.Subject,
                Location = appointment.Location,
                StartTime = appointment.Start,
                EndTime = appointment.End,
                ActivityDescription = appointment.Description
            };
        }
    }

    /// <summary>
    /// Filter criteria. Id and Inactive are nullable, so null can stand for leaving that condition
    /// out of the filter.
    /// </summary>
    public class AuthorizationFilterCriteria
    {
        #region Global Constants

        #endregion

        #region Constructors and Destructor

        #endregion

        #region Properties

        public long? Id { get; set; }

        public string AuthReasonCode { get; set; }

        public string AuthReasonDesc { get; set; }

        public bool? Inactive { get; set; }

        #endregion
    }
}
