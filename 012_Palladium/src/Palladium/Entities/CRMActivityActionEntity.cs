using System;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    /// <summary>
    /// One action of a CRM activity. CRMActionUpdateFlag holds a CRMActionUpdateFlag value that
    /// tells an activity save whether to insert, update or skip the action; FileList holds paths of
    /// documents to attach.
    /// </summary>
    public class CRMActivityActionEntity : BaseEntity
    {
        public long ActivityActionID { get; set; }
        public long ActivityID { get; set; }
        public string ActionDescription { get; set; }
        public DateTime DueDate { get; set; }
        public string AssignTo { get; set; }
        public string ActionStatus { get; set; }
        public string ActionType { get; set; }
        public string EmailId { get; set; }
        public bool IsInactive { get; set; }
        public bool IsActionReopened { get; set; }
        public string ActionReopenedUserName { get; set; }
        public bool IsNotifyOnSalesDocuments { get; set; }
        public string SignText { get; set; }
        public bool IsCalendar { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedUser { get; set; }
        public DateTime? UpdateDate { get; set; }
        public string UpdatedUser { get; set; }
        public int CRMActionUpdateFlag { get; set; }
        public ObservableCollection<string> FileList { get; set; }
    }
}
