/*
 * Carries profit and expense for one year and month; these auto-properties raise no change
 * notifications.
 */
namespace Palladium.Entities.PartialEntities
{
    public class SummaryDetailEntity : BaseEntity
    {

        #region -- Properties --
        public int Year { get; set; }
        public int Month { get; set; }
        public decimal Profit { get; set; }
        public decimal Expense { get; set; }
        #endregion
    }
}
