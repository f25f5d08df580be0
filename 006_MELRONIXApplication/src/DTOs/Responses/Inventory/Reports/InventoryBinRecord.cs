namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    /// <summary>
    /// BinId is the numeric key; BinCode is the text code shown with a location.
    /// </summary>
    public sealed class InventoryBinRecord
    {
        public long BinId { get; set; }
        public string Location { get; set; } = string.Empty;
        public string BinCode { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }
}
