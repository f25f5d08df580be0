/*
 * Supplies the data for the credit note reason codes report. One method lists customers and
 * another lists reason codes, each with an optional search text. The report method turns the
 * user's selections from those two lists into quoted, comma-separated strings, derives flags by
 * comparing selection counts with full list counts, and passes everything to a single stored
 * procedure. Each method sets the procedure name and parameters on the inherited DbContext right
 * before executing it. Only the constructor given a non-empty connection string creates that
 * context here.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCreditNoteReasonService : BaseService
    {
        private string _connectionString = string.Empty;
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        public RptCreditNoteReasonService() : base(false)
        {
            this._commonService = new CommonService("", false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(this._mSysVariablesEntity);
        }
        public RptCreditNoteReasonService(string connectionString) : base(false)
        {
            this._connectionString = connectionString;
            this._commonService = new CommonService(_connectionString, false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(this._mSysVariablesEntity);
            // If the connection string is empty, this constructor does not create a DbContext
            // itself.
            if (!string.IsNullOrEmpty(this._connectionString))
            {
                this._dBContext = new Model.DBContext.DbContext(this._connectionString);
            }
        }
        /// <summary>
        /// Get customer data for CN Reason Codes Report
        /// </summary>
        public IEnumerable<CustomerEntity> GetCreditNoteReasonCustData(bool isOptCSSearchChecked,
                                                                       string cSSearchText,
                                                                       bool blnBPToolsMode, 
                                                                       string userName)
        {
            try
            {
                this._dBContext.ProcedureName = "RptARGetCreditNoteReasonCustData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("IsOptCSSearch", isOptCSSearchChecked);
                // A null search text is sent as an empty string, so this parameter never carries a
                // null.
                this._dBContext.AddParameters("CSSearchText", (cSSearchText == null ? "" : cSSearchText));
                this._dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                this._dBContext.AddParameters("SQUserName", userName);
                // ToList executes the procedure and materializes the rows before returning.
                return (this._dBContext.ExecWithStoreProcedure<CustomerEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray())).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get data for CN Reason Codes report
        /// </summary>
        public IEnumerable<CreditNoteReasonCodesEntity> GetCreditNoteReasonData(bool isOptSearchRCChecked, 
                                                                                string rCSearchText, 
                                                                                bool isInactiveRCChecked)
        {
            try
            {
                this._dBContext.ProcedureName = "RptARGetCreditNoteReasonData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("IsOptRCSearch", isOptSearchRCChecked);
                // Null search text becomes an empty string here too.
                this._dBContext.AddParameters("RCSearchText", (rCSearchText == null ? "" : rCSearchText));
                this._dBContext.AddParameters("IsCheckedRCInActive", isInactiveRCChecked);
                // The reason code rows are materialized with ToList before returning.
                return (this._dBContext.ExecWithStoreProcedure<CreditNoteReasonCodesEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray())).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get CN reason report data
        /// </summary>
        public IEnumerable<RptCreditNoteReasonEntity> GetCreditNoteReasonReportData(ObservableCollection<CreditNoteReasonCodesEntity> SelectedCreditNoteReasonCodesEntities,
                                                                                    ObservableCollection<CreditNoteReasonCodesEntity> CreditNoteReasonCodesEntities,
                                                                                    ObservableCollection<CustomerEntity> CustomerEntities,
                                                                                    ObservableCollection<CustomerEntity> SelectedCustomerEntities,
                                                                                    bool isOptAllCSChecked,
                                                                                    bool isIncludeBlankCNReason,
                                                                                    DateTime startdate,
                                                                                    DateTime finishdate)
        {
            try
            {
                string _strRCItems = string.Empty;
                bool _isSelectedRCItem;
                // True only when a subset of the reason codes is selected, so 3 of 5 gives true
                // and 5 of 5 gives false. The comparison uses counts only, not the codes
                // themselves.
                if (SelectedCreditNoteReasonCodesEntities.Count != CreditNoteReasonCodesEntities.Count)
                    _isSelectedRCItem = true;
                else
                    _isSelectedRCItem = false;
                // Each code is quoted and followed by a comma, so codes A and B build 'A','B', and
                // the trailing comma is trimmed below.
                for (int i = 0; i < SelectedCreditNoteReasonCodesEntities.Count; i++)
                {
                    _strRCItems = _strRCItems + ToQuotedListItem(SelectedCreditNoteReasonCodesEntities.ElementAt(i).CNReasonCode) + ",";
                }
                if (_strRCItems.Length > 0)
                {
                    // Removes the final comma the loop leaves behind.
                    _strRCItems = _strRCItems.Substring(0, _strRCItems.Length - 1);
                }
                else
                {
                    // With nothing selected, the list becomes one empty literal, so the procedure
                    // receives '' rather than an empty string.
                    _strRCItems = "''";
                }

                string _strCSItems = string.Empty;
                bool _isSelectedCSItem;
                // Unlike the reason codes, a lone customer always counts as a selection, so 1 of 1
                // gives true while 4 of 4 gives false.
                if (SelectedCustomerEntities.Count != CustomerEntities.Count || CustomerEntities.Count == 1)
                    _isSelectedCSItem = true;
                else
                    _isSelectedCSItem = false;

                // Customer names get the same quoting, comma joining and trimming as the reason
                // codes, so a name containing a quote keeps the list well formed.
                for (int i = 0; i < SelectedCustomerEntities.Count; i++)
                {
                    _strCSItems = _strCSItems + ToQuotedListItem(SelectedCustomerEntities.ElementAt(i).CustomerName) + ",";
                }
                if (_strCSItems.Length > 0)
                {
                    _strCSItems = _strCSItems.Substring(0, _strCSItems.Length - 1);
                }
                else
                {
                    _strCSItems = "''";
                }
                // The two lists are sent as plain strings, alongside the flags computed above and
                // the caller's options.
                this._dBContext.ProcedureName = "RptARGetCreditNoteReasonReportData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("IsSelectedRCItem", (object)_isSelectedRCItem ?? DBNull.Value);
                this._dBContext.AddParameters("RCItems", (_strRCItems == null ? DBNull.Value : (object)_strRCItems));
                this._dBContext.AddParameters("IsIncludeBlankCNReason", (object)isIncludeBlankCNReason ?? DBNull.Value);
                this._dBContext.AddParameters("IsOptAllCS", (object)isOptAllCSChecked ?? DBNull.Value);
                this._dBContext.AddParameters("IsSelectedCSItem", (object)_isSelectedCSItem ?? DBNull.Value);
                this._dBContext.AddParameters("CSItems", (_strCSItems == null ? DBNull.Value : (object)_strCSItems));
                // Unlike the closed SO report, the dates are sent as text in year-month-day form
                // with a 24-hour time to the second, not as DateTime values.
                this._dBContext.AddParameters("SQStart", (startdate.ToString("yyyy-MM-dd HH:mm:ss") == null ? DBNull.Value : (object)startdate.ToString("yyyy-MM-dd HH:mm:ss")));
                this._dBContext.AddParameters("SQEnd", (finishdate.ToString("yyyy-MM-dd HH:mm:ss") == null ? DBNull.Value : (object)finishdate.ToString("yyyy-MM-dd HH:mm:ss")));
                // Unlike the closed SO report, every row the procedure returns is kept,
                // materialized by ToList.
                return this._dBContext.ExecWithStoreProcedure<RptCreditNoteReasonEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Quote a value as a SQL string literal for an IN list, doubling embedded quotes
        /// </summary>
        private static string ToQuotedListItem(object value)
        {
            // Convert.ToString turns a null value into an empty string, so a null name becomes ''
            // and O'Brien becomes 'O''Brien'.
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }
    }
}
