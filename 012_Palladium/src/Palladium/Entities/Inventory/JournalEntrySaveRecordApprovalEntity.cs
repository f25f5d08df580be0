/*
 * Holds one journal entry approver: user, document limit, notification preference, approver type,
 * approver group and priority level.
 */
namespace Palladium.Entities.Inventory
{
    public class JournalEntrySaveRecordApprovalEntity : BaseEntity
    {
        public int ID { get; set; }
        public string strUserName { get; set; }
        public decimal DocLimitIncl { get; set; }
        public string PreferredNotification { get; set; }
        public int intApproverType { get; set; }
        public int intApproverGroupId { get; set; }
        public int priorityLevel { get; set; }

    }
}
