/*
 * Records one user's approval status value for a document within an approval group.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class JEApprovalsUserTracking:BaseEntity
    {
        public string OrdDocID { get; set; }
        public int GroupId { get; set; }
        public string UserName { get; set; }

        public int ApprovalStatus { get; set; }
    }
}
