/*
 * Holds one budget grid row: stage, number and description text, a double quantity, and decimal
 * cost and revenue, so combining Qty with either amount needs an explicit cast.
 */
using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities.Business.Projects
{
    public class ProjectsAddBudgetGridEntity : BaseEntity
    {
        #region Properties

        public string Stage { get; set; }

        public string Number { get; set; }

        public string Description { get; set; }

        public double Qty { get; set; }

        public decimal Cost { get; set; }

        public decimal Revenue { get; set; }


        #endregion
    }

}
