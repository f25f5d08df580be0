/*
 * Runs two stored procedures for the pending PO approvals report. One returns typed rows for a
 * selection list, narrowed by an optional search text. The other returns the report itself as a
 * DataTable, either for a given item list or for all items. Each method works on the context
 * inherited from BaseService in a fixed order: it sets the procedure name, creates the parameter
 * list, adds the values and then executes. The name and parameters are therefore in place when the
 * call runs.
 */
using Palladium.BusinessService;
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptPendingPOApprovalsService : BaseService
    {
        public RptPendingPOApprovalsService() : base(false)
        {
        }

        #region GetPOApprovalsData
        /// <summary>
        /// Returns rows mapped to RptPendingPOApprovalsEntity. IsCheckedSearch is always sent, but
        /// SearchText is added only when searchTextItem has characters.
        /// </summary>
        public IEnumerable<RptPendingPOApprovalsEntity> GetPOApprovalsData(bool isCheckedSearch, string searchTextItem)
        {
            try
            {
                _dBContext.ProcedureName = "GetPOApprovalsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                // Null and empty strings both skip this branch, so the procedure gets no
                // SearchText parameter at all rather than an empty value.
                if (!string.IsNullOrEmpty(searchTextItem))
                {
                    _dBContext.AddParameters("SearchText", searchTextItem);
                }
                return _dBContext.ExecWithStoreProcedure<RptPendingPOApprovalsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetRptPendingPOApprovalsData
        public DataTable GetRptPendingPOApprovalsData(string itemList, bool isAll)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPendingPOApprovalsReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAll", isAll);
                _dBContext.AddParameters("ItemList", itemList);
                // This DataTable overload takes the procedure name and the parameter list itself,
                // rather than a built command and an array.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
