namespace Palladium.Entities
{
    public class AccountImportExportEntity
    {
    }
}
