/*
 * Fetches the pick lists and the result table for an inventory segment movement report by running
 * stored procedures through the _dBContext inherited from BaseService. A caller first loads
 * customers, the segment layout and the four item segment lists. After the user chooses from them,
 * the caller passes both the full and the chosen lists to GetRptInvSegMovementReportData, which
 * turns the choices into flags and comma-separated strings. Each stored-procedure method writes
 * the procedure name and parameter list onto the shared _dBContext before executing, so calls on
 * one instance must not interleave. Only the connection-string constructor builds a fresh
 * DbContext.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvSegMovementService : BaseService
    {
        #region Local Variables
        /// <summary>
        /// Holds the company settings that CommonService returns during construction.
        /// </summary>
        MSysVariablesEntity _mSysVariablesEntity;
        CommonService _commonService;
        #endregion

        /// <summary>
        /// Stays empty unless the second constructor receives a connection string.
        /// </summary>
        string _connectionString = string.Empty;

        #region Constructor
        /// <summary>
        /// Reads company settings through a CommonService given an empty connection string and
        /// leaves _dBContext as BaseService set it.
        /// </summary>
        public RptInvSegMovementService() : base(false)
        {
            _commonService = new CommonService("", false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        /// <summary>
        /// Company settings are read through a CommonService on the same connection string before
        /// the DbContext is created, so both work against the same database.
        /// </summary>
        public RptInvSegMovementService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(_mSysVariablesEntity);

            // A null or empty string skips this, and the inherited _dBContext stays in use.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Returns the customer pick list; the search, inactive and BP-tools flags and the user
        /// name are handed straight to RptInvSegMovementGetCustomerData.
        /// </summary>
        public IEnumerable<CustomerEntity> GetRptInvSegMovementCustomerData(bool isOptSearch, bool isChkInactive, string searchText, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvSegMovementGetCustomerData";
                // Execution reads the parameter list held on _dBContext, so the list is created
                // here before this call's values are added to it.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                _dBContext.AddParameters("IsChkInactive", isChkInactive);
                // A null searchText is sent as DBNull.Value, the ADO.NET marker for SQL NULL,
                // instead of a null reference.
                _dBContext.AddParameters("SearchText", (object)searchText ?? DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);

                // ToList runs the query and buffers the rows inside the try, so the caller
                // receives a filled list rather than a pending query.
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        public int GetInvNumConvCount()
        {
            // Counts one entry per row of tblInvNumConv; the projection does not drop rows, so a
            // row whose strInvNumConv is null still counts.
            return _dBContext.Repository<Model.tblInvNumConv>().Table().Select(a => a.strInvNumConv).Count();
        }
        /// <summary>
        /// Returns the segment layout row, or null when the procedure yields no row, because
        /// FirstOrDefault takes only the first result.
        /// </summary>
        public InvNumConvEntity GetSegmentData()
        {
            try
            {
                // The procedure takes no inputs, so nothing is added after the list is created.
                _dBContext.ProcedureName = "RptInvSegMovementGetSegmentData";             
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvNumConvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Loads the item list for segment 1, passing this segment's inactive flag with the shared
        /// buyout, all-items, BP-tools and user inputs.
        /// </summary>
        public IEnumerable<InventoryEntity> GetRptInvSegMovementItemSeg1Data(bool isChkInactiveSeg1, bool isOptBuyoutItems, bool isOptAllItems, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvSegMovementGetItemSeg1Data";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsChkInactiveSeg1", isChkInactiveSeg1);
                _dBContext.AddParameters("IsOptBuyoutItems", isOptBuyoutItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Same shape as the segment 1 loader, with segment 2's own inactive flag and procedure.
        /// </summary>
        public IEnumerable<InventoryEntity> GetRptInvSegMovementItemSeg2Data(bool isChkInactiveSeg2, bool isOptBuyoutItems, bool isOptAllItems, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvSegMovementGetItemSeg2Data";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsChkInactiveSeg2", isChkInactiveSeg2);
                _dBContext.AddParameters("IsOptBuyoutItems", isOptBuyoutItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Same shape again, for segment 3.
        /// </summary>
        public IEnumerable<InventoryEntity> GetRptInvSegMovementItemSeg3Data(bool isChkInactiveSeg3, bool isOptBuyoutItems, bool isOptAllItems, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvSegMovementGetItemSeg3Data";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsChkInactiveSeg3", isChkInactiveSeg3);
                _dBContext.AddParameters("IsOptBuyoutItems", isOptBuyoutItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Same shape again, for segment 4.
        /// </summary>
        public IEnumerable<InventoryEntity> GetRptInvSegMovementItemSeg4Data(bool isChkInactiveSeg4, bool isOptBuyoutItems, bool isOptAllItems, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvSegMovementGetItemSeg4Data";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsChkInactiveSeg4",isChkInactiveSeg4);
                _dBContext.AddParameters("IsOptBuyoutItems", isOptBuyoutItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Builds the report table from the user's choices. For customers and for each segment it
        /// derives a restrict flag and a comma-separated list of the selected values. It sends
        /// these with the inactive, buyout and all-items options and the date range to
        /// RptInvSegMovementGetReportData. CustomerEntities, SelectedCustomerEntities and every
        /// Selected...Seg collection must be non-null, since their Count is read or they are
        /// enumerated.
        /// </summary>
        public DataTable GetRptInvSegMovementReportData(ObservableCollection<InventoryEntity> InventoryEntitiesSeg1, ObservableCollection<InventoryEntity> SelectedInventoryEntitiesSeg1,
            ObservableCollection<InventoryEntity> InventoryEntitiesSeg2, ObservableCollection<InventoryEntity> SelectedInventoryEntitiesSeg2,
            ObservableCollection<InventoryEntity> InventoryEntitiesSeg3, ObservableCollection<InventoryEntity> SelectedInventoryEntitiesSeg3,
            ObservableCollection<InventoryEntity> InventoryEntitiesSeg4, ObservableCollection<InventoryEntity> SelectedInventoryEntitiesSeg4,
            ObservableCollection<CustomerEntity> CustomerEntities, ObservableCollection<CustomerEntity> SelectedCustomerEntities,
            bool isInactiveSeg1Checked, bool isInactiveSeg2Checked, bool isInactiveSeg3Checked, bool isInactiveSeg4Checked,
            bool isShowInactiveChecked, bool isOptBuyoutChecked, bool isOptAllItemsChecked,
            DateTime startDate, DateTime finishDate, bool blnBPflag, string userName)
        {
            try
            {
                bool isCustSelect = false;
                // Only counts are compared: with 10 customers loaded and 3 selected, isCustSelect
                // becomes true, while selecting all 10 leaves it false.
                if (CustomerEntities.Count != SelectedCustomerEntities.Count)
                {
                    isCustSelect = true;
                }

                string custName = string.Empty;
                // Joins names by appending each name with a trailing comma and then dropping the
                // last character; selections A and B give "A,B," and then "A,B".
                foreach (var cust in SelectedCustomerEntities)
                {
                    custName += cust.CustomerName + ",";
                }
                // The trim runs only when something was appended, so an empty selection leaves
                // custName empty instead of calling Substring with a length of -1.
                if (custName.Length > 0)
                {
                    custName = custName.Substring(0, custName.Length - 1);
                }


                bool isSeg1Select = false;
                // isSeg1Select needs a full list that is non-null and non-empty and is a different
                // collection object from the selection; the != compares references, not contents.
                if (InventoryEntitiesSeg1 != null && InventoryEntitiesSeg1.Count > 0 && InventoryEntitiesSeg1 != SelectedInventoryEntitiesSeg1)
                {
                    isSeg1Select = true;
                }

                string seg1 = string.Empty;
                // Builds seg1 from ItemSegment1 the same way as the customer names; with no
                // selection it stays empty.
                foreach (var item in SelectedInventoryEntitiesSeg1)
                {
                    seg1 += item.ItemSegment1 + ",";
                }
                if (seg1.Length > 0)
                {
                    seg1 = seg1.Substring(0, seg1.Length - 1);
                }

                bool isSeg2Select = false;
                // Same rule as segment 1, applied to the segment 2 collections.
                if (InventoryEntitiesSeg2 != null && InventoryEntitiesSeg2.Count > 0 && InventoryEntitiesSeg2 != SelectedInventoryEntitiesSeg2)
                {
                    isSeg2Select = true;
                }

                string seg2 = string.Empty;
                foreach (var item in SelectedInventoryEntitiesSeg2)
                {
                    seg2 += item.ItemSegment2 + ",";
                }
                if (seg2.Length > 0)
                {
                    seg2 = seg2.Substring(0, seg2.Length - 1);
                }

                bool isSeg3Select = false;
                // Same rule, for segment 3.
                if (InventoryEntitiesSeg3 != null && InventoryEntitiesSeg3.Count > 0 && InventoryEntitiesSeg3 != SelectedInventoryEntitiesSeg3)
                {
                    isSeg3Select = true;
                }

                string seg3 = string.Empty;
                foreach (var item in SelectedInventoryEntitiesSeg3)
                {
                    seg3 += item.ItemSegment3 + ",";
                }
                if (seg3.Length > 0)
                {
                    seg3 = seg3.Substring(0, seg3.Length - 1);
                }

                bool isSeg4Select = false;
                // Same rule, for segment 4.
                if (InventoryEntitiesSeg4 != null && InventoryEntitiesSeg4.Count > 0 && InventoryEntitiesSeg4 != SelectedInventoryEntitiesSeg4)
                {
                    isSeg4Select = true;
                }

                string seg4 = string.Empty;
                foreach (var item in SelectedInventoryEntitiesSeg4)
                {
                    seg4 += item.ItemSegment4 + ",";
                }
                if (seg4.Length > 0)
                {
                    seg4 = seg4.Substring(0, seg4.Length - 1);
                }

                // An empty selection reaches the procedure as an empty string in the matching
                // SQItemSegment parameter, next to its IsSegment flag.
                _dBContext.ProcedureName = "RptInvSegMovementGetReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsSegment1", isSeg1Select);
                _dBContext.AddParameters("IsChkInactiveSeg1", isInactiveSeg1Checked);
                _dBContext.AddParameters("SQItemSegment1", (object)seg1 ?? DBNull.Value);
                _dBContext.AddParameters("IsSegment2", isSeg2Select);
                _dBContext.AddParameters("IsChkInactiveSeg2", isInactiveSeg2Checked);
                _dBContext.AddParameters("SQItemSegment2", (object)seg2 ?? DBNull.Value);
                _dBContext.AddParameters("IsSegment3", isSeg3Select);
                _dBContext.AddParameters("IsChkInactiveSeg3", isInactiveSeg3Checked);
                _dBContext.AddParameters("SQItemSegment3", (object)seg3 ?? DBNull.Value);
                _dBContext.AddParameters("IsSegment4", isSeg4Select);
                _dBContext.AddParameters("IsChkInactiveSeg4", isInactiveSeg4Checked);
                _dBContext.AddParameters("SQItemSegment4", (object)seg4 ?? DBNull.Value);
                _dBContext.AddParameters("IsCustSelect", isCustSelect);
                _dBContext.AddParameters("IsChkInactive", isShowInactiveChecked);
                // custName goes as built, so no selected customers means an empty string.
                _dBContext.AddParameters("SQCustName", custName);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("IsOptBuyoutItems", isOptBuyoutChecked);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItemsChecked);
                // Both dates are sent as text in year-month-day hour:minute:second order, keeping
                // the time of day.
                _dBContext.AddParameters("SQStart", startDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQEnd", finishDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);

                // Unlike the list methods, this one hands the procedure name and parameter list to
                // ExecWithStoreProcedureDataTable and returns the rows as a DataTable.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception exp)
            {

                throw exp;
            }
        }
        #endregion
    }
}
