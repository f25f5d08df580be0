
/*
 * Bundles a group id, an OrdPDocID held in strOrdPDocID, a priority and a decimal Total.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class PQNotificationData : BaseEntity
    {
        public int GroupId { get; set; }
        public string strOrdPDocID { get; set; }
        public int CurrentUserPriority { get; set; }
        public decimal Total { get; set; }
    }
}
