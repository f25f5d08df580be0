/*
 * Document kinds numbered 1 to 5: SalesOrder, Quote, Layby, RepairJob and Invoice.
 */
namespace Palladium.Common.Enums
{
    public enum OrderDocTypeEnum
    {
        SalesOrder = 1,

        Quote,

        Layby,

        RepairJob = 4,

        Invoice = 5
    }
}
