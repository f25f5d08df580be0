/*
 * Reads purchase-price data through a database context: the connection-string constructor creates
 * that context, and both query methods use it, one reading a user's price-list flag and the other
 * running a stored procedure for a part.
 */
using Palladium.Common;
using System;
using System.Data;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;
using Palladium.BusinessService.AccountPayable;

namespace Palladium.BusinessService.AccountPayable
{
    public class PurchasePriceNewService : BaseService
    {
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;
        public PurchasePriceNewService() : base(false)
        {
            _commonService = new CommonService("", false);
            // The still-null settings field is passed in, and the returned company settings
            // replace it.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public PurchasePriceNewService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // An empty connection string leaves _dBContext unassigned by this constructor.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }
        public bool GetblnInvPricelistsStatus(string username)

        {
        
            try
            {
                // Gives false when no user has this name; if several match, the first row's flag
                // is returned.
                return _dBContext.Repository<tblUser>().Table().Where(i => i.strUserName == username).Select(i => i.blnInvPricelists).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable GetPurchasePriceListData(string partnumber)
        {
            try
            {
                // Name and parameters are set on the shared context before executing, with the
                // part number bound as SQPart.
                _dBContext.ProcedureName = "GetPurchasePriceListData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPart", partnumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
