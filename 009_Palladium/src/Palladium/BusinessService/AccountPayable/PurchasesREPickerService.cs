/*
 * Lists and deletes purchase REs. GetPurchasesREData runs a stored procedure with the given user
 * name and the global BPTools mode flag. DeletePurchseRE removes matching tblPurchRE rows and then
 * saves. The constructors follow the same pattern as the other account-payable services.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using static NorreLio.Obberen.Common.Settings.mEntEnums;

namespace Palladium.BusinessService.AccountPayable
{
   public class PurchasesREPickerService : BaseService
    {
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;

        public PurchasesREPickerService() : base(false) {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public PurchasesREPickerService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }

        public IEnumerable<PurchaseREEntity> GetPurchasesREData(string UserName)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesREData";
                _dBContext.CreateParameters();
                // IsBPToolsMode is read from the static SystemVariables on each call, so the rows
                // returned can change with that mode without creating a new service.
                _dBContext.AddParameters("IsBPToolsMode", Palladium.Common.Shared.SystemVariables.IsBPToolsMode);
                _dBContext.AddParameters("UserName", UserName);
                var results = _dBContext.ExecWithStoreProcedure<PurchaseREEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList<PurchaseREEntity>();
               
                return results;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string DeletePurchseRE(string REName)
        {
            try
            {
              
                // Both names are lowered before comparing, so "Plan" and "plan" match. The
                // predicate can match more than one row.
                _dBContext.Repository<Palladium.Model.tblPurchRE>().Delete(t => t.strREName.ToLower() == REName.ToLower());

                // Save commits the delete. "Done" is returned only when both steps succeed;
                // otherwise the exception is rethrown.
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

    }
}
