/*
 * Change-user data held as one string, with a nullable sync flag.
 */
namespace Palladium.Entities.PointOfSale
{
    public class OfflineChangeUserEntity
    {
        public int Id { get; set; }
        public string ChangeUserData { get; set; }

        public bool? IsSync { get; set; }
    }
}
