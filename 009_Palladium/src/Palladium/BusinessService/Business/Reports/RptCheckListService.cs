/*
 * Wraps two report stored procedures for the business check list: one loads the rows a user can
 * pick from, filtered by search text, a search option and an inactive flag, and the other returns
 * report lines for a reference. Both methods work through the shared _dBContext. Each sets the
 * procedure name, then builds the parameter list, then executes, so these steps must stay in that
 * order within each call.
 */
using Palladium.Entities.Business;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Business.Reports
{
    public class RptCheckListService : BaseService
    {
        /// <summary>
        /// RptBusinessCheckListLoad
        /// </summary>
        public IEnumerable<RptCheckListEntity> RptBusinessCheckListLoad(string SQSearchBy, bool optSearch, bool chkInactive)
        {
            try
            {

                // The procedure name and parameters live on the context, so they are set here
                // before GetExecuteSqlCommand builds the call from them.
                _dBContext.ProcedureName = "RptBusinessCheckListLoad";
                _dBContext.CreateParameters();
                // As in the LoadRptPrject callers, a null search is changed to
                // DBNull.
                _dBContext.AddParameters("SQSearchBy", (object)SQSearchBy ?? DBNull.Value);
                _dBContext.AddParameters("optSearch", optSearch);
                _dBContext.AddParameters("chkInactive", chkInactive);
                return _dBContext.ExecWithStoreProcedure<RptCheckListEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// RptBusinessCheckListReport
        /// </summary>
        public IEnumerable<RptCheckListReportEntity> RptBusinessCheckListReport(string SQRef, bool optAll)
        {
            try
            {
                _dBContext.ProcedureName = "RptBusinessCheckListReport";
                _dBContext.CreateParameters();
                // Unlike the search text in the load method, SQRef is passed as given, with no
                // null-to-DBNull change.
                _dBContext.AddParameters("SQRef", SQRef);
                _dBContext.AddParameters("optAll", optAll);
                return _dBContext.ExecWithStoreProcedure<RptCheckListReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       
    }
}
