namespace Palladium.Entities
{
    public class OpenItemInvEntity
    {
    }
}
