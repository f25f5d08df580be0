namespace MELRONIX.Domain.Models.Inventory.Shared
{
    /// <summary>
    /// Values are explicit and sparse (1, 4, 5, 6, 11, 12, 13); a default (0) value matches no item
    /// type.
    /// </summary>
    public enum InvItemTypeEnum
    {
        Item = 1,
        Services = 4,
        Expense = 5,
        /// <summary>
        /// The combination values (6, 12, 13) are their own members, not flag combinations of the
        /// others.
        /// </summary>
        ItemService = 6, // This item is a combination of item and service
        Buyouts = 11,
        ItemServiceBuyout = 12,
        ItemBuyout = 13,
    }
}
