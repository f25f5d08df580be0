/*
 * Carries one approval group's inclusive document limit with the current and last user priorities.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class JEApprovalsDocLimit:BaseEntity
    {
       

        public int CurrentUserPriority { get; set; }
        public int LastUserPriority { get; set; }
        public int GroupId { get; set; }

        public decimal DocLimitIncl { get; set; }
    }


}
