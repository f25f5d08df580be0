/*
 * Describes one approver as a plain BaseEntity data object: user and group, notification choice,
 * document limit, type, priority, approval status in text and integer form, the row update time
 * and an action string.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class ApproverEntity : BaseEntity
    {
        #region Public Properties

        public int ID { get; set; }
        public string UserName { get; set; }

        public string GroupName { get; set; }

        public string PreferredNotification { get; set; }

        /// <summary>
        /// This property returns the approver document limit
        /// </summary>
        public decimal DocLimitIncl { get; set; }

        public int ApproverType { get; set; }

        public string PriorityLevel { get; set; }


        public int ApproverGroupId { get; set; }
        public string ApproverName { get; set; }
        public string ApprovalStatus { get; set; }
        /// <summary>
        /// Kept separately from ApprovalStatus; nothing here keeps the two in step.
        /// </summary>
        public int IntApprovalStatus { get; set; }
        public string Notification { get; set; }
        public DateTime RowUpdated { get; set; }
        #endregion

        public string Action { get; set; }
    }
}
