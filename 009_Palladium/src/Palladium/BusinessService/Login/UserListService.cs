/*
 * Declares a login-area service that passes false to its base constructor and adds no members of
 * its own.
 */
using System.Data.SqlClient;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using DbContext = Palladium.Model.DBContext.DbContext;
using Palladium.Common.Helpers;

namespace Palladium.BusinessService.Login
{
    public class UserListService : BaseService
    {
        public UserListService() : base(false) { }
      


    }
}
