/*
 * Serves the inventory-by-location report: a selectable item list, the user's locations, the
 * quantity-by-location rows, an as-at-date variant, and serial and lot quantities either current
 * or as at a date. Each method sets a stored-procedure name and parameters on the inherited
 * _dBContext and executes the command from GetExecuteSqlCommand. None of them copy the rows with
 * ToList. The serial and lot method picks one of two procedures from IsCurrent and adds a
 * different parameter set for each before the shared ones.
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
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Report Inv By Location Service
    /// </summary>
    public class RptInventoryByLocationService : BaseService
    {
        /// <summary>
        /// Load Item List (Palladium.Model.tblInv)
        /// </summary>
        /// <param name="searchText">searchText</param>
        /// <param name="isInactive">isInactive</param>
        /// <param name="filter">Filter </param>
        /// <param name="userName">login userName</param>
        /// <returns> RptInvByLocationEntity</returns>
        public IEnumerable<RptInvByLocationEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter,string userName)
        {
            try
            {
                // Runs RptInvGetQtyLocSetup with the same parameter names as the ledger services'
                // LoadItems, including the tools-mode and sort flags from SystemVariables.
                _dBContext.ProcedureName = "RptInvGetQtyLocSetup";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", SystemVariables.PL_InvSortDescription);
                var objtblInv = _dBContext.ExecWithStoreProcedure<RptInvByLocationEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                return objtblInv;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region GetRptInventoryByLocationReportData

        /// <summary>
        /// Load report data
        /// </summary>
        /// <param name="itemList"></param>
        /// <param name="filter"></param>
        /// <param name="IsActive"></param>
        /// <param name="IsInActive"></param>
        /// <param name="IsAll"></param>
        /// <param name="SelectedLocation"></param>
        /// <returns></returns>
        public IEnumerable<RptInventoryByLocationReportEntity> GetRptInventoryByLocationReportData(string itemList, FilterItemsEnum filter, bool IsActive,
            bool IsInActive, bool IsAll, string SelectedLocation)
        {
            try
            {
                // IsActive, IsInActive and IsAll go through as separate flags, with IsAll sent
                // under the name OptAll. The location is sent as SQstrLocName.
                _dBContext.ProcedureName = "GeRptInvQtyLocListReportData"; //dbo.GeRptInvQtyLocListReportData
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                _dBContext.AddParameters("OptAll", IsAll);
                _dBContext.AddParameters("SQstrLocName", SelectedLocation);
                _dBContext.AddParameters("SortDescription", SystemVariables.PL_InvSortDescription);

                IEnumerable<RptInventoryByLocationReportEntity> objRptInvByLocation = _dBContext.ExecWithStoreProcedure<RptInventoryByLocationReportEntity>(_dBContext.GetExecuteSqlCommand(),
                  _dBContext.Parameters.ToArray());


                return objRptInvByLocation;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region GetRptInventoryByLocationSerialLotQuantityReportData
        /// <summary>
        /// Returns serial and lot quantity rows for the chosen items at one location, either as
        /// they stand now or as at a date.
        /// </summary>
        public IEnumerable<RpttblInvSynSerialNumbers> GetRptInvQtyLoctblInvSynSerialNumbersReportData(string itemList, FilterItemsEnum filter, bool IsSerialNumber,
      bool IsAll, string SelectedLocation, bool IsCurrent, DateTime? IsDate = null)
        {
            try
            {
                // The parameter set is started before the branch so each branch can add its own
                // values first. The procedure name is set inside the branch.
                _dBContext.CreateParameters();

                // When IsCurrent is true, the current-quantity procedure runs with the lot type
                // and the serial-number check box. When it is false, the as-at procedure runs with
                // the Installed status and the date. For example, IsCurrent false with IsDate null
                // sends SQAsAtDate as DBNull.
                if (IsCurrent)
                {
                    _dBContext.ProcedureName = "GeRptInvQtyLoctblInvSynSerialNumbersListReportData";
                    _dBContext.AddParameters("SQTypeLot", mEntEnums.PL_SerialLotType.Lot);
                    _dBContext.AddParameters("chkSerialLotNumbers", IsSerialNumber);
                }
                else
                {
                    _dBContext.ProcedureName = "GeRptInvQtyStatusSerialAsAtListReportData";
                    _dBContext.AddParameters("SQintStatus", mEntEnums.PL_SerialNumberStatus.Installed );
                    _dBContext.AddParameters("SQAsAtDate", (IsDate != null) ? IsDate : (object)DBNull.Value);

                }
                // These parameters are added on both paths, including the serial-number type code.
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("OptAll ", IsAll);
                _dBContext.AddParameters("SQLocName", SelectedLocation);
                _dBContext.AddParameters("SQTypeSN", mEntEnums.PL_SerialLotType.SerialNumber);
                IEnumerable<RpttblInvSynSerialNumbers> objRptInvByLocation = _dBContext.ExecWithStoreProcedure<RpttblInvSynSerialNumbers>(_dBContext.GetExecuteSqlCommand(),
                  _dBContext.Parameters.ToArray());

                return objRptInvByLocation;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetRptInventoryByLocationSYSReportData
        /// <summary>
        /// Load report data
        /// </summary>
        /// <param name="itemList"></param>
        /// <param name="filter"></param>
        /// <param name="IsActive"></param>
        /// <param name="IsInActive"></param>
        /// <param name="IsAll"></param>
        /// <param name="SelectedLocation"></param>
        /// <param name="IsDate"></param>
        /// <param name="IsSerialNumber"></param>
        /// <returns></returns>
        public IEnumerable<RptInventoryByLocationReportEntity> GetRptInventoryByLocationSYSReportData(string itemList, FilterItemsEnum filter, bool IsActive,
           bool IsInActive, bool IsAll, string SelectedLocation, DateTime IsDate, bool IsSerialNumber)
        {
            try
            {
                // Unlike the serial and lot method, the as-at date here is a non-nullable
                // DateTime, so a value is always sent.
                _dBContext.ProcedureName = "GeRptInvQtyLocSYSListReportData"; //dbo.GeRptInvQtyLocSYSListReportData
                _dBContext.CreateParameters();

                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                _dBContext.AddParameters("OptAll", IsAll);
                _dBContext.AddParameters("SQstrLocName", SelectedLocation);
                _dBContext.AddParameters("SQAsAtDate", IsDate);
                _dBContext.AddParameters("SortDescription", SystemVariables.PL_InvSortDescription);
                // chkSerialLotNumbers carries IsSerialNumber, the same parameter name the current
                // serial and lot procedure takes.
                _dBContext.AddParameters("chkSerialLotNumbers", IsSerialNumber);

                IEnumerable<RptInventoryByLocationReportEntity> objRptInvByLocation = _dBContext.ExecWithStoreProcedure<RptInventoryByLocationReportEntity>(_dBContext.GetExecuteSqlCommand(),
                  _dBContext.Parameters.ToArray());


                return objRptInvByLocation;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        /// <summary>
        /// Get locations
        /// </summary>
        /// <param name="isCheckedSearch">isCheckedSearch</param>
        /// <param name="searchText">searchText</param>
        /// <returns>Locations</returns>
        public IEnumerable<LocationEntity> GetLocationInfo(bool isCheckedSearch, string searchText, string UserName)
        {
            try
            {
                // isCheckedSearch and searchText go through unchanged, and UserName is passed
                // along with them.
                _dBContext.ProcedureName = "rpInvGetLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("UserName", UserName);
                var objLocations = _dBContext.ExecWithStoreProcedure<LocationEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                return objLocations;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public RptInventoryByLocationService() : base(false)
        {

        }
    }
}
