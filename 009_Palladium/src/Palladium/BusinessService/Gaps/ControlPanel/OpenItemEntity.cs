namespace Palladium.Entities
{
    public class OpenItemEntity
    {
    }
}
