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
        // Purchases' landed-cost build and the warehouse receiving journal (PO in, adjustment out).
        Build = 8,
        ietPOPlusOrInAdjMinus = 9,
        ietStockCor = 10,
        ietCntraInvoiceJournal = 11,
        // Workshop used stock (a process job closing onto an invoice job): used quantity positive.
        eijc_ProcessDocIJ = 12
    }
}
