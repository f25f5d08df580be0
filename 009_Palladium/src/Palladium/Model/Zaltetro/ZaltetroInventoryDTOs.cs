namespace Palladium.Model.Zaltetro
{
    /// <summary>A stock location (tblInvLoc) as sent to the Zaltetro API.</summary>
    public class InventoryItemLocationDTO
    {
        public string LocationName { get; set; }
        public string Description { get; set; }
    }

    /// <summary>A stock location (tblInvLoc) as sent to the Zaltetro API.</summary>
    public class InventoryLocationDTO
    {
        public string LocationName { get; set; }
        public string Description { get; set; }
    }

    /// <summary>An item's quantity on hand in one location (tblInvExt).</summary>
    public class InvItemExtDTO
    {
        public string PartNumber { get; set; }
        public string LocationName { get; set; }
        public decimal OnHand { get; set; }
    }
}
