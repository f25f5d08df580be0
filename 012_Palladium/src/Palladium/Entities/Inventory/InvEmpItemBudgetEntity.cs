/*
 * Budget settings and used quantity for one item, as plain settable values.
 */
namespace Palladium.Entities.Inventory
{
    public class InvEmpItemBudgetEntity
    {
        public decimal BudgetQty { get; set; }

        public int BudgetFrequency { get; set; }

        public bool IsBudgetedItem { get; set; }

        public bool bitNonBudgetRefNo { get; set; }

        public decimal UsedQty { get; set; }
    }
}
