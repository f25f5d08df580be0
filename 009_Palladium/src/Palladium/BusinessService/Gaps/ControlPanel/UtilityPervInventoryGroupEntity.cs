namespace Palladium.Entities
{
    public class UtilityPervInventoryGroupEntity
    {
    }
}
