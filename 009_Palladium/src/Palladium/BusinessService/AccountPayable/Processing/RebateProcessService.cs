/*
 * Wraps the rebate-processing stored procedures: a parameterless list of strings, lists keyed by
 * vendor and by vendor plus date range, and a single integer result for a part number. Each method
 * sets ProcedureName on the inherited _dBContext, calls CreateParameters, adds its inputs and
 * executes, so every call replaces the context's procedure state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;

namespace Palladium.BusinessService.AccountPayable.Processing
{
    public class RebateProcessService : BaseService
    {
        public RebateProcessService() : base(false)
        {
        }

        /// <summary>
        /// Returns the category strings as a materialized list; the procedure takes no parameters.
        /// </summary>
        public IEnumerable<string> GetCategoryData()
        {
            try
            {
                _dBContext.ProcedureName = "GetCategoryData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns rows for one vendor, sent as SQVendName and materialized with ToList.
        /// </summary>
        public IEnumerable<RebateProcessDocEntity> GetRebateProcessDataList(string vendName)
        {
            try
            {
                _dBContext.ProcedureName = "GetRebateProcessDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendName", vendName);
                return _dBContext.ExecWithStoreProcedure<RebateProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// The vendName argument is sent under the parameter name SQVendorNumber, not SQVendName as
        /// in GetRebateProcessDataList; the start and end dates go out as SQStartDate and
        /// SQEndDate.
        /// </summary>
        public IEnumerable<RebateProcessEntity> GetRebateProcessList(string vendName, DateTime startDate, DateTime endDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetRebateProcessList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendorNumber", vendName);
                _dBContext.AddParameters("SQStartDate", startDate);
                _dBContext.AddParameters("SQEndDate", endDate);
                return _dBContext.ExecWithStoreProcedure<RebateProcessEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Unlike the other reads here, this returns the int that ExecuteWithStoreProc produces
        /// directly, rather than reading result rows through ExecWithStoreProcedure.
        /// </summary>
        public int GetInvTypeData(string partNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTypeData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPart", partNum);
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
    }
}
