namespace Palladium.Entities
{
    public class UtilityPervHistoryHeaderEntity
    {
    }
}
