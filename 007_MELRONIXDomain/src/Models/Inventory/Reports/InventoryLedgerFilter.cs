namespace MELRONIX.Domain.Models.Inventory.Reports
{
    /// <summary>
    /// Identifies one report qualifier.  Its numeric values are fixed
    /// and must not be implicitly renumbered.
    /// </summary>
    public enum InventoryLedgerFilter
    {
        /// <summary>
        /// All (6) sits between Buyouts and ManufactureItems, so new members must take new numbers
        /// and never be inserted by position.
        /// </summary>
        Assets = 0,
        Category = 1,
        AccountSets = 2,
        Items = 3,
        Services = 4,
        Buyouts = 5,
        All = 6,
        ManufactureItems = 7
    }
}
