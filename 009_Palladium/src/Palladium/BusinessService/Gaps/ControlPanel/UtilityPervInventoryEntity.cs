namespace Palladium.Entities
{
    public class UtilityPervInventoryEntity
    {
    }
}
