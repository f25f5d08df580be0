namespace Palladium.Entities
{
    public class AccountsDeptBLYEntity
    {
    }
}
