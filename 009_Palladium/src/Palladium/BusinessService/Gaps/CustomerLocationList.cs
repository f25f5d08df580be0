namespace Palladium.Entities
{
    public class CustomerLocationList
    {
    }
}
