namespace Palladium.Entities.SoapAPI.Inv
{
    /// <summary>
    /// A vendor of an item in the inventory enquiry, matched to the item by PartNumber.
    /// </summary>
    public class ItemVendor
    {
        public string PartNumber { get; set; }
    }
}
