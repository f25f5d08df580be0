namespace Palladium.Entities
{
    public class UtilityPervLedgerParameterEntity
    {
    }
}
