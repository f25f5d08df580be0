/*
 * Backs a price-list tracking report with two stored-procedure calls on the inherited _dBContext.
 * One is an item lookup filtered by search text, inactive status, filter mode and user. The other
 * is a report query bounded by start and finish dates and an item list. Each call sets the
 * procedure name, builds the parameters, and then builds and executes the command. Any exception
 * is rethrown to the caller.
 */
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvPricelistTrackingService : BaseService
    {
        public RptInvPricelistTrackingService() : base(false)
        {
        }

        public IEnumerable<RptInvPricelistTrackingReportEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "LoadItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                // The filter enum is sent as its underlying integer, so the procedure receives the
                // enum's numeric value.
                _dBContext.AddParameters("Filter", (int)filter);
                // Tools mode and description sorting are read from SystemVariables at call time,
                // not from arguments. The same call can therefore return different results when
                // those settings change.
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", SystemVariables.PL_InvSortDescription);

                return _dBContext.ExecWithStoreProcedure<RptInvPricelistTrackingReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<RptInvPricelistTrackingListReportEntity> GetRptInvPricelistTrackingReportData(DateTime StartDate, DateTime FinishDate, string itemList)
        {
            try
            {
                _dBContext.ProcedureName = "rptInvGetRptInvPricelistTrackingReportDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", FinishDate);
                // itemList is sent to SQPartNumber as one string.
                _dBContext.AddParameters("SQPartNumber", itemList);

                return _dBContext.ExecWithStoreProcedure<RptInvPricelistTrackingListReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
