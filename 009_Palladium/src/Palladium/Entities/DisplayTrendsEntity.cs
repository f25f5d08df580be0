namespace Palladium.Entities
{
    /// <summary>
    /// Monthly trend row of the browsers (inventory, vendors, customers): the same shape as the
    /// inventory browser's trend row.
    /// </summary>
    public class DisplayTrendsEntity : Inventory.BrowserInvTrendsEntity
    {
    }
}
