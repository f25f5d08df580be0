namespace Palladium.Entities
{
    public class TermPickerEntity
    {
    }
}
