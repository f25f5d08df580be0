namespace Palladium.Entities
{
    public class OptFieldsEntity
    {
    }
}
