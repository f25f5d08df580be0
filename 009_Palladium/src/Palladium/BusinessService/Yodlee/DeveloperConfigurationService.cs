/*
 * Reads and updates the Yodlee settings kept in the database: the developer configuration rows,
 * the stored Yodlee user, and an update of that user inside a transaction. All three go through
 * the shared _dBContext. Each sets a procedure name and parameter list, executes, and then calls
 * Save.
 */
using Palladium.Entities.Yodlee;
using Palladium.Entities.YodleeEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using Palladium.Model;
using System.Data.SqlClient;
using Palladium.Common.Shared;
namespace Palladium.BusinessService.Yodlee
{
    public class DeveloperConfigurationService : BaseService
    {
        #region Constructor
        public DeveloperConfigurationService() : base(false) { }
        #endregion
        #region Methods
        public IEnumerable<DeveloperConfigurationEntity> GetDeveloperConfigurationList()
        {
            try
            {
                _dBContext.ProcedureName = "GetYodleeDeveloperConfig";
                _dBContext.CreateParameters();
                // No parameter array is passed here; ToList reads all rows into a list before Save
                // is called and the list is returned.
                var result = _dBContext.ExecWithStoreProcedure<DeveloperConfigurationEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<YodleeUserEntity> CheckUserExists()
        {
            try
            {
                _dBContext.ProcedureName = "GetYodleeUser";
                _dBContext.CreateParameters();
                var result = _dBContext.ExecWithStoreProcedure<YodleeUserEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string UpdateYodleeUser(YodleeUserEntity entity)
        {
            try
            {
                using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateYodleeUser";
                    _dBContext.CreateParameters();
                    // The @ before the string marks a verbatim C# literal and is not part of the
                    // name, which is StrYodleeUser, like the other unprefixed names.
                    _dBContext.AddParameters(@"StrYodleeUser", entity.strYodleeUser);
                    // The DataTable this call returns is discarded, and the method reports "Done"
                    // once the call does not throw.
                    _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();
                    // Complete must run before the scope is disposed at the end of the using
                    // block; if any step above throws, the scope is disposed without it and the
                    // transaction rolls back.
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
