namespace Palladium.Entities
{
    public class MapTaxCodeEntity
    {
    }
}
