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
        ieAssembly = 5,
        ManufacturedStock = 6,
        intetInventory = 7,
        ietStockCor = 10,
        ietCntraInvoiceJournal = 11
    }
}
