namespace Palladium.Entities
{
    public class GetCustomerAdvSearchPickerSetEntity
    {
    }
}
