/*
 * Returns the purchase history of one part number by running GetPurchaseHistoryData on the shared
 * _dBContext and mapping the rows to PurchasesHistoryEntity. The constructors match the other
 * account-payable services: they load company settings through CommonService, and only a non-empty
 * connection string replaces _dBContext.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable
{
    public class PurchasesHistoryService : BaseService
    {
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;

        public PurchasesHistoryService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public PurchasesHistoryService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // An empty or null connection string skips this, leaving _dBContext as the base
            // constructor set it.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }
        public IEnumerable<PurchasesHistoryEntity> GetPurchaseHistoryData(string partnumber)
        {
            try
            {

                _dBContext.ProcedureName = "GetPurchaseHistoryData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", partnumber);

                // ToList enumerates the result here, so the caller receives a filled list rather
                // than the sequence the context returned.
                return _dBContext.ExecWithStoreProcedure<PurchasesHistoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }





    }
}
