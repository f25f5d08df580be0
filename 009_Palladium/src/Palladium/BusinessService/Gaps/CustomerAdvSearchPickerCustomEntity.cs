namespace Palladium.Entities
{
    public class CustomerAdvSearchPickerCustomEntity
    {
    }
}
