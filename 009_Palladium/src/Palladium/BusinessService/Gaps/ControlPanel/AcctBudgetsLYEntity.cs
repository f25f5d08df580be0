namespace Palladium.Entities
{
    public class AcctBudgetsLYEntity
    {
    }
}
