namespace Palladium.Entities
{
    public class UtilityPervHistoryLinesEntity
    {
    }
}
