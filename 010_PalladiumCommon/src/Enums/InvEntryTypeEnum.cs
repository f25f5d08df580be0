namespace Palladium.Common.Enums
{
    /// <summary>
    /// Values are implicit from zero, so members must only be appended.
    /// </summary>
    public enum InvEntryTypeEnum
    {
        Purchases,
        Sales,
        Adjustments,
        SalesDeliveryAdvice,
        WorkshopAdjustments,
        ManufacturedStock = 6,
        intetInventory = 7
    }
}
