namespace Palladium.Entities
{
    public class ContactEntity
    {
    }
}
