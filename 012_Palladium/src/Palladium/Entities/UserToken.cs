/*
 * Names a company, database and user with an ExpireDate; nothing here checks expiry.
 */
using System;

namespace Palladium.Entities
{
    public class UserToken
    {
        public string CompanyName { get; set; }

        public string DatabaseName { get; set; }

        public string UserName { get; set; }

        public DateTime ExpireDate { get; set; }
    }
}
