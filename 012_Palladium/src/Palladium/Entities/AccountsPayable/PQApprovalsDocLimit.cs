
/*
 * Holds two priority integers, a group id and a decimal DocLimitIncl, with no logic of its own.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class PQApprovalsDocLimit : BaseEntity
    {
        public int CurrentUserPriority { get; set; }
         public int LastUserPriority { get; set; }
        public int GroupId { get; set; }
        public decimal DocLimitIncl { get; set; }
    }
}
