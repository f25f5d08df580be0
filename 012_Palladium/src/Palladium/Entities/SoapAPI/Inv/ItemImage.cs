namespace Palladium.Entities.SoapAPI.Inv
{
    /// <summary>
    /// An image of an item in the inventory enquiry, matched to the item by Number.
    /// </summary>
    public class ItemImage
    {
        public string Number { get; set; }
    }
}
