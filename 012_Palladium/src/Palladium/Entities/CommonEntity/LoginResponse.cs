/*
 * Returns a user token plus a list of user-company entries.
 */
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class LoginResponse : BaseEntity
    {
        public List<UserCompanyEntity> UserCompanyEntitys { get; set; }
        public string UserToken { get; set; }
    }
}
