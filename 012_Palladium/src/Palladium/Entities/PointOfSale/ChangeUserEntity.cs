/*
 * Carries a user name and a session identifier string together as one pair.
 */
namespace Palladium.Entities.PointOfSale
{
    public class ChangeUserEntity
    {
        public string UserName { get; set; }

        public string UidSessionID { get; set; }
    }
}
