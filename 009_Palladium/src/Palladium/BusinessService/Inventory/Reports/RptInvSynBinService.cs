/*
 * Supplies data for a bin report: the locations a user may choose, the items or bins at a
 * location, a bin listing summary, and the final report table. Each of these comes from one stored
 * procedure run on _dBContext. The InvBinExt list that GetRptListItemBin returns is the type
 * GetRptInvSynBinReportData takes as its selection. Each method sets ProcedureName, recreates the
 * parameters, adds them and executes on the shared context, so calls on one instance must not
 * overlap.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.BusinessService;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;

namespace Palladium.BusinessService.Inventory.Reports
{
    public class RptInvSynBinService : BaseService
    {
        #region Initial Processing

        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;

        private string _connectionString = string.Empty;

        /// <summary>
        /// Creates no DbContext here; only the connection-string constructor below does, and only
        /// for a non-empty string.
        /// </summary>
        public RptInvSynBinService()
            : base(false)
        {
            _commonService = new BusinessService.CommonService(string.Empty);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public RptInvSynBinService(string connectionString)
            : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }


        #endregion

        #region Processing Data

        /// <summary>
        /// Returns the location rows for the given user name as an untyped DataTable.
        /// </summary>
        public DataTable GetInvLocation( string username)
        {
            try
            {
                _dBContext.ProcedureName = @"RptInvSynBinGetLocationData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQUserName", username);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Loads bins or items for one location, with bitItem defaulting to true and
        /// bitIncludeInActive to false.
        /// </summary>
        public List<InvBinExt> GetRptListItemBin(string strLocName, string strSearch = "", bool bitIncludeInActive = false, bool bitItem = true)
        {
            try
            {
                _dBContext.ProcedureName = @"prRptGetBinItemsForSetupFromWPF";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrLocName", strLocName);
                // A null, empty or whitespace search adds no SQstrSearch parameter at all, so the
                // procedure runs without it rather than with an empty value.
                if (!string.IsNullOrWhiteSpace(strSearch))
                {
                    _dBContext.AddParameters("SQstrSearch", strSearch);
                }
                _dBContext.AddParameters("SQbitIncludeInActive", bitIncludeInActive);
                _dBContext.AddParameters("SQbitItem", bitItem);
                return _dBContext.ExecWithStoreProcedure<InvBinExt>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Unlike GetRptListItemBin, this always sends SQstrSearch, including empty text, and
        /// passes the date as a DateTime value rather than formatted text.
        /// </summary>
        public DataTable GetRptItemBinListingSummary(string strLocName,DateTime dteDate, bool bitSynopsis=false, string strSearch = "", bool bitItem = true)
        {
            try
            {
                _dBContext.ProcedureName = @"prRptGetBinLocationItemsByBinByItem";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrLocName", strLocName);
                _dBContext.AddParameters("SQstrSearch", strSearch);
                _dBContext.AddParameters("SQdteDate", dteDate);
                _dBContext.AddParameters("SQbitSynopsis", bitSynopsis);
                _dBContext.AddParameters("SQbitItem", bitItem);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataTable GetRptInvSynBinReportData(
            ObservableCollection<InvBinExt> SelectedInventoryEntities,
            bool isOptItem,
            string location,
            int lotControl,
            int serialNumber)
        {
            try
            {
                //Item
                List<string> strItem = new List<string>();
                // The option picks which identifier goes into the list. Bin codes are used when
                // isOptItem is true; otherwise BinId values are used as text, so ids 7 and 12
                // become "7,12".
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    if (isOptItem)
                    {
                        strItem.Add(SelectedInventoryEntities.ElementAt(i).BinCode);
                    }
                    else
                    {
                        strItem.Add(SelectedInventoryEntities.ElementAt(i).BinId.ToString());

                    }
                }

                _dBContext.ProcedureName = @"RptInvSynBinGetReportData";

                _dBContext.CreateParameters();
                // The joined list goes into SQPartNumber whichever identifier was chosen, and
                // IsOptItem is passed with it.
                _dBContext.AddParameters(@"SQPartNumber", (object)string.Join(",", strItem.ToArray()) ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQLocName", location);
                // lotControl and serialNumber are passed through unchanged as integers.
                _dBContext.AddParameters("SQTypeLot", lotControl);
                _dBContext.AddParameters("SQTypeSN", serialNumber);
                _dBContext.AddParameters("IsOptItem", isOptItem);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

    }
}
