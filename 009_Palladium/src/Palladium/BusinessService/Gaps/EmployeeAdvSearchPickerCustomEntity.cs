namespace Palladium.Entities
{
    public class EmployeeAdvSearchPickerCustomEntity
    {
    }
}
