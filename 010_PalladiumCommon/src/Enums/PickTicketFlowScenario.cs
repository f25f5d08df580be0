/*
 * A pick ticket flow runs from Warehouse (0) or from Sales (1).
 */
namespace Palladium.Common.Enums
{
    public enum PickTicketFlowScenario
    {
        Warehouse,
        Sales
    }
}
