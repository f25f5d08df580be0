namespace Palladium.Entities
{
    public class UtilityPervLedgerTransactionsEntity
    {
    }
}
