namespace Palladium.BusinessService.Workshop
{
    /// <summary>
    /// The item type of a workshop document line (ProcessDocDTEntity.ItemType): a buyout is 11,
    /// as the workshop's own literals and InventoryType.Buyout read it, flat-rate labour is
    /// InventoryType.Labour (14); a work-in-progress line takes the next free number.
    /// </summary>
    public enum ItemTypeEnum
    {
        BuyOut = 11,
        FlatRateLabour = 14,
        WIP = 16
    }
}
