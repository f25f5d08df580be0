/*
 * Supplies data for a goods-in-transit report. GetInvGoodsInTransitLocationData lists locations
 * for the user to pick, and the summary and details methods take the picked entities and run the
 * matching report procedure. The two report methods are identical apart from the procedure name.
 * Each turns the chosen Location values into one quoted, comma-separated SQL list and sends it
 * with the all flag, the date range and the cleared flag. All three methods reuse the one
 * _dBContext, setting its procedure name and rebuilding its parameter list on every call.
 */
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Inventory.Reports
{
    public class RptInvGoodsInTransitService : BaseService
    {
        /// <summary>
        /// Company settings, loaded in both constructors by passing the still-null field to
        /// GetCompanySetttings and keeping what it returns.
        /// </summary>
        private Entities.MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;

        /// <summary>
        /// Creates no DbContext, so queries run on whatever _dBContext the base constructor set.
        /// </summary>
        public RptInvGoodsInTransitService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public RptInvGoodsInTransitService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // The context is built only for a non-empty connection string.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }

        public IEnumerable<Entities.InventoryEntity> GetInvGoodsInTransitLocationData(bool isSearch, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvGoodsInTransitGetLocationData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsSearch", isSearch);
                // Null search text becomes DBNull; isSearch is sent separately as its own flag.
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);
                // The rows are copied into a list before returning, so a failing procedure throws
                // inside this call.
                return _dBContext.ExecWithStoreProcedure<Entities.InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetInvGoodInTransitSummaryReportData(ObservableCollection<Entities.InventoryEntity> SelectedInventoryEntities,
            bool isAll, DateTime startdate, DateTime finishdate, int bitCleared)
        {
            try
            {
                // Builds a SQL string list. Each Location is wrapped in single quotes with
                // embedded quotes doubled, and a null Location counts as empty. For A and B'C the
                // loop yields "'A','B''C'," and the check below trims the trailing comma.
                string strLocation = string.Empty;
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    strLocation += "'" + (SelectedInventoryEntities.ElementAt(i).Location ?? string.Empty).Replace("'", "''") + "',";
                }
                if (strLocation.Length > 0)
                {
                    strLocation = strLocation.Substring(0, strLocation.Length - 1);
                }
                else
                {
                    // With nothing selected, the list becomes a single quoted empty string, "''",
                    // so the procedure never receives a bare empty parameter.
                    strLocation = "''";
                }

                _dBContext.ProcedureName = "RptInvGoodsInTransitGetSummaryReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAll", isAll);
                // Start and finish are sent as 24-hour text in year-month-day order rather than as
                // DateTime values.
                _dBContext.AddParameters("SQStartDate", startdate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQFinishDate", finishdate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQbitCleared", bitCleared);
                _dBContext.AddParameters("SQstrLocation", strLocation ?? (object)DBNull.Value);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetInvGoodInTransitDetailsReportData(ObservableCollection<Entities.InventoryEntity> SelectedInventoryEntities,
            bool isAll, DateTime startdate, DateTime finishdate, int bitCleared)
        {
            try
            {
                // Same quoting as the summary method: A and B'C give "'A','B''C'", and no
                // selection gives "''".
                string strLocation = string.Empty;
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    strLocation += "'" + (SelectedInventoryEntities.ElementAt(i).Location ?? string.Empty).Replace("'", "''") + "',";
                }
                if (strLocation.Length > 0)
                {
                    strLocation = strLocation.Substring(0, strLocation.Length - 1);
                }
                else
                {
                    strLocation = "''";
                }

                // Only this procedure name differs from the summary call. The two parameter lists
                // match name for name and should be kept in step.
                _dBContext.ProcedureName = "RptInvGoodsInTransitGetDetailsReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAll", isAll);
                _dBContext.AddParameters("SQStartDate", startdate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQFinishDate", finishdate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQbitCleared", bitCleared);
                _dBContext.AddParameters("SQstrLocation", strLocation ?? (object)DBNull.Value);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
