namespace Palladium.Entities
{
    public class CenterPickCustomEntity
    {
    }
}
