/*
 * Two BaseEntity property bags. One ties a user and an integer approval status to a document ID
 * and a group; the other pairs a group with current and last priority numbers and a decimal limit.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class CNApprovalsUserTracking : BaseEntity
    {
        public string OrdDocID { get; set; }
        public int GroupId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// A plain int whose values are given meaning by the code that reads and writes it.
        /// </summary>
        public int ApprovalStatus { get; set; }
    }

    public class CNApprovalsDocLimit : BaseEntity {
        public int CurrentUserPriority { get; set; }
        public int LastUserPriority { get; set; }
        public int GroupId { get; set; }
        public decimal DocLimitIncl { get; set; }
    }
}
