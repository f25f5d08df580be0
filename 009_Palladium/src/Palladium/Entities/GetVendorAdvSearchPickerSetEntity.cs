namespace Palladium.Entities
{
    /// <summary>
    /// Filters of the vendor advance search picker.
    /// </summary>
    public class GetVendorAdvSearchPickerSetEntity
    {
        public string CheckedFilterFieldName { get; set; }
        public string SearchText { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
