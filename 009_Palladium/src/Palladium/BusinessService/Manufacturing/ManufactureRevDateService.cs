/*
 * Looks up the bill-of-materials revision date record for a part at a location through one stored
 * procedure. A constructor first loads the company settings through a CommonService. If it is
 * given a non-empty connection string, it also replaces the inherited data context with one bound
 * to that string. FetchBOMItemRevDate then runs on whichever context is in place.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.Manufacturing;
using Palladium.Model.DBContext;
using System;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Manufacturing
{
   public  class ManufactureRevDateService:BaseService
    {
      
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        /// <summary>
        /// Stays empty when the parameterless constructor is used.
        /// </summary>
        private string _connectionString = string.Empty;

        public ManufactureRevDateService():base (false)
        {
            _commonService = new CommonService("", false);
            // _mSysVariablesEntity is still null when it is passed in, and the result of
            // GetCompanySetttings replaces it.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public ManufactureRevDateService(string connectionString):base (false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // A null or empty string keeps the data context that the base class set up; only a
            // non-empty string creates a new DbContext.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }

        /// <summary>
        /// Only the first row of the result is used. FirstOrDefault gives null when the procedure
        /// returns no row, so callers must check for null.
        /// </summary>
        public ManufactureBillOfMaterialsEntity FetchBOMItemRevDate(string partNumber, string location)//460
        {
            try
            {
                _dBContext.ProcedureName = "FetchBOMItemRevDate";
                _dBContext.CreateParameters();
                // Pass the Params
                _dBContext.AddParameters("SQPartNumber", partNumber);
                _dBContext.AddParameters("SQLocation", location);

                // Execute Procedure
                return _dBContext.ExecWithStoreProcedure<ManufactureBillOfMaterialsEntity>
                (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
