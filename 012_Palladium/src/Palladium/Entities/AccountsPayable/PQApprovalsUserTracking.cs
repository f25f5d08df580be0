
/*
 * Links an OrdPDocID, a group id and a user name to an integer ApprovalStatus whose values are not
 * defined here.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class PQApprovalsUserTracking : BaseEntity
    {
        public string OrdPDocID { get; set; }
        public int GroupId { get; set; }
        public string UserName { get; set; }
        public int ApprovalStatus { get; set; }
    }
}
