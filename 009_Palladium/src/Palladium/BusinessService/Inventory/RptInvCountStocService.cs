/*
 * Wraps four stock-count report queries, each a stored procedure run on the inherited _dBContext:
 * a filtered list of stock counts, report rows for chosen tracking ids, location rows for a
 * location and criteria, and the entries of one journal. Each method sets the procedure name,
 * calls CreateParameters, adds its values and then executes the command from GetExecuteSqlCommand.
 * GetExecuteSqlCommand takes no arguments, so those steps must stay in that order. Results are
 * returned as ExecWithStoreProcedure gives them, without ToList.
 */
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities.Inventory;
using Palladium.Model.DBContext;
using Palladium.Entities;
using Palladium.BusinessService;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvCountStocService : BaseService
    {
        /// <summary>
        /// The module filter is sent as its int value. The three check-box flags go through
        /// unchanged, and the procedure combines variances, adjustments and both.
        /// </summary>
        public IEnumerable<RptInvCountStockEntity> LoadStockCounts(DateTime startDate, DateTime finishDate, InvTrackingModuleTypesEnum filterItem, String selectedLocation, bool isStockCountVariancesChecked, bool isBothChecked, bool isInventoryAdjustmentsChecked)
        {
            try
            {
                _dBContext.ProcedureName = "LoadStockCounts";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", startDate);
                _dBContext.AddParameters("SQEndDate", finishDate);
                _dBContext.AddParameters("SQModule", (int)filterItem);
                _dBContext.AddParameters("SQLocName", selectedLocation);
                _dBContext.AddParameters("IsStockCountVariancesChecked", isStockCountVariancesChecked);
                _dBContext.AddParameters("IsBothChecked", isBothChecked);
                _dBContext.AddParameters("IsInventoryAdjustmentsChecked", isInventoryAdjustmentsChecked);
                var objtblInv = _dBContext.ExecWithStoreProcedure<RptInvCountStockEntity>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
                return objtblInv;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// itemList is a single string sent as SQTrackID, so any number of items travel in that one
        /// value.
        /// </summary>
        public IEnumerable<RptInvCountStockEntity> GetRptInvCountStockReportData(String itemList)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptInvCountStockReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQTrackID", itemList);
                IEnumerable<RptInvCountStockEntity> objRptInvCountStockEntity = _dBContext.ExecWithStoreProcedure<RptInvCountStockEntity>(_dBContext.GetExecuteSqlCommand(),
                  _dBContext.Parameters.ToArray());
                return objRptInvCountStockEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// selectedLocation goes in as SQLocationCriteria and strCriteria as SQCriteria, both as
        /// text.
        /// </summary>
        public IEnumerable<RptInvCountStockEntity> GetFnTblInvLocationsData(string selectedLocation, string strCriteria)
        {
            try
            {
                _dBContext.ProcedureName = "GetFnTblInvLocationsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLocationCriteria", selectedLocation);
                _dBContext.AddParameters("SQCriteria", strCriteria);
                IEnumerable<RptInvCountStockEntity> objRptInvCountStockEntity = _dBContext.ExecWithStoreProcedure<RptInvCountStockEntity>(_dBContext.GetExecuteSqlCommand(),
                  _dBContext.Parameters.ToArray());
                return objRptInvCountStockEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The journal id is passed as a long in SQDocID.
        /// </summary>
        public IEnumerable<RptInvCountStockEntity> GetTblJournalEntData(long lngJournalID)
        {
            try
            {
                _dBContext.ProcedureName = "GetTblJournalEntData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", lngJournalID);
                IEnumerable<RptInvCountStockEntity> objRptInvCountStockEntity = _dBContext.ExecWithStoreProcedure<RptInvCountStockEntity>(_dBContext.GetExecuteSqlCommand(),
                  _dBContext.Parameters.ToArray());
                return objRptInvCountStockEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public RptInvCountStocService() : base(false)
        {

        }
    }
}
