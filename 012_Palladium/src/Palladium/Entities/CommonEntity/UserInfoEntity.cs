/*
 * Holds two strings for a user: strUserName and strName.
 */
namespace Palladium.Entities.CommonEntity
{
    public class UserInfoEntity
    {
        public string strUserName { get; set; }
        public string strName { get; set; }
    }
}
