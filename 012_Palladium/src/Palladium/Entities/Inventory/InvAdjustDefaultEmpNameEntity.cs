/*
 * Pairs a budget date with an employee name as a plain two-value record.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvAdjustDefaultEmpNameEntity
    {
        public DateTime BudgetDate { get; set; }

        public string EmpName { get; set; }
    }
}
