namespace Palladium.Entities
{
    public class GetVendorAdvSearchPickerSetEntity
    {
    }
}
