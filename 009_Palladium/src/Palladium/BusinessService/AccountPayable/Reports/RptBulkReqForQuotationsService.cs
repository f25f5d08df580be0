/*
 * Loads the grids and the result set behind the bulk request-for-quotation report, each method
 * running one stored procedure on the context inherited from BaseService. The service, all-items
 * and items grid loaders take the same four arguments and differ only in the procedure name, while
 * the category loader leaves out the sort flag. SPBulkRFQ runs BulkRFQ with query text, counts and
 * string-typed flags supplied by the caller, and it returns report rows rather than grid rows.
 * Each call overwrites the procedure name and parameters on the shared context, so calls on one
 * instance must not interleave.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptBulkReqForQuotationsService : BaseService
    {

        /// <summary>
        /// RptBulkReqQuotationServiceGird load
        /// </summary>
        /// <returns>IEnumerable of RptBulkReqQuotationServiceGird to return</returns>
        public IEnumerable<RptBulkReqForQuotationsGridEntity> RptBulkReqQuotationServiceGird(Boolean chkInactiveItems, Boolean blnBPToolsMode, Boolean PL_InvSortDescription, string SQUserName)
        {
            try
            {
                // The name must be set before GetExecuteSqlCommand, which takes no arguments and
                // so builds its command from the state already on the context.
                this._dBContext.ProcedureName = "RptBulkReqQuotationServiceGird";

                // Values are added only after CreateParameters and are passed by name, so each
                // name must match a parameter of the procedure.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                _dBContext.AddParameters("SQUserName", SQUserName);

                // The parameter collection is turned into an array and passed with the command,
                // and rows come back typed as the grid entity.
                return this._dBContext.ExecWithStoreProcedure<RptBulkReqForQuotationsGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // A failure in the database call goes back to the caller, and no fallback result
                // is returned.
                throw ex;
            }
        }

        /// <summary>
        /// RptBulkReqQuotationAllGird load
        /// </summary>
        /// <returns>IEnumerable of RptBulkReqQuotationAllGird to return</returns>
        public IEnumerable<RptBulkReqForQuotationsGridEntity> RptBulkReqQuotationAllGird(Boolean chkInactiveItems, Boolean blnBPToolsMode, Boolean PL_InvSortDescription, string SQUserName)
        {
            try
            {
                // Takes the same arguments and returns the same grid entity as the service grid
                // loader; only the procedure name differs.
                this._dBContext.ProcedureName = "RptBulkReqQuotationAllGird";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                _dBContext.AddParameters("SQUserName", SQUserName);

                return this._dBContext.ExecWithStoreProcedure<RptBulkReqForQuotationsGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// RptBulkReqQuotationItemsGird load
        /// </summary>
        /// <returns>IEnumerable of RptBulkReqQuotationItemsGird to return</returns>
        public IEnumerable<RptBulkReqForQuotationsGridEntity> RptBulkReqQuotationItemsGird(Boolean chkInactiveItems, Boolean blnBPToolsMode, Boolean PL_InvSortDescription, string SQUserName)
        {
            try
            {
                // Takes the same four arguments as the service and all-items loaders, but runs the
                // items grid procedure.
                this._dBContext.ProcedureName = "RptBulkReqQuotationItemsGird";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                _dBContext.AddParameters("SQUserName", SQUserName);

                return this._dBContext.ExecWithStoreProcedure<RptBulkReqForQuotationsGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// RptBulkReqQuotationCategoryGird load
        /// </summary>
        /// <returns>IEnumerable of RptBulkReqQuotationCategoryGird to return</returns>
        public IEnumerable<RptBulkReqForQuotationsGridEntity> RptBulkReqQuotationCategoryGird(Boolean chkInactiveItems, Boolean blnBPToolsMode, string SQUserName)
        {
            try
            {
                // The category grid takes no PL_InvSortDescription value, so only three parameters
                // are sent.
                this._dBContext.ProcedureName = "RptBulkReqQuotationCategoryGird";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("SQUserName", SQUserName);

                return this._dBContext.ExecWithStoreProcedure<RptBulkReqForQuotationsGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// SPBulkRFQ load
        /// </summary>
        /// <returns>IEnumerable of SPBulkRFQ to return</returns>
        public IEnumerable<RptBulkReqForQuotationsReportEntity> SPBulkRFQ(string QUERY, string WHERE_QUERY, string IS_CATEGORY, int ITM_COUNT, int SLTITEM_COUNT, string IS_INACTIVE, string IS_ITEMS, string IS_SERVICE, string IS_ALL, string IS_OUTSTANDING, string IS_APPROVED, string SQSTART, string SQEND, string SQAPPROVED, string SQCategory, string SQPartNumber)
        {
            try
            {
                // The method name differs from the procedure it runs: SPBulkRFQ executes BulkRFQ.
                this._dBContext.ProcedureName = "BulkRFQ";

                _dBContext.CreateParameters();
                // QUERY and WHERE_QUERY carry text built by the caller and are passed through as
                // given, with nothing added here.
                _dBContext.AddParameters("QUERY", QUERY);
                _dBContext.AddParameters("WHERE_QUERY", WHERE_QUERY);
                _dBContext.AddParameters("IS_CATEGORY", IS_CATEGORY);
                // ITM_COUNT and SLTITEM_COUNT are the only integer parameters, and the IS_ flags
                // are strings rather than booleans, so the procedure decides which values they
                // accept.
                _dBContext.AddParameters("ITM_COUNT", ITM_COUNT);
                _dBContext.AddParameters("SLTITEM_COUNT", SLTITEM_COUNT);
                _dBContext.AddParameters("IS_INACTIVE", IS_INACTIVE);

                _dBContext.AddParameters("IS_ITEMS", IS_ITEMS);
                _dBContext.AddParameters("IS_SERVICE", IS_SERVICE);
                _dBContext.AddParameters("IS_ALL", IS_ALL);
                _dBContext.AddParameters("IS_OUTSTANDING", IS_OUTSTANDING);
                _dBContext.AddParameters("IS_APPROVED", IS_APPROVED);

                // SQSTART and SQEND are strings here, unlike the DateTime ranges in the other
                // report services, so any date formatting happens before this call.
                _dBContext.AddParameters("SQSTART", SQSTART);
                _dBContext.AddParameters("SQEND", SQEND);
                _dBContext.AddParameters("SQAPPROVED", SQAPPROVED);
                _dBContext.AddParameters("SQCategory", SQCategory);
                _dBContext.AddParameters("SQPartNumber", SQPartNumber);

                // Unlike the grid loaders, this call maps its rows onto
                // RptBulkReqForQuotationsReportEntity.
                return this._dBContext.ExecWithStoreProcedure<RptBulkReqForQuotationsReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
