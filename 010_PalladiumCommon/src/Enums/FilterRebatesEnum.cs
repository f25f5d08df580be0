/*
 * Picks rebates by supplier purchase (0), customer sales (1) or all (2).
 */
namespace Palladium.Common.Enums
{
    public enum FilterRebatesEnum
    {
        IsSupplierPurchase,
        IsCustomerSales,
        IsAll
    }
}
