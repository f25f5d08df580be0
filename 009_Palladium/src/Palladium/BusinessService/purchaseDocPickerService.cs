/*
 * Searches purchase documents for the document picker and for the bulk request-for-quotation grid,
 * each with one stored procedure call on the inherited _dBContext. Both methods send the date
 * range as formatted text and return the procedure's rows with no further filtering or sorting in
 * code; the sort choice is passed through as a number. A second constructor swaps in a DbContext
 * on another connection when it is given a non-empty connection string.
 */
using System;
using System.Collections.Generic;
using Palladium.Model.DBContext;
using Palladium.Entities.PartialEntities;
using Palladium.Common.Shared;
using System.Linq;
using Palladium.Entities.AccountsPayable;

namespace Palladium.BusinessService
{
    public class purchaseDocPickerService : BaseService
    {
        #region Constructor
        public purchaseDocPickerService() : base(false) { }
        /// <summary>
        /// A null or empty connection string leaves the BaseService context in place.
        /// </summary>
        public purchaseDocPickerService(string connectionString) : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new DbContext(connectionString);
            }
        }
        #endregion

        #region  Get Pos Purchase Docs Search
        public IEnumerable<PurchasesDocPartialEntity> GetPurchaseDocData(DateTime start, DateTime end, int toFind, string vendor,
            bool isShowQuotes, bool isFilter, bool isBookMark, bool criteriaWorkflow, bool isDepartment, string selectedLocation, string selectedDepartment,
            bool isAPCreateReturn, bool isPOUsingApprovals, int sort, string UserName)
        {
            try
            {

                _dBContext.ProcedureName = "GetPurchaseDocData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Start", start.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("End", end.ToString("yyyy-MM-dd HH:mm:ss"));
                // toFind is sent under the name IsToType; the flags that follow are passed through
                // unchanged.
                _dBContext.AddParameters("IsToType", toFind);
                _dBContext.AddParameters("Vendor", vendor);
                _dBContext.AddParameters("IsShowQuotes", isShowQuotes);
                _dBContext.AddParameters("IsFilter", isFilter);
                _dBContext.AddParameters("IsBookmarks", isBookMark);
                _dBContext.AddParameters("IsCriteriaWorkflow", criteriaWorkflow);
                _dBContext.AddParameters("IsDept", isDepartment);
                // Dept is always sent: a null selectedDepartment becomes DBNull.Value, unlike the
                // reorder picker, which leaves Dept out when it is null.
                _dBContext.AddParameters("Dept", selectedDepartment ?? (object)DBNull.Value);
                _dBContext.AddParameters("Location", selectedLocation);
                _dBContext.AddParameters("IsAPCreateReturn", isAPCreateReturn);
                _dBContext.AddParameters("Sort", sort);
                _dBContext.AddParameters("IsPOUsingApprovals", isPOUsingApprovals);
                // IsBPToolsMode comes from the global SystemVariables rather than from a
                // parameter, so results also depend on that process-wide setting together with
                // UserName.
                _dBContext.AddParameters("IsBPToolsMode", SystemVariables.IsBPToolsMode);
                _dBContext.AddParameters("UserName", UserName);
                return _dBContext.ExecWithStoreProcedure<PurchasesDocPartialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The bulk search takes only the date range, the quotes flag and the sort number; no
        /// vendor, location, department or user filters are sent.
        /// </summary>
        public IEnumerable<BulkRequestForQuotationsGridEntity> GetPurchaseBulkDocData(DateTime start, DateTime end,
            bool isShowQuotes, int sort)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseBulkDocData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Start", start.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("End", end.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("IsShowQuotes", isShowQuotes);
                _dBContext.AddParameters("Sort", sort);

                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotationsGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
