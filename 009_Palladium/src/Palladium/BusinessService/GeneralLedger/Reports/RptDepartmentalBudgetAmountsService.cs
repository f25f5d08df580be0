/*
 * Runs two department budget stored procedures through the shared _dBContext from BaseService.
 * Each sets ProcedureName, calls CreateParameters, adds any values and returns rows as
 * RptDepartmentalBudgetAmountsLoadQueryEntity.
 */
using Palladium.Entities.GeneralLedger;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptDepartmentalBudgetAmountsService : BaseService
    {
        public RptDepartmentalBudgetAmountsService() : base(false)
        {
        }

        #region RptListBudgetsDeptLoadQuery_MultiDept
        /// <summary>
        /// Filters by budget name and department value, passed as SQBudgetName and SQDept. The
        /// procedure run is the _WPF variant named below, not one named after the method.
        /// </summary>
        public IEnumerable<RptDepartmentalBudgetAmountsLoadQueryEntity> RptListBudgetsDeptLoadQuery_MultiDept(string SQBudgetName, string SQDept)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptListBudgetsDeptLoadQuery_MultiDept_WPF";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQBudgetName", SQBudgetName);
                _dBContext.AddParameters("SQDept", SQDept);
                return _dBContext.ExecWithStoreProcedure<RptDepartmentalBudgetAmountsLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region RptListDeptOnLoadedBusinessLogic
        /// <summary>
        /// Takes no arguments and returns the procedure's rows in the same entity type as the
        /// budget query, so both results share one shape.
        /// </summary>
        public IEnumerable<RptDepartmentalBudgetAmountsLoadQueryEntity> RptListDeptOnLoadedBusinessLogic()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptListDeptOnLoadedBusinessLogic_1_WPF";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptDepartmentalBudgetAmountsLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
