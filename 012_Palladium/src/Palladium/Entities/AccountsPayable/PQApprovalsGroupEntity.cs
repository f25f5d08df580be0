
/*
 * Describes a group by id and name, a decimal range from LimitIncFrom to LimitIncTo, and a
 * NotificationOrder; nothing here checks that From is below To.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class PQApprovalsGroupEntity : BaseEntity
    {
        public int Id { get; set; }
        public string GroupName { get; set; }
        public decimal LimitIncFrom { get; set; }
        public decimal LimitIncTo { get; set; }
        public int NotificationOrder { get; set; }
    }
}
