namespace Palladium.Entities
{
    public class AccountsDeptBEntity
    {
    }
}
