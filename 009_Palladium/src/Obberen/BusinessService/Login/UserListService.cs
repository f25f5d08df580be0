using System.Data.SqlClient;
using Obberen.Entities;
using Obberen.Entities.CommonEntity;
using DbContext = Obberen.Model.DBContext.DbContext;
using Obberen.BusinessService.CompanyBranchService;
using Obberen.Common.Helpers;

namespace Obberen.BusinessService.Login
{
    public class UserListService : BaseService
    {
        public UserListService() : base(false) { }
      


    }
}
