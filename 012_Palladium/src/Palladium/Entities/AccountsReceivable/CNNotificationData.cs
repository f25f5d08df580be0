/*
 * A BaseEntity holder for a group ID, a document ID string, a current priority number and a
 * decimal total, with no logic of its own.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class CNNotificationData : BaseEntity
    {
        public int GroupId { get; set; }
        public string strOrdDocID { get; set; }
        public int CurrentUserPriority { get; set; }
        public decimal Total { get; set; }
    }
}
