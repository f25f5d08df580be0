/*
 * Runs the customer aged-receivables report queries, mostly as stored-procedure calls with one
 * method per report variant, plus three small LINQ reads of company options and payment terms.
 * Every method works through the single _dBContext inherited from BaseService. Each one sets
 * ProcedureName, starts a parameter list with CreateParameters, adds named parameters, then runs
 * the procedure through ExecWithStoreProcedure and copies the rows into a list. The report methods
 * that take a customer collection first flatten it into one comma-separated string of
 * single-quoted names, sent as SQCustomer. Because the procedure name and parameter list live on
 * the shared context, calls on one instance must run one at a time.
 */
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;


namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Keeps the connection string, a company-settings entity and a CommonService, all set up at
    /// construction. Every query method goes through the inherited _dBContext, so which database a
    /// report reads from depends on which constructor built the instance.
    /// </summary>
    public class RptCustAgedRService : BaseService
    {
        /// <summary>
        /// Company settings are read through _commonService while the instance is being built. The
        /// call receives this field's own value, which is still null at that moment because nothing
        /// has assigned it yet.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        /// <summary>
        /// Built with the same connection string the instance receives: an empty string from the
        /// parameterless constructor, or the caller's string from the other one. In both cases
        /// isFromAdoNet is false.
        /// </summary>
        private CommonService _commonService;        
        #region Constructor
        /// <summary>
        /// Stays empty when the parameterless constructor is used. When non-empty, it also causes a
        /// dedicated DbContext to replace the base one.
        /// </summary>
        private string _connectionString = string.Empty;

        /// <summary>
        /// Builds the service without a connection string. CommonService is given an empty string,
        /// and _dBContext is left as the base constructor (called with false) set it.
        /// </summary>
        public RptCustAgedRService():base(false)
        {
            // The CommonService must exist before the settings read on the following statement,
            // because that read goes through it.
            _commonService = new CommonService("", isFromAdoNet: false);
            //use this instead to ensure we're always retrieving latest company settings table
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        /// <summary>
        /// Builds the service against a given connection string. The string is stored first, so
        /// that CommonService and the DbContext below are both created from the same value.
        /// </summary>
        public RptCustAgedRService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            // Created before the settings read, which depends on it, and from the field just
            // assigned rather than the parameter directly.
            _commonService = new CommonService(_connectionString, isFromAdoNet: false);
            //use this instead to ensure we're always retrieving latest company settings table
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // A null or empty string skips the replacement. The instance then keeps the
            // base-supplied _dBContext, just as the parameterless constructor does.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                // Every query method below runs through this context, so a non-empty string points
                // all reports of this instance at that database.
                _dBContext = new DbContext(_connectionString);
            }
        }
        #endregion


        #region Cust Aged Report

        /// <summary>
        /// Returns the customer rows from RptARGetCustAgedData as CustomerEntity objects. The five
        /// flags and the search text are sent unchanged. isOptSortName passes the sort choice, and
        /// userName and blnBPflag go as SQUserName and blnBPToolsMode. How these narrow or order
        /// the rows is decided inside the procedure, not here.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustAgedData(bool isOptFilterByCustomer
                                                            , bool isOptFilterByCategory
                                                            , bool isOptFilterBySalesPersons
                                                            , bool isOptFilterByDept
                                                            , bool isOptSearch
                                                            , string searchTextCustomer
                                                            , bool blnBPflag
                                                            , string userName
                                                            , bool isOptSortName
                                                            )
        {
            try
            {

                // The name is set first, then CreateParameters starts the list, then parameters
                // are added, and only then is the command built. The shared context runs whatever
                // name and parameters it holds at that point, so this order has to be kept.
                _dBContext.ProcedureName = "RptARGetCustAgedData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptFilterByCustomer", isOptFilterByCustomer);
                _dBContext.AddParameters("IsOptFilterByCategory", isOptFilterByCategory);
                _dBContext.AddParameters("IsOptFilterBySalesPersons", isOptFilterBySalesPersons);
                _dBContext.AddParameters("IsOptFilterByDept", isOptFilterByDept);
                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                // A null search text is replaced by DBNull so the parameter is still sent.
                // userName, two lines down, gets no such substitution and is passed exactly as
                // given.
                _dBContext.AddParameters("SearchText", searchTextCustomer ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("IsOptSortName", isOptSortName);

                // The command from GetExecuteSqlCommand and the collected parameters are handed to
                // ExecWithStoreProcedure. ToList reads every row before returning, so the caller
                // gets an in-memory list rather than a deferred query.
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                // Any exception from adding parameters or running the procedure is rethrown here,
                // so it reaches the caller.
                throw ex;
            }
        }


        /// <summary>
        /// Reads bitARReceiptsOnSalesOrder from tblCoOpt. Only the first row the query returns is
        /// used, and no ordering is applied. If the table has no rows, FirstOrDefault on the bool
        /// column yields false.
        /// </summary>
        public bool GetSalesOrderFlag()
        {
            try
            {

                return (from item in _dBContext.Repository<tblCoOpt>().Table()
                        select item.bitARReceiptsOnSalesOrder
                        ).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        /// <summary>
        /// Returns every strTerm value in tblTerm, copied into a list. The query applies no sort,
        /// so the order is whatever the source yields. An empty table gives an empty list, not
        /// null.
        /// </summary>
        public IEnumerable<string> GetTermList()
        {
            try
            {
                return (from b in _dBContext.Repository<tblTerm>().Table()
                        select b.strTerm
                       ).ToList();

            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        /// <summary>
        /// Maps the three receivable-period columns and the sales-order receipts flag of tblCoOpt
        /// into a CoOptEntity. As in GetSalesOrderFlag, only the first returned row is read. With
        /// an empty table the result is null, so callers must check it before reading RecPeriod1 to
        /// RecPeriod3.
        /// </summary>
        public CoOptEntity GetCompanyOptions()
        {
            try
            {
                return (from item in _dBContext.Repository<tblCoOpt>().Table()
                        select new CoOptEntity()
                        {
                            RecPeriod1 = item.intRecPeriod1,
                            RecPeriod2 = item.intRecPeriod2,
                            RecPeriod3 = item.intRecPeriod3,
                            BitARReceiptsOnSalesOrder = item.bitARReceiptsOnSalesOrder
                        }
                        ).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }


        /// <summary>
        /// Fetches the home-amount summary rows from
        /// RptARGetCustAgedWithHomeAmountSummaryReportData. The selected customers go as one quoted
        /// list, the filter, grouping and sort flags go as they are, typename goes as SQstrTerm,
        /// and both dates go as formatted text. SelectedCustomerEntities must not be null, because
        /// its Count is read in the loop and a null collection throws NullReferenceException there.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> GetCustAgedWithHomeAmountSummaryReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities
                                                                                        , bool IsOptFilterByCustomerChecked
                                                                                        , bool IsOptFilterByCategoryChecked
                                                                                        , bool IsOptFilterBySalesPersonsChecked
                                                                                        , bool IsOptFilterByDeptChecked
                                                                                        , bool IsChkGroupByTermsChecked
                                                                                        , bool IsOptAllChecked
                                                                                        , bool BlnBpFlag
                                                                                        , bool IsOptSortNumberChecked
                                                                                        , string username
                                                                                        , string typename
                                                                                        , DateTime AsAtDate
                                                                                        , DateTime PaidIn
                                                                                        )
        {
            try
            {
                // Accumulates the quoted customer list. It starts empty so that, after the loop,
                // an empty selection can be told apart by its length alone.
                string SQCustomer = "";
                _dBContext.ProcedureName = "RptARGetCustAgedWithHomeAmountSummaryReportData";
                _dBContext.CreateParameters();


                // Each name is wrapped in single quotes with embedded quotes doubled, then
                // followed by a comma, and a null CustomerName contributes an empty quoted entry.
                // For names A'B and North the loop yields 'A''B','North', and the trailing comma
                // is removed next.
                for (int index = 0; index < SelectedCustomerEntities.Count; index++)
                {
                    SQCustomer = SQCustomer + "'" + (SelectedCustomerEntities.ElementAt(index).CustomerName ?? "").Replace("'", "''") + "',";
                }
                // Length is positive exactly when at least one customer was appended, since every
                // pass adds at least two quotes and a comma.
                if (SQCustomer.Length > 0)
                {
                    // Drops the final character, which at this point is always the comma added by
                    // the last loop pass. In the example above, the result is 'A''B','North'.
                    SQCustomer = SQCustomer.Substring(0, (SQCustomer.Length - 1));
                }
                else
                {
                    // With no customers selected, the procedure still receives a single empty
                    // quoted value rather than an empty string.
                    SQCustomer = "''";
                }


                // The four filter-mode flags, the terms-grouping flag and IsOptAll are sent as the
                // caller's values. Which filter applies, and how grouping works, is left to the
                // procedure.
                _dBContext.AddParameters("IsOptFilterByCustomer", (object)IsOptFilterByCustomerChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByCategory", (object)IsOptFilterByCategoryChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterBySalesPersons", (object)IsOptFilterBySalesPersonsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByDept", (object)IsOptFilterByDeptChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsChkGroupByTerms", (object)IsChkGroupByTermsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptAll", (object)IsOptAllChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCustomer", SQCustomer ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", (object)BlnBpFlag ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptSortNumber", (object)IsOptSortNumberChecked ?? System.DBNull.Value);
                // A null username or typename is sent as DBNull. typename travels under the
                // parameter name SQstrTerm.
                _dBContext.AddParameters("SQUserName", username ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQstrTerm", typename ?? (object)System.DBNull.Value);
                // Both dates are sent as text in year-month-day order with a 24-hour clock and
                // whole seconds. A time of half past two in the afternoon is written as 14:30:00
                // after the date part, and any milliseconds are dropped.
                _dBContext.AddParameters("SQAsAt", AsAtDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQPaidIn", PaidIn.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);

                // Rows are materialised as RptCustAgedREntity and copied into a list before the
                // method returns.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Detail counterpart of the home summary method, calling
        /// RptARGetCustAgedWithHomeAmountDetailReportData. It builds the same customer list and
        /// sends the same thirteen common parameters. It then adds IsOptNetChecked as
        /// IsOptNetValue, TransType as SQintTransType, and SQCriteria unchanged.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> GetCustAgedWithHomeAmountDetailReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities
                                                                                        , bool IsOptFilterByCustomerChecked
                                                                                        , bool IsOptFilterByCategoryChecked
                                                                                        , bool IsOptFilterBySalesPersonsChecked
                                                                                        , bool IsOptFilterByDeptChecked
                                                                                        , bool IsChkGroupByTermsChecked
                                                                                        , bool IsOptAllChecked
                                                                                        , bool BlnBpFlag
                                                                                        , bool IsOptSortNumberChecked
                                                                                        , string username
                                                                                        , string typename
                                                                                        , DateTime AsAtDate
                                                                                        , DateTime PaidIn
                                                                                        , bool IsOptNetChecked
                                                                                        , int TransType
                                                                                        , string SQCriteria
                                                                                        )
        {
            try
            {
                // Starts empty, for the same reason as in the summary method.
                string SQCustomer = "";
                _dBContext.ProcedureName = "RptARGetCustAgedWithHomeAmountDetailReportData";
                // Called after ProcedureName is set and before any parameter is added, matching
                // the order used throughout the class.
                _dBContext.CreateParameters();


                // Same quoting rule as the summary method: quotes are doubled inside each name,
                // each name is wrapped in single quotes, and entries are separated by commas.
                for (int index = 0; index < SelectedCustomerEntities.Count; index++)
                {
                    SQCustomer = SQCustomer + "'" + (SelectedCustomerEntities.ElementAt(index).CustomerName ?? "").Replace("'", "''") + "',";
                }
                if (SQCustomer.Length > 0)
                {
                    // Removes the trailing comma left by the last pass.
                    SQCustomer = SQCustomer.Substring(0, (SQCustomer.Length - 1));
                }
                else
                {
                    // An empty selection becomes a single empty quoted value.
                    SQCustomer = "''";
                }


                _dBContext.AddParameters("IsOptFilterByCustomer", (object)IsOptFilterByCustomerChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByCategory", (object)IsOptFilterByCategoryChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterBySalesPersons", (object)IsOptFilterBySalesPersonsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByDept", (object)IsOptFilterByDeptChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsChkGroupByTerms", (object)IsChkGroupByTermsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptAll", (object)IsOptAllChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCustomer", SQCustomer ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", (object)BlnBpFlag ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptSortNumber", (object)IsOptSortNumberChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQUserName", username ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQstrTerm", typename ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQAsAt", AsAtDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQPaidIn", PaidIn.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                // These three parameters are sent only by the detail and drill-down style methods.
                // The summary methods never add IsOptNetValue, SQintTransType or SQCriteria.
                _dBContext.AddParameters("IsOptNetValue", (object)IsOptNetChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQintTransType", (object)TransType ?? System.DBNull.Value);
                // SQCriteria is passed exactly as given, without the DBNull substitution the other
                // string parameters get. A null here therefore reaches AddParameters as null.
                _dBContext.AddParameters("SQCriteria", SQCriteria);

                // Returns the detail rows as a fully read list of RptCustAgedREntity.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }


        /// <summary>
        /// Foreign-amount counterpart of the home summary method. Its inputs, customer-list
        /// building and thirteen parameters are identical, and the only difference here is that it
        /// calls RptARGetCustAgedWithForeignAmountSummaryReportData.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> GetCustAgedWithForeignAmountSummaryReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities
                                                                                        , bool IsOptFilterByCustomerChecked
                                                                                        , bool IsOptFilterByCategoryChecked
                                                                                        , bool IsOptFilterBySalesPersonsChecked
                                                                                        , bool IsOptFilterByDeptChecked
                                                                                        , bool IsChkGroupByTermsChecked
                                                                                        , bool IsOptAllChecked
                                                                                        , bool BlnBpFlag
                                                                                        , bool IsOptSortNumberChecked
                                                                                        , string username
                                                                                        , string typename
                                                                                        , DateTime AsAtDate
                                                                                        , DateTime PaidIn
                                                                                        )
        {
            try
            {
                // Holds the customer list built below. It ends either as the quoted,
                // comma-separated names or as a single empty quoted value.
                string SQCustomer = "";
                _dBContext.ProcedureName = "RptARGetCustAgedWithForeignAmountSummaryReportData";
                _dBContext.CreateParameters();


                for (int index = 0; index < SelectedCustomerEntities.Count; index++)
                {
                    // One quoted, quote-escaped entry is added per selected customer, each
                    // followed by a comma.
                    SQCustomer = SQCustomer + "'" + (SelectedCustomerEntities.ElementAt(index).CustomerName ?? "").Replace("'", "''") + "',";
                }
                if (SQCustomer.Length > 0)
                {
                    // Cuts the trailing comma.
                    SQCustomer = SQCustomer.Substring(0, (SQCustomer.Length - 1));
                }
                else
                {
                    // Stands in for an empty selection so SQCustomer is never an empty string.
                    SQCustomer = "''";
                }


                _dBContext.AddParameters("IsOptFilterByCustomer", (object)IsOptFilterByCustomerChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByCategory", (object)IsOptFilterByCategoryChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterBySalesPersons", (object)IsOptFilterBySalesPersonsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByDept", (object)IsOptFilterByDeptChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsChkGroupByTerms", (object)IsChkGroupByTermsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptAll", (object)IsOptAllChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCustomer", SQCustomer ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", (object)BlnBpFlag ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptSortNumber", (object)IsOptSortNumberChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQUserName", username ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQstrTerm", typename ?? (object)System.DBNull.Value);
                // Dates are formatted exactly as in the home-amount methods, so both currencies
                // are sent the same text form.
                _dBContext.AddParameters("SQAsAt", AsAtDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQPaidIn", PaidIn.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);

                // The foreign summary rows are read fully into a list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Foreign-amount counterpart of the home detail method, calling
        /// RptARGetCustAgedWithForeignAmountDetailReportData. It sends the same thirteen common
        /// parameters plus IsOptNetValue, SQintTransType and SQCriteria.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> GetCustAgedWithForeignAmountDetailReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities
                                                                                        , bool IsOptFilterByCustomerChecked
                                                                                        , bool IsOptFilterByCategoryChecked
                                                                                        , bool IsOptFilterBySalesPersonsChecked
                                                                                        , bool IsOptFilterByDeptChecked
                                                                                        , bool IsChkGroupByTermsChecked
                                                                                        , bool IsOptAllChecked
                                                                                        , bool BlnBpFlag
                                                                                        , bool IsOptSortNumberChecked
                                                                                        , string username
                                                                                        , string typename
                                                                                        , DateTime AsAtDate
                                                                                        , DateTime PaidIn
                                                                                        , bool IsOptNetChecked
                                                                                        , int TransType
                                                                                        , string SQCriteria
                                                                                        )
        {
            try
            {
                string SQCustomer = "";
                _dBContext.ProcedureName = "RptARGetCustAgedWithForeignAmountDetailReportData";
                _dBContext.CreateParameters();


                // Builds the quoted customer list in the same way as every other report method
                // here.
                for (int index = 0; index < SelectedCustomerEntities.Count; index++)
                {
                    SQCustomer = SQCustomer + "'" + (SelectedCustomerEntities.ElementAt(index).CustomerName ?? "").Replace("'", "''") + "',";
                }
                if (SQCustomer.Length > 0)
                {
                    // Leaves the list without its final comma.
                    SQCustomer = SQCustomer.Substring(0, (SQCustomer.Length - 1));
                }
                else
                {
                    // Substitutes a single empty quoted value when nothing was selected.
                    SQCustomer = "''";
                }


                _dBContext.AddParameters("IsOptFilterByCustomer", (object)IsOptFilterByCustomerChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByCategory", (object)IsOptFilterByCategoryChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterBySalesPersons", (object)IsOptFilterBySalesPersonsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByDept", (object)IsOptFilterByDeptChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsChkGroupByTerms", (object)IsChkGroupByTermsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptAll", (object)IsOptAllChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCustomer", SQCustomer ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", (object)BlnBpFlag ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptSortNumber", (object)IsOptSortNumberChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQUserName", username ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQstrTerm", typename ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQAsAt", AsAtDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQPaidIn", PaidIn.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                // Detail-only values. TransType is sent as an integer, and SQCriteria, on the
                // following line, is sent unchanged.
                _dBContext.AddParameters("IsOptNetValue", (object)IsOptNetChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQintTransType", (object)TransType ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCriteria", SQCriteria);

                // Returns the foreign detail rows as a list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        /// <summary>
        /// Fetches drill-down rows for a single customer and term of the aged report.
        /// blnShowForeignDD only chooses between the home and foreign drill-down procedures and is
        /// not sent itself. The procedure receives the net-value and sort flags, strCustomerDD,
        /// strTermDD, the quoted customer list, TransType and both dates. Unlike the report
        /// methods, it sends no user name, tools-mode flag or filter-mode flags.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> GetCustAgedHomeAmountDrillDownReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities
                                                                                        , bool blnShowForeignDD
                                                                                        , bool blnNetValueDD
                                                                                        , string strCustomerDD
                                                                                        , string strTermDD
                                                                                        , bool blnSortNumberDD
                                                                                        , int TransType
                                                                                        , DateTime AsAtDate
                                                                                        , DateTime IncludePaidIn
                                                                                        )
        {
            try
            {
                string SQCustomer = "";
                // The procedure name must be chosen before CreateParameters, in keeping with the
                // order every other method follows. False selects the home-amount procedure, and
                // true selects the foreign one.
                if (!blnShowForeignDD)
                    _dBContext.ProcedureName = "RptARGetCustAgedHomeAmountDrillDownReportData";
                else
                    _dBContext.ProcedureName = "RptARGetCustAgedForeignAmountDrillDownReportData";

                _dBContext.CreateParameters();


                // Builds the same quoted customer list as the report methods, even though a single
                // customer is also passed separately as strCustomerDD.
                for (int index = 0; index < SelectedCustomerEntities.Count; index++)
                {
                    SQCustomer = SQCustomer + "'" + (SelectedCustomerEntities.ElementAt(index).CustomerName ?? "").Replace("'", "''") + "',";
                }
                if (SQCustomer.Length > 0)
                {
                    SQCustomer = SQCustomer.Substring(0, (SQCustomer.Length - 1));
                }
                else
                {
                    // An empty selection becomes a single empty quoted value here too.
                    SQCustomer = "''";
                }

                
                _dBContext.AddParameters("blnNetValueDD", (object)blnNetValueDD ?? System.DBNull.Value);
                // strCustomerDD and strTermDD are single values, sent apart from the SQCustomer
                // list. A null in either becomes DBNull.
                _dBContext.AddParameters("strCustomerDD", strCustomerDD ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("strTermDD", strTermDD ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("blnSortNumberDD", (object)blnSortNumberDD ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCustomer", SQCustomer ?? (object)System.DBNull.Value);                
                _dBContext.AddParameters("SQintTransType", (object)TransType ?? System.DBNull.Value);
                // The as-at date and IncludePaidIn use the same text format as the report methods.
                // IncludePaidIn is sent under the name SQPaidIn.
                _dBContext.AddParameters("SQAsAt", AsAtDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQPaidIn", IncludePaidIn.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                                                        
                // The drill-down rows come back as RptCustAgedREntity, the same type as the report
                // rows, read fully into a list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }


        /// <summary>
        /// Takes the same inputs and sends the same thirteen named parameters as
        /// GetCustAgedWithHomeAmountSummaryReportData. On the C# side it differs from that method
        /// only in running the procedure whose name ends in UsingParameter.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> GetCustAgedWithHomeAmountSummaryReportDataUsingParameter(ObservableCollection<CustomerEntity> SelectedCustomerEntities
                                                                                        , bool IsOptFilterByCustomerChecked
                                                                                        , bool IsOptFilterByCategoryChecked
                                                                                        , bool IsOptFilterBySalesPersonsChecked
                                                                                        , bool IsOptFilterByDeptChecked
                                                                                        , bool IsChkGroupByTermsChecked
                                                                                        , bool IsOptAllChecked
                                                                                        , bool BlnBpFlag
                                                                                        , bool IsOptSortNumberChecked
                                                                                        , string username
                                                                                        , string typename
                                                                                        , DateTime AsAtDate
                                                                                        , DateTime PaidIn
                                                                                        )
        {
            try
            {
                // Collects the quoted customer names for SQCustomer.
                string SQCustomer = "";
                _dBContext.ProcedureName = "RptARGetCustAgedWithHomeAmountSummaryReportDataUsingParameter";
                _dBContext.CreateParameters();


                for (int index = 0; index < SelectedCustomerEntities.Count; index++)
                {
                    // Each selected name is escaped by doubling its single quotes, quoted, and
                    // followed by a comma.
                    SQCustomer = SQCustomer + "'" + (SelectedCustomerEntities.ElementAt(index).CustomerName ?? "").Replace("'", "''") + "',";
                }
                if (SQCustomer.Length > 0)
                {
                    // Trims the comma added after the last name.
                    SQCustomer = SQCustomer.Substring(0, (SQCustomer.Length - 1));
                }
                else
                {
                    // Used when the collection is empty.
                    SQCustomer = "''";
                }


                _dBContext.AddParameters("IsOptFilterByCustomer", (object)IsOptFilterByCustomerChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByCategory", (object)IsOptFilterByCategoryChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterBySalesPersons", (object)IsOptFilterBySalesPersonsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByDept", (object)IsOptFilterByDeptChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsChkGroupByTerms", (object)IsChkGroupByTermsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptAll", (object)IsOptAllChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCustomer", SQCustomer ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", (object)BlnBpFlag ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptSortNumber", (object)IsOptSortNumberChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQUserName", username ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQstrTerm", typename ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQAsAt", AsAtDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                // Both dates are sent in the same year-month-day 24-hour text form as elsewhere.
                _dBContext.AddParameters("SQPaidIn", PaidIn.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);

                // Executes the procedure and returns its rows as a list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Mirrors GetCustAgedWithHomeAmountDetailReportData parameter for parameter, with sixteen
        /// in all, including the three detail-only values. The only difference is the
        /// UsingParameter procedure name.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> GetCustAgedWithHomeAmountDetailReportDataUsingParameter(ObservableCollection<CustomerEntity> SelectedCustomerEntities
                                                                                        , bool IsOptFilterByCustomerChecked
                                                                                        , bool IsOptFilterByCategoryChecked
                                                                                        , bool IsOptFilterBySalesPersonsChecked
                                                                                        , bool IsOptFilterByDeptChecked
                                                                                        , bool IsChkGroupByTermsChecked
                                                                                        , bool IsOptAllChecked
                                                                                        , bool BlnBpFlag
                                                                                        , bool IsOptSortNumberChecked
                                                                                        , string username
                                                                                        , string typename
                                                                                        , DateTime AsAtDate
                                                                                        , DateTime PaidIn
                                                                                        , bool IsOptNetChecked
                                                                                        , int TransType
                                                                                        , string SQCriteria
                                                                                        )
        {
            try
            {
                string SQCustomer = "";
                _dBContext.ProcedureName = "RptARGetCustAgedWithHomeAmountDetailReportDataUsingParameter";
                _dBContext.CreateParameters();


                for (int index = 0; index < SelectedCustomerEntities.Count; index++)
                {
                    // Same escaping and quoting of customer names as the other report methods.
                    SQCustomer = SQCustomer + "'" + (SelectedCustomerEntities.ElementAt(index).CustomerName ?? "").Replace("'", "''") + "',";
                }
                if (SQCustomer.Length > 0)
                {
                    // Removes the trailing comma.
                    SQCustomer = SQCustomer.Substring(0, (SQCustomer.Length - 1));
                }
                else
                {
                    // Empty selection fallback.
                    SQCustomer = "''";
                }


                _dBContext.AddParameters("IsOptFilterByCustomer", (object)IsOptFilterByCustomerChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByCategory", (object)IsOptFilterByCategoryChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterBySalesPersons", (object)IsOptFilterBySalesPersonsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByDept", (object)IsOptFilterByDeptChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsChkGroupByTerms", (object)IsChkGroupByTermsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptAll", (object)IsOptAllChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCustomer", SQCustomer ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", (object)BlnBpFlag ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptSortNumber", (object)IsOptSortNumberChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQUserName", username ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQstrTerm", typename ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQAsAt", AsAtDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQPaidIn", PaidIn.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("IsOptNetValue", (object)IsOptNetChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQintTransType", (object)TransType ?? System.DBNull.Value);
                // Passed through unchanged, without a DBNull substitution.
                _dBContext.AddParameters("SQCriteria", SQCriteria);

                // Returns the detail rows read fully into a list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }


        /// <summary>
        /// Same inputs and thirteen parameters as GetCustAgedWithForeignAmountSummaryReportData,
        /// but runs the UsingParameter form of the foreign summary procedure.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> GetCustAgedWithForeignAmountSummaryReportDataUsingParameter(ObservableCollection<CustomerEntity> SelectedCustomerEntities
                                                                                        , bool IsOptFilterByCustomerChecked
                                                                                        , bool IsOptFilterByCategoryChecked
                                                                                        , bool IsOptFilterBySalesPersonsChecked
                                                                                        , bool IsOptFilterByDeptChecked
                                                                                        , bool IsChkGroupByTermsChecked
                                                                                        , bool IsOptAllChecked
                                                                                        , bool BlnBpFlag
                                                                                        , bool IsOptSortNumberChecked
                                                                                        , string username
                                                                                        , string typename
                                                                                        , DateTime AsAtDate
                                                                                        , DateTime PaidIn
                                                                                        )
        {
            try
            {
                string SQCustomer = "";
                _dBContext.ProcedureName = "RptARGetCustAgedWithForeignAmountSummaryReportDataUsingParameter";
                _dBContext.CreateParameters();


                for (int index = 0; index < SelectedCustomerEntities.Count; index++)
                {
                    // Appends one escaped, quoted name and a comma for each selected customer.
                    SQCustomer = SQCustomer + "'" + (SelectedCustomerEntities.ElementAt(index).CustomerName ?? "").Replace("'", "''") + "',";
                }
                if (SQCustomer.Length > 0)
                {
                    // Drops the final comma.
                    SQCustomer = SQCustomer.Substring(0, (SQCustomer.Length - 1));
                }
                else
                {
                    // Fallback when no customers are selected.
                    SQCustomer = "''";
                }


                _dBContext.AddParameters("IsOptFilterByCustomer", (object)IsOptFilterByCustomerChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByCategory", (object)IsOptFilterByCategoryChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterBySalesPersons", (object)IsOptFilterBySalesPersonsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByDept", (object)IsOptFilterByDeptChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsChkGroupByTerms", (object)IsChkGroupByTermsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptAll", (object)IsOptAllChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCustomer", SQCustomer ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", (object)BlnBpFlag ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptSortNumber", (object)IsOptSortNumberChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQUserName", username ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQstrTerm", typename ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQAsAt", AsAtDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQPaidIn", PaidIn.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);

                // Returns the foreign summary rows as a list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Same inputs and sixteen parameters as GetCustAgedWithForeignAmountDetailReportData, but
        /// runs the UsingParameter form of the foreign detail procedure.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> GetCustAgedWithForeignAmountDetailReportDataUsingParameter(ObservableCollection<CustomerEntity> SelectedCustomerEntities
                                                                                        , bool IsOptFilterByCustomerChecked
                                                                                        , bool IsOptFilterByCategoryChecked
                                                                                        , bool IsOptFilterBySalesPersonsChecked
                                                                                        , bool IsOptFilterByDeptChecked
                                                                                        , bool IsChkGroupByTermsChecked
                                                                                        , bool IsOptAllChecked
                                                                                        , bool BlnBpFlag
                                                                                        , bool IsOptSortNumberChecked
                                                                                        , string username
                                                                                        , string typename
                                                                                        , DateTime AsAtDate
                                                                                        , DateTime PaidIn
                                                                                        , bool IsOptNetChecked
                                                                                        , int TransType
                                                                                        , string SQCriteria
                                                                                        )
        {
            try
            {
                string SQCustomer = "";
                _dBContext.ProcedureName = "RptARGetCustAgedWithForeignAmountDetailReportDataUsingParameter";
                _dBContext.CreateParameters();


                for (int index = 0; index < SelectedCustomerEntities.Count; index++)
                {
                    // Builds the quoted customer list in the usual way.
                    SQCustomer = SQCustomer + "'" + (SelectedCustomerEntities.ElementAt(index).CustomerName ?? "").Replace("'", "''") + "',";
                }
                if (SQCustomer.Length > 0)
                {
                    // Cuts the trailing comma.
                    SQCustomer = SQCustomer.Substring(0, (SQCustomer.Length - 1));
                }
                else
                {
                    // Fallback for an empty selection.
                    SQCustomer = "''";
                }


                _dBContext.AddParameters("IsOptFilterByCustomer", (object)IsOptFilterByCustomerChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByCategory", (object)IsOptFilterByCategoryChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterBySalesPersons", (object)IsOptFilterBySalesPersonsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptFilterByDept", (object)IsOptFilterByDeptChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsChkGroupByTerms", (object)IsChkGroupByTermsChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptAll", (object)IsOptAllChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCustomer", SQCustomer ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", (object)BlnBpFlag ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptSortNumber", (object)IsOptSortNumberChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQUserName", username ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQstrTerm", typename ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQAsAt", AsAtDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQPaidIn", PaidIn.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("IsOptNetValue", (object)IsOptNetChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQintTransType", (object)TransType ?? System.DBNull.Value);
                // SQCriteria is sent as given. It is the last of the three detail-only parameters.
                _dBContext.AddParameters("SQCriteria", SQCriteria);

                // Returns the foreign detail rows as a list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }


        /// <summary>
        /// Runs RptCustAgedRRefreshForm1 with sixteen parameters named after the form's controls.
        /// They cover the customer-filter and all flags, SQRef, the tools-mode flag, the user name,
        /// the cboTerms integer with the SQstrTerm text, both dates, three more filter flags, and
        /// the balance-above and balance-below flags with their decimal thresholds. No customer
        /// list is built, and every string is passed as given, without DBNull substitution.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> RptCustAgedRRefreshForm1(bool optFilterByCustomer,
            bool optAll,
            string SQRef,
            bool blnBPToolsMode,
            string SQUserName,
            int cboTerms,
            string SQstrTerm,
            DateTime SQAsAt,
            DateTime SQPaidIn,
            bool optFilterByCategory,
            bool optFilterBySalesPersons,
            bool optFilterByDept,
            bool optBalanceGreater,
            bool optBalanceLesser,
            Decimal SQBalanceGreater,
            Decimal SQBalanceLesser)
        {
            try
            {
                _dBContext.ProcedureName = "RptCustAgedRRefreshForm1";
                _dBContext.CreateParameters();
                // Parameters are added one after another under the same names the method takes, so
                // the names sent match the parameter names of this method.
                _dBContext.AddParameters("optFilterByCustomer", optFilterByCustomer);
                _dBContext.AddParameters("optAll", optAll);
                _dBContext.AddParameters("SQRef", SQRef);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("SQUserName", SQUserName);
                _dBContext.AddParameters("cboTerms", cboTerms);
                _dBContext.AddParameters("SQstrTerm", SQstrTerm);
                // This method sends the two dates as formatted text. RptCustAgedRRefreshForm2 to
                // RptCustAgedRRefreshForm4 pass the DateTime values themselves, so the procedure
                // for each form receives a different parameter type for SQAsAt and SQPaidIn.
                _dBContext.AddParameters("SQAsAt", SQAsAt.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("SQPaidIn", SQPaidIn.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)System.DBNull.Value);
                _dBContext.AddParameters("optFilterByCategory", optFilterByCategory);
                _dBContext.AddParameters("optFilterBySalesPersons", optFilterBySalesPersons);
                _dBContext.AddParameters("optFilterByDept", optFilterByDept);
                // The balance flags and their thresholds are added unconditionally, so both
                // decimals are sent even when their flag is false. Any use of the thresholds is up
                // to the procedure.
                _dBContext.AddParameters("optBalanceGreater", optBalanceGreater);
                _dBContext.AddParameters("optBalanceLesser", optBalanceLesser);
                _dBContext.AddParameters("SQBalanceGreater", SQBalanceGreater);
                _dBContext.AddParameters("SQBalanceLesser", SQBalanceLesser);

                // Returns the refreshed rows as a fully read list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Same sixteen inputs and parameter names as RptCustAgedRRefreshForm1, run against
        /// RptCustAgedRRefreshForm2. The one difference is that SQAsAt and SQPaidIn go as DateTime
        /// values rather than formatted text.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> RptCustAgedRRefreshForm2(bool optFilterByCustomer,
           bool optAll,
           string SQRef,
           bool blnBPToolsMode,
           string SQUserName,
           int cboTerms,
           string SQstrTerm,
           DateTime SQAsAt,
           DateTime SQPaidIn,
           bool optFilterByCategory,
           bool optFilterBySalesPersons,
           bool optFilterByDept,
           bool optBalanceGreater,
           bool optBalanceLesser,
           Decimal SQBalanceGreater,
           Decimal SQBalanceLesser)
        {
            try
            {
                _dBContext.ProcedureName = "RptCustAgedRRefreshForm2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optFilterByCustomer", optFilterByCustomer);
                _dBContext.AddParameters("optAll", optAll);
                _dBContext.AddParameters("SQRef", SQRef);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("SQUserName", SQUserName);
                _dBContext.AddParameters("cboTerms", cboTerms);
                _dBContext.AddParameters("SQstrTerm", SQstrTerm);
                // The dates go as DateTime, and turning them into a database type is left to
                // AddParameters. Callers moving code between the refresh methods should keep this
                // difference in mind.
                _dBContext.AddParameters("SQAsAt", SQAsAt);
                _dBContext.AddParameters("SQPaidIn", SQPaidIn);
                _dBContext.AddParameters("optFilterByCategory", optFilterByCategory);
                _dBContext.AddParameters("optFilterBySalesPersons", optFilterBySalesPersons);
                _dBContext.AddParameters("optFilterByDept", optFilterByDept);
                _dBContext.AddParameters("optBalanceGreater", optBalanceGreater);
                _dBContext.AddParameters("optBalanceLesser", optBalanceLesser);
                // Both balance thresholds are sent regardless of their flags, as in the first
                // refresh method.
                _dBContext.AddParameters("SQBalanceGreater", SQBalanceGreater);
                _dBContext.AddParameters("SQBalanceLesser", SQBalanceLesser);

                // Returns the rows for the second refresh procedure as a list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Same sixteen inputs as the other refresh methods, run against RptCustAgedRRefreshForm3.
        /// The dates are passed as DateTime, as in RptCustAgedRRefreshForm2.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> RptCustAgedRRefreshForm3(bool optFilterByCustomer,
          bool optAll,
          string SQRef,
          bool blnBPToolsMode,
          string SQUserName,
          int cboTerms,
          string SQstrTerm,
          DateTime SQAsAt,
          DateTime SQPaidIn,
          bool optFilterByCategory,
          bool optFilterBySalesPersons,
          bool optFilterByDept,
          bool optBalanceGreater,
          bool optBalanceLesser,
          Decimal SQBalanceGreater,
          Decimal SQBalanceLesser)
        {
            try
            {
                _dBContext.ProcedureName = "RptCustAgedRRefreshForm3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optFilterByCustomer", optFilterByCustomer);
                _dBContext.AddParameters("optAll", optAll);
                _dBContext.AddParameters("SQRef", SQRef);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("SQUserName", SQUserName);
                _dBContext.AddParameters("cboTerms", cboTerms);
                _dBContext.AddParameters("SQstrTerm", SQstrTerm);
                // The dates are sent as DateTime values, not text.
                _dBContext.AddParameters("SQAsAt", SQAsAt);
                _dBContext.AddParameters("SQPaidIn", SQPaidIn);
                _dBContext.AddParameters("optFilterByCategory", optFilterByCategory);
                _dBContext.AddParameters("optFilterBySalesPersons", optFilterBySalesPersons);
                _dBContext.AddParameters("optFilterByDept", optFilterByDept);
                _dBContext.AddParameters("optBalanceGreater", optBalanceGreater);
                _dBContext.AddParameters("optBalanceLesser", optBalanceLesser);
                _dBContext.AddParameters("SQBalanceGreater", SQBalanceGreater);
                _dBContext.AddParameters("SQBalanceLesser", SQBalanceLesser);

                // Returns the rows for the third refresh procedure as a list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Same sixteen inputs as the other refresh methods, run against RptCustAgedRRefreshForm4.
        /// The dates are passed as DateTime, as in RptCustAgedRRefreshForm2 and
        /// RptCustAgedRRefreshForm3.
        /// </summary>
        public IEnumerable<RptCustAgedREntity> RptCustAgedRRefreshForm4(bool optFilterByCustomer,
          bool optAll,
          string SQRef,
          bool blnBPToolsMode,
          string SQUserName,
          int cboTerms,
          string SQstrTerm,
          DateTime SQAsAt,
          DateTime SQPaidIn,
          bool optFilterByCategory,
          bool optFilterBySalesPersons,
          bool optFilterByDept,
          bool optBalanceGreater,
          bool optBalanceLesser,
          Decimal SQBalanceGreater,
          Decimal SQBalanceLesser)
        {
            try
            {
                _dBContext.ProcedureName = "RptCustAgedRRefreshForm4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optFilterByCustomer", optFilterByCustomer);
                _dBContext.AddParameters("optAll", optAll);
                _dBContext.AddParameters("SQRef", SQRef);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("SQUserName", SQUserName);
                _dBContext.AddParameters("cboTerms", cboTerms);
                _dBContext.AddParameters("SQstrTerm", SQstrTerm);
                // The dates are sent as DateTime values, not text.
                _dBContext.AddParameters("SQAsAt", SQAsAt);
                _dBContext.AddParameters("SQPaidIn", SQPaidIn);
                _dBContext.AddParameters("optFilterByCategory", optFilterByCategory);
                _dBContext.AddParameters("optFilterBySalesPersons", optFilterBySalesPersons);
                _dBContext.AddParameters("optFilterByDept", optFilterByDept);
                _dBContext.AddParameters("optBalanceGreater", optBalanceGreater);
                _dBContext.AddParameters("optBalanceLesser", optBalanceLesser);
                _dBContext.AddParameters("SQBalanceGreater", SQBalanceGreater);
                _dBContext.AddParameters("SQBalanceLesser", SQBalanceLesser);

                // Returns the rows for the fourth refresh procedure as a fully read list.
                return _dBContext.ExecWithStoreProcedure<RptCustAgedREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                // Any failure from the fourth refresh call is rethrown to the caller.
                throw (ex);
            }
        }
        #endregion
    }

}
