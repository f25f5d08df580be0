/*
 * Reads manufacturing production-schedule data by running stored procedures through the data
 * context inherited from BaseService. Every method follows the same order: it sets ProcedureName,
 * calls CreateParameters, adds the named parameters, then runs the procedure and reads the rows
 * into a list with ToList. The procedure name and the parameter list sit on one shared context
 * object, so calls on the same instance must run one at a time. Any exception is caught and thrown
 * again to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.BusinessService;
using Palladium.Entities.Inventory;
using Palladium.Model.DBContext;
using Palladium.Common.Shared;
using Palladium.Entities;
using NorreLio.Obberen.Common.Settings;
using System.Transactions;
using Palladium.Common.Settings;
using Palladium.Entities.Manufacturing;

namespace Palladium.BusinessService.Manufacturing
{
    /// <summary>
    /// Declares no fields of its own, so all of its state is the inherited _dBContext, which each
    /// method sets up again before it runs.
    /// </summary>
    public class ManufactureProductionScheduleService : BaseService
    {
        #region Methods

        /// <summary>
        /// This method is used to get Manufacture Job Data By WCCode
        /// </summary>
        /// <param name="WCCode"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public IEnumerable<ProductionScheduleEntity> GetManufactureJobDataByWCCode(string WCCode, int Type) //460
        {
            try
            {
                _dBContext.ProcedureName = "GetManufactureJobDataByWCCode";
                _dBContext.CreateParameters();
                // WCCode and Type are sent under the names SQWCCode and SQType and are not checked
                // here.
                _dBContext.AddParameters("SQWCCode", WCCode);
                _dBContext.AddParameters("SQType", Type);

                // ToList reads every row before the method returns, so the caller gets a finished
                // list and any failure while reading is raised inside this try block.
                return _dBContext.ExecWithStoreProcedure<ProductionScheduleEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This method is used to get WorkCentre List
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetWorkCentreList() //460
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentreList";
                // CreateParameters is called even though no parameters follow, which keeps the
                // same set-up order as the other methods before Parameters.ToArray is read.
                _dBContext.CreateParameters();

                // Each result row is read as a plain string rather than as an entity.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This method is used to get Manufacturing Job Data by work centre code
        /// </summary>
        /// <param name="WCCode"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public IEnumerable<ProductionScheduleEntity> GetManJobDataByWCCode(string WCCode, int Type, bool IsWorkCentreCount, bool IsJobStatusCount)//463
        {
            try
            {
                _dBContext.ProcedureName = "GetManJobDataByWCCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQWCCode", WCCode);
                _dBContext.AddParameters("SQType", Type);
                // The two count flags are sent along with the code and type, and this method does
                // nothing else with them.
                _dBContext.AddParameters("IsWorkCentreCount", IsWorkCentreCount);
                _dBContext.AddParameters("IsJobStatusCount", IsJobStatusCount);

                return _dBContext.ExecWithStoreProcedure<ProductionScheduleEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the capacity rows for one work centre code and sends the IsWorkCentreCount flag
        /// with it. The rows are read into a list before the method returns.
        /// </summary>
        public IEnumerable<WorkCentreCapacity> GetManWorkCapacityData(string WCCode, bool IsWorkCentreCount)//463
        {
            try
            {
                _dBContext.ProcedureName = "GetManWorkCapacityData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQWCCode", WCCode);
                _dBContext.AddParameters("IsWorkCentreCount", IsWorkCentreCount);

                return _dBContext.ExecWithStoreProcedure<WorkCentreCapacity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion
}
