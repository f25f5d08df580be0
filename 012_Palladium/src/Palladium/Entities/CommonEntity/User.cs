/*
 * Holds two user strings, strUserName and strName, with no logic.
 */
namespace Palladium.Entities.CommonEntity
{
    public class User
    {
        public string strUserName { get; set; }

        public string strName { get; set; }
    }
}
