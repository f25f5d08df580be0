/*
 * Fetches the option lists and the result table for a report of sales split by item segment and
 * customer, by running stored procedures through the DbContext held in _dBContext. A screen loads
 * customers and the four item segment lists with the GetRptInvSegSales...Data methods. It then
 * passes the full and selected collections back to GetRptInvSegSalesReportData, which turns each
 * selection into a flag plus a comma-separated string. Every call follows the same order on the
 * shared context: set ProcedureName, call CreateParameters, add named parameters, then execute.
 * Because each method rewrites that state on one context, calls on the same instance must not
 * overlap.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Inventory.Reports
{
    public class RptInvSegSalesService : BaseService
    {
        #region Initial Processing

        /// <summary>
        /// Company settings, loaded once in each constructor through
        /// CommonService.GetCompanySetttings.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;

        /// <summary>
        /// Stays empty unless the connection-string constructor is used, and that constructor
        /// creates _dBContext only when this is non-empty.
        /// </summary>
        private string _connectionString = string.Empty;

        /// <summary>
        /// Builds CommonService with an empty connection string and does not assign _dBContext
        /// itself, so queries run on whatever context BaseService set up.
        /// </summary>
        public RptInvSegSalesService()
            : base(false)
        {
            _commonService = new BusinessService.CommonService(string.Empty);
            // The field passed in still holds its default null, since nothing has assigned it
            // before this line.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public RptInvSegSalesService(string connectionString)
            : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // With a null or empty connection string no DbContext is created here, and the report
            // methods then use whatever _dBContext the base class holds.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }


        #endregion

        #region Processing Data

        /// <summary>
        /// Returns the customers offered for selection. The procedure receives the search option,
        /// the inactive filter, the search text, the tools-mode flag and the user name, and ToList
        /// materializes the rows before the method returns.
        /// </summary>
        public IEnumerable<CustomerEntity> GetRptInvSegSalesCustomerData(bool isOptSearch, bool isChkInactive, string searchText, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = @"RptInvSegSalesGetCustomerData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                _dBContext.AddParameters("IsChkInactive", isChkInactive);
                // A null search text is sent as DBNull, so the parameter is still present with a
                // SQL NULL value, while an empty string is sent as an empty string.
                _dBContext.AddParameters(@"SearchText", searchText == null ? (object)DBNull.Value : (object)searchText);
                _dBContext.AddParameters("blnBPToolsMode",blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                // GetExecuteSqlCommand builds the command from the ProcedureName set above, so the
                // name must be assigned before this call.
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetInvNumConvCount()
        {
            // The Select projection filters nothing, so the count equals the number of rows in
            // tblInvNumConv, including rows whose strInvNumConv is null.
            return _dBContext.Repository<tblInvNumConv>().Table().Select(a => a.strInvNumConv).Count();
        }

        /// <summary>
        /// Returns the segment definitions as an untyped DataTable, and no parameters are added for
        /// this procedure.
        /// </summary>
        public DataTable GetSegmentData()
        {
            try
            {
                _dBContext.ProcedureName = @"RptInvSegSalesGetSegmentData";

                // Still called with nothing added, keeping the same step order as the other
                // methods before executing.
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Loads the values available for item segment 1. The Seg2, Seg3 and Seg4 methods below
        /// differ from it only in the procedure name and in the name of the inactive-filter
        /// parameter.
        /// </summary>
        public IEnumerable<InventoryEntity> GetRptInvSegSalesItemSeg1Data(bool isChkInactiveSeg1, bool isOptBuyoutItems, bool isOptAllItems, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = @"RptInvSegSalesGetItemSeg1Data";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsChkInactiveSeg1", isChkInactiveSeg1);
                _dBContext.AddParameters("IsOptBuyoutItems", isOptBuyoutItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();   
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same steps as the segment 1 loader, run against the segment 2 procedure with the
        /// IsChkInactiveSeg2 parameter.
        /// </summary>
        public IEnumerable<InventoryEntity> GetRptInvSegSalesItemSeg2Data(bool isChkInactiveSeg2, bool isOptBuyoutItems, bool isOptAllItems, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = @"RptInvSegSalesGetItemSeg2Data";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsChkInactiveSeg2", isChkInactiveSeg2);
                _dBContext.AddParameters("IsOptBuyoutItems", isOptBuyoutItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();   
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same steps as the segment 1 loader, run against the segment 3 procedure with the
        /// IsChkInactiveSeg3 parameter.
        /// </summary>
        public IEnumerable<InventoryEntity> GetRptInvSegSalesItemSeg3Data(bool isChkInactiveSeg3, bool isOptBuyoutItems, bool isOptAllItems, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = @"RptInvSegSalesGetItemSeg3Data";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsChkInactiveSeg3", isChkInactiveSeg3);
                _dBContext.AddParameters("IsOptBuyoutItems", isOptBuyoutItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();   
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same steps as the segment 1 loader, run against the segment 4 procedure with the
        /// IsChkInactiveSeg4 parameter.
        /// </summary>
        public IEnumerable<InventoryEntity> GetRptInvSegSalesItemSeg4Data(bool isChkInactiveSeg4, bool isOptBuyoutItems, bool isOptAllItems, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = @"RptInvSegSalesGetItemSeg4Data";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsChkInactiveSeg4", isChkInactiveSeg4);
                _dBContext.AddParameters("IsOptBuyoutItems", isOptBuyoutItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();   
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Builds the report table. For customers and for each of the four segments it derives a
        /// selection flag and a comma-joined list of the selected values. It sends these with the
        /// summary or detail choice, the inactive and item options, and the date range.
        /// CustomerEntities and every Selected collection must not be null, since their Count is
        /// read directly, but the InventoryEntitiesSeg collections may be null.
        /// </summary>
        public DataTable GetRptInvSegSalesReportData(bool isOptSummaryChecked,
            bool isOptDetailChecked,
            ObservableCollection<InventoryEntity> InventoryEntitiesSeg1,
            ObservableCollection<InventoryEntity> SelectedInventoryEntitiesSeg1,
            ObservableCollection<InventoryEntity> InventoryEntitiesSeg2,
            ObservableCollection<InventoryEntity> SelectedInventoryEntitiesSeg2,
            ObservableCollection<InventoryEntity> InventoryEntitiesSeg3,
            ObservableCollection<InventoryEntity> SelectedInventoryEntitiesSeg3,
            ObservableCollection<InventoryEntity> InventoryEntitiesSeg4,
            ObservableCollection<InventoryEntity> SelectedInventoryEntitiesSeg4,
            ObservableCollection<CustomerEntity> CustomerEntities,
            ObservableCollection<CustomerEntity> SelectedCustomerEntities,
            bool isInactiveSeg1Checked,
            bool isInactiveSeg2Checked,
            bool isInactiveSeg3Checked,
            bool isInactiveSeg4Checked,
            bool isShowInactiveChecked,
            bool isOptBuyoutChecked,
            bool isOptAllItemsChecked,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                //Customer
                bool isCustSelect = false;
                // The customer flag is set only when the counts differ. With 10 customers loaded
                // and 3 selected it is true, and with all 10 selected it is false. A selection of
                // the same size as the full list therefore counts as all customers.
                if (CustomerEntities.Count != SelectedCustomerEntities.Count)
                {
                    isCustSelect = true;
                }

                // Collects customer names in selection order, so names A, B and C become the
                // string "A,B,C".
                List<string> strCustomers = new List<string>();
                for (int i = 0; i < SelectedCustomerEntities.Count; i++)
                {
                    strCustomers.Add(SelectedCustomerEntities.ElementAt(i).CustomerName);
                }

                //Item Seg1

                bool isSegment1 = false;

                // The flag needs a non-null, non-empty full list, and it compares the two
                // collections by reference. It is false only when the full list is missing or
                // empty, or when the very same collection object is passed as both arguments.
                // Separate collections with equal contents still set it.
                if (InventoryEntitiesSeg1 != null &&
                    InventoryEntitiesSeg1.Count > 0 &&
                    InventoryEntitiesSeg1 != SelectedInventoryEntitiesSeg1)
                {
                    isSegment1 = true;
                }

                // Each selected entity contributes its ItemSegment1 value, and duplicates are kept
                // as they appear.
                List<string> strSegment1 = new List<string>();
                for (int i = 0; i < SelectedInventoryEntitiesSeg1.Count; i++)
                {
                    strSegment1.Add(SelectedInventoryEntitiesSeg1.ElementAt(i).ItemSegment1);
                }

                //Item Seg2

                bool isSegment2 = false;

                // Applies the segment 1 rule to the segment 2 collections.
                if (InventoryEntitiesSeg2 != null &&
                    InventoryEntitiesSeg2.Count > 0 &&
                    InventoryEntitiesSeg2 != SelectedInventoryEntitiesSeg2)
                {
                    isSegment2 = true;
                }

                List<string> strSegment2 = new List<string>();
                for (int i = 0; i < SelectedInventoryEntitiesSeg2.Count; i++)
                {
                    strSegment2.Add(SelectedInventoryEntitiesSeg2.ElementAt(i).ItemSegment2);
                }

                //Item Seg3

                bool isSegment3 = false;

                // Applies the segment 1 rule to the segment 3 collections.
                if (InventoryEntitiesSeg3 != null &&
                    InventoryEntitiesSeg3.Count > 0 &&
                    InventoryEntitiesSeg3 != SelectedInventoryEntitiesSeg3)
                {
                    isSegment3 = true;
                }

                List<string> strSegment3 = new List<string>();
                for (int i = 0; i < SelectedInventoryEntitiesSeg3.Count; i++)
                {
                    strSegment3.Add(SelectedInventoryEntitiesSeg3.ElementAt(i).ItemSegment3);
                }

                //Item Seg4

                bool isSegment4 = false;

                // Applies the segment 1 rule to the segment 4 collections.
                if (InventoryEntitiesSeg4 != null &&
                    InventoryEntitiesSeg4.Count > 0 &&
                    InventoryEntitiesSeg4 != SelectedInventoryEntitiesSeg4)
                {
                    isSegment4 = true;
                }

                List<string> strSegment4 = new List<string>();
                for (int i = 0; i < SelectedInventoryEntitiesSeg4.Count; i++)
                {
                    strSegment4.Add(SelectedInventoryEntitiesSeg4.ElementAt(i).ItemSegment4);
                }

                // Order matters from here: set the procedure name, recreate the parameter list,
                // and add every parameter before the table is fetched.
                _dBContext.ProcedureName = @"RptInvSegSalesGetReportData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptSummaryChecked", isOptSummaryChecked);
                _dBContext.AddParameters("IsOptDetailChecked", isOptDetailChecked);
                _dBContext.AddParameters("IsSegment1", isSegment1);
                _dBContext.AddParameters("IsChkInactiveSeg1", isInactiveSeg1Checked);
                // An empty selection sends DBNull rather than an empty string, and a single
                // selected value "X" is sent as "X" with no comma.
                _dBContext.AddParameters(@"SQItemSegment1", strSegment1.Count() == 0 ? (object)DBNull.Value : (object)string.Join(",", strSegment1));
                _dBContext.AddParameters("IsSegment2", isSegment2);
                _dBContext.AddParameters("IsChkInactiveSeg2", isInactiveSeg2Checked);
                _dBContext.AddParameters(@"SQItemSegment2", strSegment2.Count() == 0 ? (object)DBNull.Value : (object)string.Join(",", strSegment2));
                _dBContext.AddParameters("IsSegment3", isSegment3);
                _dBContext.AddParameters("IsChkInactiveSeg3", isInactiveSeg3Checked);
                _dBContext.AddParameters(@"SQItemSegment3", strSegment3.Count() == 0 ? (object)DBNull.Value : (object)string.Join(",", strSegment3));
                _dBContext.AddParameters("IsSegment4", isSegment4);
                _dBContext.AddParameters("IsChkInactiveSeg4", isInactiveSeg4Checked);
                _dBContext.AddParameters(@"SQItemSegment4", strSegment4.Count() == 0 ? (object)DBNull.Value : (object)string.Join(",", strSegment4));
                _dBContext.AddParameters("IsCustSelect", isCustSelect);
                _dBContext.AddParameters("IsChkInactive", isShowInactiveChecked);
                _dBContext.AddParameters(@"SQCustName", (object)string.Join(",", strCustomers) ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsOptBuyoutItems", isOptBuyoutChecked);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItemsChecked);
                // Both dates are sent as text in year-month-day order with 24-hour time, not as
                // DateTime values, and they keep the time of day exactly as passed.
                _dBContext.AddParameters("SQStart", startDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQEnd", finishDate.ToString("yyyy-MM-dd HH:mm:ss"));

                // Runs the ProcedureName set above with the parameters added since
                // CreateParameters. The columns of the returned DataTable come from the procedure.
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
